/*
 * Handles the project tree and the project file commands of the main window. A right-click on a
 * tree node walks up to its TreeViewWithIcons and attaches the context menu that matches the
 * node's "type" tag; for the root node it first rebuilds the recent-projects submenu from
 * CONFIG.CurrentProjectList. New projects are built from a per-model template archive when one
 * exists, or from a model's key screen folders otherwise; the system and base tag groups are then
 * added and the result goes to the tree as the start project. Opening a project extracts an
 * archive, or takes an already extracted folder, into a directory that OpenProjectFolderLevel
 * reads and registers in the tree.
 */
using Miledor;

using DevExpress.Xpf.Core;
using DevExpress.Xpf.Ribbon;

using GarphicDrawingPannelLibrary;

using sydetro;
using sydetro.Type;
using sydetro.Wpf.Extension;

using LibrarySolution;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

using MessageBox = sydetro.Type.MessageBoxEx;
using MessageBoxResult = System.Windows.MessageBoxResult;

namespace ClientSolution
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : DXRibbonWindow, System.ComponentModel.INotifyPropertyChanged
    {
        #region TreeView

        #region TreeViewRightButtonEvent

        /// <summary>
        /// Picks a context menu for the right-clicked tree node. The menu is chosen from the node's
        /// "type" tag, and menu item states are set from that node's "project" tag before the menu
        /// opens.
        /// </summary>
        private void ProjectTree_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // src is assigned here but never read again; the walk below starts from src2, the same
            // original source cast to UIElement.
            DependencyObject src = e.OriginalSource as DependencyObject;
            UIElement src2 = (UIElement)(e.OriginalSource as UIElement);


            // Find the TreeViewItem related to the source of event
            TreeViewWithIcons ParentObject = null;
            // Walks up the visual tree until a TreeViewWithIcons or the top is reached. The loop
            // takes the parent first, so the clicked element itself is never tested; if nothing
            // matches, ParentObject stays null and the method returns.
            UIElement list = src2;
            while (true)
            {
                list = VisualTreeHelper.GetParent(list) as UIElement;
                ParentObject = list as TreeViewWithIcons;
                if (ParentObject != null || list == null)
                {
                    break;
                }
            }
            if (ParentObject == null)
                return;
            // Either tag lookup gives null when the node carries no tag of that kind or the tag is
            // another type; only the "project" branches below check for null.
            ProjectData project = ParentObject.GetTag("project") as ProjectData;
            ScreenData screen = ParentObject.GetTag("screen") as ScreenData;
            // This type string is the switch key below, for example "root", "project",
            // "screenitem2" or "projectscript".
            string str = ParentObject.GetTagString("type");
            // The current selection is read before the clicked node is selected, so its context
            // menu can be cleared next.
            TreeViewWithIcons SelectedItem = (TreeViewWithIcons)ProjectTree.SelectedItem;
            ParentObject.IsSelected = true;
            ParentObject.Focus();

            // Clears the menu of the previously selected node and of the clicked node, so a menu
            // from an earlier right-click never stays attached; each case below then assigns a
            // fresh one.
            if (SelectedItem != null) SelectedItem.ContextMenu = null;
            ParentObject.ContextMenu = (System.Windows.Controls.ContextMenu)null;
            // A node with no type gets an empty, collapsed menu instead of none, so no menu is
            // shown for it.
            if (sydetro.ExtensionString.IsNullOrEmpty(str))
            {
                ParentObject.ContextMenu = new System.Windows.Controls.ContextMenu();
                ParentObject.ContextMenu.Visibility = Visibility.Collapsed;
            }
            else
            {
                switch (str)
                {
                    // The root node rebuilds the recent-projects submenu, CurrentItem, each time
                    // before showing ContextProjectRoot.
                    case "root":
                        #region ProjectRoot – RecentProject
                        // Emptying CurrentItem first keeps the menu items from piling up across
                        // repeated right-clicks.
                        if (CurrentItem.Items.Count != 0) CurrentItem.Items.Clear();

                        // Each entry is read as "name,path". Entries with an empty path are
                        // removed from CONFIG.CurrentProjectList itself, and i is stepped back so
                        // the entry that moves into the freed index is checked too.
                        for (int i = 0; i < CONFIG.CurrentProjectList.Count; i++)
                        {
                            string[] str2 = CONFIG.CurrentProjectList[i].Split(',');
                            if (sydetro.ExtensionString.IsNullOrEmpty(str2[1]))
                            {
                                CONFIG.CurrentProjectList.RemoveAt(i);
                                i--;
                            }
                        }

                        // With no entries left, the submenu is collapsed rather than shown empty.
                        if (CONFIG.CurrentProjectList.Count != 0)
                        {
                            // Walks the list from last to first, so the last entry becomes the top
                            // menu item.
                            for (int i = CONFIG.CurrentProjectList.Count - 1; i >= 0; i--)
                            {
                                string[] str2 = CONFIG.CurrentProjectList[i].Split(',');
                                if (!sydetro.ExtensionString.IsNullOrEmpty(str2[1]))
                                {
                                    System.Windows.Controls.MenuItem menuItem = new System.Windows.Controls.MenuItem();
                                    menuItem.Click += new System.Windows.RoutedEventHandler(Menu_Click);
                                    // For an entry "Demo,D" the item shows "D / Demo", and its Tag
                                    // holds the path "D" that Menu_Click opens.
                                    menuItem.Header = str2[1] + " / " + str2[0];
                                    menuItem.Tag = str2[1];
                                    CurrentItem.Items.Add(menuItem);
                                }
                            }
                            CurrentItem.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            CurrentItem.Visibility = Visibility.Collapsed;
                        }
                        ParentObject.ContextMenu = (System.Windows.Controls.ContextMenu)ContextProjectRoot;
                        #endregion
                        break;
                    // Project nodes set the visibility of each ribbon item from that project's
                    // reference settings before ContextProject is shown.
                    case "project":
                        if (project != null)
                        {
                            SetMenuReferenceControl(LibrarySolution.ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_CUR_SAVEPROJECT), RB2_1, main.MenuVisibleExtension, true);
                            SetMenuReferenceControl(LibrarySolution.ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_CUR_SAVEASPROJECT), RB2_2, main.MenuVisibleExtension, true);
                            SetMenuReferenceControl(LibrarySolution.ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_CUR_PROJECTDOWNLOAD), RB2_3, main.MenuVisibleExtension, true);
                            SetMenuReferenceControl(LibrarySolution.ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_CUR_PROJECTINSTALL), RB2_7, main.MenuVisibleExtension, true);
                            SetMenuReferenceControl(LibrarySolution.ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_CUR_PRINTPROJECT), RB2_6, main.MenuVisibleExtension, true);
                            SetMenuReferenceControl(LibrarySolution.ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_CUR_PROJECTSTART), RB2_4, main.MenuVisibleExtension, true);
                            // The item paired with the PROJECTSTART setting is disabled when
                            // LastProjectData is already the start project.
                            if (LastProjectData == StartProjectData) SetMenuEnable(RB2_4, false, MenuEnableExtension);
                            SetMenuReferenceControl(LibrarySolution.ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_CUR_PROJECTINFO), RB2_5, main.MenuVisibleExtension, true);
                            SetMenuReferenceControl(LibrarySolution.ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_CUR_CLOSEPROJECT), RB2_8, main.MenuVisibleExtension, true);
                        }
                        ParentObject.ContextMenu = (System.Windows.Controls.ContextMenu)ContextProject;
                        break;
                    // This case compares the type string with RB2_5 through a pattern guard, not
                    // with a string literal.
                    case string typeText when typeText == RB2_5:
                        ParentObject.ContextMenu = (System.Windows.Controls.ContextMenu)ContextProjectInfo;
                        break;
                    #region 화면조건 –------------------------------
                    // For base screen folders, the visibility of RB3_2 follows the LIBRARYSCREEN
                    // reference setting; the base screen list fetched here is not used afterward.
                    case "screen1":
                        if (project != null)
                        {
                            SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_LIBRARY_LIBRARYSCREEN), RB3_2, main.MenuVisibleExtension, true);
                        }
                        List<ScreenData> baseScreens = ScreenFunc.ScreenTypeGetData(project, ScreenType.Base);
                        ParentObject.ContextMenu = (System.Windows.Controls.ContextMenu)ContextScreenBase;
                        break;
                    // Screen folder types 2 to 4 share one menu; only type 1 gets its own.
                    case "screen2":
                    case "screen3":
                    case "screen4":
                        ParentObject.ContextMenu = (System.Windows.Controls.ContextMenu)ContextScreen;
                        break;
                    // The screenitem cases mirror the screen folder cases: each of the four item
                    // types has its own menu, and only type 1 also updates an item's visibility
                    // from a project setting.
                    case "screenitem1":
                        if (project != null)
                        {
                            SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_LIBRARY_LIBRARYSCREEN), RB4_8, main.MenuVisibleExtension, true);
                        }
                        ParentObject.ContextMenu = (System.Windows.Controls.ContextMenu)ContextScreenItemBase;
                        break;
                    case "screenitem2":
                        ParentObject.ContextMenu = (System.Windows.Controls.ContextMenu)ContextScreenItemWindows;
                        break;
                    case "screenitem3":
                        ParentObject.ContextMenu = (System.Windows.Controls.ContextMenu)ContextScreenItemOverlap;
                        break;
                    case "screenitem4":
                        ParentObject.ContextMenu = (System.Windows.Controls.ContextMenu)ContextScreenItemKey;
                        break;
                    #endregion
                    #region Device ---------------------
                    // From here on each node type maps straight to one prebuilt context menu, with
                    // no per-project setup.
                    case "projectlinkdevice":
                        ParentObject.ContextMenu = (System.Windows.Controls.ContextMenu)ContextLinkDevice;
                        break;
                    #endregion
                    #region 리소스테이블 ---------------------
                    case "projectresource":
                        ParentObject.ContextMenu = (System.Windows.Controls.ContextMenu)ContextRessourceTable;
                        break;
                    case "resoucetableitem":
                        ParentObject.ContextMenu = (System.Windows.Controls.ContextMenu)ContextRessourceTableItem;
                        break;
                    #endregion
                    #region BM폰트테이블 ---------------------
                    case "projectbitmapfonttable":
                        ParentObject.ContextMenu = (System.Windows.Controls.ContextMenu)ContextBmRessourceTable;
                        break;
                    case "projectbitmapfonttableitem":
                        ParentObject.ContextMenu = (System.Windows.Controls.ContextMenu)ContextBmRessourceTableItem;
                        break;
                    #endregion
                    #region 플로우 알람 ---------------------
                    case "projectflowalarm":
                        ParentObject.ContextMenu = (System.Windows.Controls.ContextMenu)ContextFlowAlram;
                        break;
                    case "projecthistoryalarm":
                        ParentObject.ContextMenu = (System.Windows.Controls.ContextMenu)ContextHistoryAlram;
                        break;
                    case "projecthistoryalarm_Group":
                        ParentObject.ContextMenu = (System.Windows.Controls.ContextMenu)ContextHistoryAlramGroup;
                        break;
                    case "projecthistoryalarm_AlarmList":
                        ParentObject.ContextMenu = (System.Windows.Controls.ContextMenu)ContextHistoryAlramGroupitem;
                        break;
                    #endregion
                    #region 스케줄 ---------------------
                    case "projectschduler":
                        ParentObject.ContextMenu = (System.Windows.Controls.ContextMenu)ContextScheduler;
                        break;
                    #endregion
                    #region 레시피 ---------------------
                    case "projectrecipe":
                        ParentObject.ContextMenu = (System.Windows.Controls.ContextMenu)ContextRecipe;
                        break;
                    case "RecipeItem":
                        ParentObject.ContextMenu = (System.Windows.Controls.ContextMenu)ContextRecipeItem;
                        break;
                    #endregion
                    #region 로그테이블 ---------------------
                    case "projectlog":
                        ParentObject.ContextMenu = (System.Windows.Controls.ContextMenu)ContextLogging;
                        break;
                    #endregion

                    #region 로그인태그 ---------------------
                    case "projecttag":
                        ParentObject.ContextMenu = (System.Windows.Controls.ContextMenu)ContextTag;
                        break;
                    #endregion
                    #region 스크립트 ---------------------
                    // The third item of ContextScript is enabled only when the last project has at
                    // least one script. When LastProjectData is null, that item keeps the state it
                    // had before.
                    case "projectscript":
                        ParentObject.ContextMenu = (System.Windows.Controls.ContextMenu)ContextScript;
                        if (LastProjectData != null)
                        {
                            if (LastProjectData.AllScript.Items.Count == 0)
                            {
                                ((MenuItemEx)ContextScript.Items[2]).IsEnabled = false;
                            }
                            else
                            {
                                ((MenuItemEx)ContextScript.Items[2]).IsEnabled = true;
                            }
                        }
                        break;
                    case "projectscriptitem":
                        ParentObject.ContextMenu = (System.Windows.Controls.ContextMenu)ContextScriptItem;
                        break;
                    #endregion
                    #region 시스템 로그 ---------------------
                    case "projectsystemlogging":
                        ParentObject.ContextMenu = (System.Windows.Controls.ContextMenu)ContextSystemLogging;
                        break;
                    #endregion
                    #region Sound ---------------------
                    case "projectsound":
                        ParentObject.ContextMenu = (System.Windows.Controls.ContextMenu)ContextSound;
                        break;
                    case "projectPLC":
                        ParentObject.ContextMenu = (System.Windows.Controls.ContextMenu)ContextPLCData;
                        break;
                    case "projectPLCitem":
                        ParentObject.ContextMenu = (System.Windows.Controls.ContextMenu)ContextPLCDataSub;
                        break;
                    #endregion
                }
            }
        }
        #endregion
        /// <summary>
        /// Handles a click on a recent-project menu item built in the root case above. The Tag
        /// holds the project path: an existing file is opened through ProjectRecentOpen, and a
        /// missing one is passed to ProjectRecentRemove.
        /// </summary>
        private void Menu_Click(object sender, RoutedEventArgs e)
        {
            MenuItem menuItem = sender as MenuItem;
            string currentFileName = menuItem.Tag.ToString();
            if (!sydetro.ExtensionString.IsNullOrEmpty(currentFileName))
            {
                if (sydetro.iasm.File.FileExist(currentFileName, true)) ProjectRecentOpen(currentFileName);
                else ProjectRecentRemove(currentFileName);
            }
        }
        #endregion
        #region MenuFunction

        #region 프로젝트 관리

        /// <summary>
        /// 프로젝트를 신규로 생성
        /// </summary>
        public ProjectData NewProject()
        {
            ProjectData linkedProject = new ProjectData();

            // Each new project unpacks into its own temp directory. That directory becomes
            // ProjectExtractDir and is passed to ProjectInit.
            string projectTempDir = sydetro.iasm.File.CreateTempDirectory(("newProject" + "_" + PROJECTDEFINE.ProjectExt), true);
            linkedProject.TargetMachine = new ModelSetting();
            linkedProject.TargetDevices = new HwCommList<DeviceSetting>(null);
            FrmModelSetting frmModelSetting = new FrmModelSetting(ALLMODELS, linkedProject.TargetMachine, linkedProject.TargetDevices);
            frmModelSetting.Owner = this;

            // Cancelling the model dialog returns null before any cursor, splash or tag work
            // starts.
            if (frmModelSetting.ShowDialog() == true)
            {
                // The busy cursor and splash screen stay up until the NewProject(linkedProject)
                // result is known. Both exit paths below reset them.
                this.Cursor = System.Windows.Input.Cursors.AppStarting;
                MainLoading.IsSplashScreenShown = true;

                string[] Key = null;
                bool loadTemplate = false;

                TarUtility tarUtil = new TarUtility();
                try
                {
                    // Each subfolder under AppDefaultKeyWindowsPath is named after a model ID in
                    // hex. For example, a folder named "1A" parses to 26 and matches a model whose
                    // ModelID is 26. Only the first matching folder is used.
                    Key = Directory.GetDirectories(PROJECTDEFINE.AppDefaultKeyWindowsPath);
                    foreach (string s in Key)
                    {
                        ushort HexKey = (ushort)sydetro.ExtensionString.HexTextToInteger(System.IO.Path.GetFileName(s), true);
                        if (frmModelSetting.TargetMachine.ModelID == HexKey)
                        {
                            // Picks the template archive by UI language: "ko-KR" in either case
                            // uses default.smd, and every other value uses default_en.smd.
                            switch (((GlobalClientConfig)CONFIG).Language)
                            {
                                case "en-US":
                                case "en-us":
                                    tarUtil.UnTie(s + "\\default_en.smd", projectTempDir);
                                    break;
                                case "ko-KR":
                                case "ko-kr":
                                    tarUtil.UnTie(s + "\\default.smd", projectTempDir);
                                    break;
                                default:
                                    tarUtil.UnTie(s + "\\default_en.smd", projectTempDir);
                                    break;
                            }
                            // The template may hold its project data as project.bin or, when that
                            // is missing, as project.DVZ, the same order used in
                            // OpenProjectFolderLevel.
                            string data_bin = projectTempDir + "project.bin";

                            if (!sydetro.iasm.File.FileExist((data_bin), true))
                            {
                                data_bin = projectTempDir + "project.DVZ";
                            }

                            byte[] datas = sydetro.iasm.File.OpenBinary((data_bin), false);
                            linkedProject = HwCommStruct.FromByteSW<ProjectData>(datas);

                            // Clears the template's identity and dates, and points the project at
                            // the temp directory, so the new project is not bound to a file until
                            // it is saved.
                            linkedProject.CommonSetting.Information.ProjectName = null;

                            linkedProject.CommonSetting.Information.ProjectLocation = "";
                            linkedProject.CommonSetting.Information.ProjectExtractDir = projectTempDir;
                            linkedProject.CommonSetting.Information.ProjectCreateDate = System.DateTime.Now;
                            linkedProject.CommonSetting.Information.ProjectDownloadDate = new System.DateTime();
                            linkedProject.CommonSetting.Information.ProjectModifyDate = System.DateTime.Now;
                            // loadTemplate decides later whether the default key-screen resources
                            // still have to be loaded. It is set only once the template has been
                            // read and reset.
                            loadTemplate = true;
                            linkedProject.CommonSetting.AssistanceSetting.StaticNumber = 1;
                            break;
                        }
                    }
                }
                catch (System.Exception)
                {
                }

                // The model and devices chosen in the dialog override whatever the template
                // carried. This assignment also runs when no template was found.
                linkedProject.TargetMachine = frmModelSetting.TargetMachine;
                linkedProject.TargetDevices = frmModelSetting.TargetDevices;
                if (frmModelSetting.TargetMachine.ScreenVerticalDirection == true)
                {
                    linkedProject.CommonSetting.AssistanceSetting.ScreenDirect = ScreenDirect.Vertical;
                }
                // Starts a new tag list, replacing any tags that came with the template. The
                // system group is inserted first and the base group is appended after it.
                linkedProject.AllTag = new TagDataList();

                // Looks up the system tag file name in ALLMODELS, stopping at the first model with
                // the same ModelID. With no match, the name stays as it was on TargetMachine.
                foreach (var model in ALLMODELS)
                {
                    if (model.ModelID == linkedProject.TargetMachine.ModelID)
                    {
                        linkedProject.TargetMachine.SystemTagFileName = model.SystemTagFileName;
                        break;
                    }
                }

                //  시스템 태그 로딩
                if (!sydetro.ExtensionString.IsNullOrEmpty(linkedProject.TargetMachine.SystemTagFileName))
                {
                    // The system tag file is read only if it exists. A parse failure shows the
                    // exception text in a message box, and creation then goes on without the
                    // system group.
                    string systemTagName = PROJECTDEFINE.AppSystemTagPath + linkedProject.TargetMachine.SystemTagFileName;

                    if (sydetro.iasm.File.FileExist((systemTagName), true))
                    {
                        byte[] datas = sydetro.iasm.File.OpenBinary((systemTagName), false);
                        try
                        {
                            SystemTagData newPLCData = HwCommStruct.FromByteSW<SystemTagData>(datas);
                            TagData newData = new TagData();
                            newData.TagType = TagDataType.FixedTag;
                            newData.GroupName = sydetro.iasm.Module.GetAppResource("__SYS_1134", "시스템", "", "", "");
                            newData.TagItem = newPLCData.TagItem;
                            // Inserting at index 0 keeps the fixed system group ahead of any other
                            // group in AllTagList.
                            linkedProject.AllTag.AllTagList.Insert(0, newData);
                        }
                        catch (System.Exception e)
                        {
                            sydetro.Type.MessageBoxEx.Show(e.ToTrim(""), MessageBoxButton.OK, MessageBoxImage.Hand);
                        }
                    }
                }
                // Every new project gets a base tag group with GroupKey 1 at the end of the list,
                // whether or not a system group was loaded.
                linkedProject.AllTag.AllTagList.Add(new TagData() { GroupName = sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""), TagType = TagDataType.BaseTag, GroupKey = 1 });
                //  프로젝트 자동 생성.
                ProjectInit(linkedProject, projectTempDir);
                // Without a template, the screens are built from the subfolders of the matching
                // model folder, each passed to LoadKeyScreenFile. The copy list is reset just
                // before this.
                if (!loadTemplate)
                {
                    //  기본 리소스 로딩
                    PROJECTDEFINE.CopyKeyWindowsLibPaths = new List<string[]>();
                    Key = Directory.GetDirectories(PROJECTDEFINE.AppDefaultKeyWindowsPath);
                    foreach (string s in Key)
                    {
                        ushort HexKey = (ushort)sydetro.ExtensionString.HexTextToInteger(System.IO.Path.GetFileName(s), true);
                        if (linkedProject.TargetMachine.ModelID == HexKey)
                        {
                            string[] str = System.IO.Directory.GetDirectories(s);
                            foreach (string t in str)
                            {
                                LoadKeyScreenFile(linkedProject, t);
                            }
                            break;
                        }
                    }
                    // Copies each collected pair from path[0] to path[1] on a background task,
                    // then sets the list to null. The method does not wait for this task before
                    // returning.
                    Task task = Task.Factory.StartNew(() =>
                    {
                        foreach (string[] path in PROJECTDEFINE.CopyKeyWindowsLibPaths)
                        {
                            sydetro.iasm.File.CopyFile(path[0], path[1], true);
                        }
                    }).ContinueWith((t) =>
                    {
                        PROJECTDEFINE.CopyKeyWindowsLibPaths = null;
                    });
                }

                // The new project is returned only when NewProject(linkedProject) succeeds. Either
                // way the cursor and splash screen are restored first.
                if (!NewProject(linkedProject))
                {
                    this.Cursor = System.Windows.Input.Cursors.Arrow;
                    MainLoading.IsSplashScreenShown = false;
                    return null;
                }
                else
                {
                    ClearError();
                    this.Cursor = System.Windows.Input.Cursors.Arrow;
                    MainLoading.IsSplashScreenShown = false;
                    return linkedProject;
                }
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 프로젝트 및 설정을 표시 하여, 생성된 프로젝트를 실질적으로 표시함.
        /// </summary>
        /// <param name="project">프로젝트</param>
        public bool NewProject(ProjectData project)
        {
            // Each created project gets a new GUID as its ProjectKey. It is added to the tree and
            // then made the start project without asking.
            bool ret = false;
            project.CommonSetting.Information.ProjectKey = Guid.NewGuid().ToString();
            ret = AddProjectTree(project);
            //  실행되는 프로젝트로 새로 만들어지는 프로젝트를 설정
            SetStartProject(project, false);
            ((sydetro.Type.HwCommStruct)project).ClearChanged();
            ((sydetro.Type.HwCommStruct)project).SetChanged("NewCreate", "1", "1");
            return ret;
        }
        /// <summary>
        /// 실행되는 프로젝트로 상태 설정
        /// </summary>
        public void SetStartProject(ProjectData project, bool withASK = false)
        {
            // With withASK true, the user must answer Yes, or nothing changes. The MessageBox
            // alias returns a Windows Forms DialogResult, so that is the type compared here.
            if (withASK)
            {
                if (MessageBox.Show(sydetro.iasm.Module.GetAppResource("__SYS_1125", "활성화 프로젝트로 설정 하시겠습니까?", "", "", ""), MessageBoxButton.YesNo, MessageBoxImage.Question) != System.Windows.Forms.DialogResult.Yes)
                    return;
            }

            // StartProjectData is set before the loop, so it changes even when the project is not
            // in ALLPROJECT.
            StartProjectData = project;

            // Restyles the root tree item of every open project; each one must carry a "treeitem"
            // tag. The start project gets bold orange text, full icon opacity and the enabled
            // icon, and the others get normal black text, 0.8 opacity and the disabled icon.
            for (int i = 0; i < ALLPROJECT.Count; i++)
            {
                ProjectData project1 = ALLPROJECT[i];
                TreeViewWithIcons firstRoot = (TreeViewWithIcons)project1.GetTag("treeitem");
                if (project1 == project)
                {
                    // Only the start project updates the window title and model info and writes an
                    // activation line to the output.
                    ProjectWindowsTitle(project1);
                    ProjectModelNameInfo(project1);

                    OutputMessage(sydetro.iasm.Module.GetAppResource("__SYS_1126", "프로젝트 활성화 설정", "", "", ""), project1.CommonSetting.Information.ProjectName);
                    firstRoot.FontWeight = FontWeights.ExtraBold;
                    firstRoot.textBlock2.Foreground = System.Windows.Media.Brushes.Orange;
                    firstRoot.icon.Opacity = (double)1;
                    firstRoot.Icon = prjimg_ProjectEnable;
                }
                else
                {
                    firstRoot.FontWeight = FontWeights.Normal;
                    firstRoot.icon.Opacity = 0.8;
                    firstRoot.textBlock2.Foreground = System.Windows.Media.Brushes.Black;
                    firstRoot.Icon = prjimg_ProjectDisable;
                }
            }
        }
        /// <summary>
        /// 프로젝트 파일 자동 오픈
        /// </summary>
        public ProjectData NewOpenProject()
        {
            // Opens a chosen project file as the only open project. Every exit path other than a
            // successful open returns null.
            ProjectData project = null;
            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
            openFileDialog.Title = sydetro.iasm.Module.GetAppResource("__SYS_1127", "프로젝트를 선택하시기 바랍니다.", "", "", "");
            openFileDialog.FileName = "";
            openFileDialog.Filter = "atDesigner Project File|*." + PROJECTDEFINE.ProjectExt;

            openFileDialog.Multiselect = false;
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (sydetro.iasm.File.FileExist(openFileDialog.FileName, true))
                {
                    // The GZip header check runs only for the non-Miledor archive format; for
                    // Miledor archives, validation happens in OpenProjectFolderLevel.
                    if (!PROJECTDEFINE.ZipisMiledor)
                    {
                        if (!sydetro.iasm.Zip.CheckGZipHeader(openFileDialog.FileName, PROJECTDEFINE.CompressHeader))
                        {
                            MessageBox.Show(sydetro.iasm.Module.GetAppResource("__SYS_1128", "올바른 프로젝트 파일이 아닙니다", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Hand);
                            return project;
                        }
                    }
                    string filename = openFileDialog.FileName;
                    // All open projects are closed before the new one opens. After that, the
                    // opened project is made the start project, and the result is taken from
                    // LastProjectData rather than from the return value of OpenProject.
                    CloseAllProject();
                    OpenProject(filename);
                    SetStartProject(LastProjectData, false);
                    project = LastProjectData;
                }
                else
                {
                    MessageBox.Show(sydetro.iasm.Module.GetAppResource("__SYS_0784", "파일이 존재 하지 않습니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return project;
                }
            }
            else
            {
                return project;
            }
            return project;
        }
        /// <summary>
        /// 프로젝트 파일 오픈
        /// </summary>
        public ProjectData OpenProject()
        {
            // Same dialog and checks as NewOpenProject, but the chosen project opens next to the
            // ones already open, is not made the start project, and the result is the value
            // OpenProject returns.
            ProjectData project = null;
            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();

            openFileDialog.Title = sydetro.iasm.Module.GetAppResource("__SYS_1127", "프로젝트를 선택하시기 바랍니다.", "", "", "");
            openFileDialog.FileName = "";
            openFileDialog.Filter = "atDesigner Project File|*." + PROJECTDEFINE.ProjectExt;

            openFileDialog.Multiselect = false;
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (sydetro.iasm.File.FileExist(openFileDialog.FileName, true))
                {
                    if (!PROJECTDEFINE.ZipisMiledor)
                    {
                        if (!sydetro.iasm.Zip.CheckGZipHeader(openFileDialog.FileName, PROJECTDEFINE.CompressHeader))
                        {
                            MessageBox.Show(sydetro.iasm.Module.GetAppResource("__SYS_1128", "올바른 프로젝트 파일이 아닙니다", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Hand);
                            return project;
                        }
                    }

                    string filename = openFileDialog.FileName;
                    project = OpenProject(filename);
                }
                else
                {
                    MessageBox.Show(sydetro.iasm.Module.GetAppResource("__SYS_0784", "파일이 존재 하지 않습니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return project;
                }
            }
            else
            {
                return project;
            }
            return project;
        }
        /// <summary>
        /// 프로젝트 파일 오픈
        /// </summary>
        /// <param name="filename">파일명</param>
        public ProjectData OpenProject(string filename)
        {
            // Extracts a project archive into a new temp directory named after the file, with dots
            // replaced by underscores, so "demo.prj" unpacks into a folder named "demo_prj".
            ProjectData project = null;
            string extractFolder = sydetro.iasm.File.CreateTempDirectory(sydetro.ExtensionString.ReplaceEx(sydetro.iasm.File.GetFileName(filename), ".", "_", false), true);
            bool IsUnZip = false;
            string generatedDT = "";
            #region 프로젝트 압축 해제 -------------------------
            // ZipisMiledor selects the archive format: TarUtility unpacks Miledor archives and
            // ignores any exception they throw, and other files are decompressed as GZip using
            // CompressHeader.
            if (PROJECTDEFINE.ZipisMiledor)
            {
                TarUtility tarUtil = new TarUtility();
                try
                {
                    IsUnZip = tarUtil.UnTie(filename, extractFolder);
                }
                catch (System.Exception)
                {

                }
            }
            else
            {
                IsUnZip = sydetro.iasm.Zip.DeCompressGZipFile(filename, extractFolder, PROJECTDEFINE.CompressHeader, true, false, 2);
            }
            #endregion

            // generatedDT is still "" here, so the project's stored ProjectModifyDate is kept.
            return OpenProjectFolderLevel(extractFolder, filename, generatedDT);
        }


        /// <summary>
        /// 압축 해제된 프로젝트 폴더 오픈: reads the project binary of the folder (PROJECT.BIN, or
        /// PROJECT.DVZ), points the project at the folder and at filename, and adds it to the tree.
        /// Returns null when the folder holds no readable project.
        /// </summary>
        /// <param name="extractFolder">압축 해제 폴더</param>
        /// <param name="filename">프로젝트 파일명 (없으면 "")</param>
        /// <param name="generatedDT">프로젝트 파일 생성 일시 (없으면 "")</param>
        public ProjectData OpenProjectFolderLevel(string extractFolder, string filename, string generatedDT = "")
        {
            ProjectData project = null;
            // Adds the trailing backslash that the file names below are appended to directly.
            if (!extractFolder.EndsWith("\\")) extractFolder += "\\";
            string data_bin = extractFolder + "project.bin";
            if (!sydetro.iasm.File.FileExist((data_bin), true))
            {
                data_bin = extractFolder + "project.DVZ";
            }
            if (!sydetro.iasm.File.FileExist((data_bin), true))
            {
                MessageBox.Show(sydetro.iasm.Module.GetAppResource("__SYS_1128", "올바른 프로젝트 파일이 아닙니다", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Hand);
                return project;
            }
            byte[] datas = sydetro.iasm.File.OpenBinary((data_bin), false);
            project = HwCommStruct.FromByteSW<ProjectData>(datas);
            // A project binary that fails to deserialize gives null with no message, unlike the
            // missing-file case above.
            if (project == null) return project;

            project.CommonSetting.Information.ProjectExtractDir = extractFolder;
            project.CommonSetting.Information.ProjectLocation = filename;
            // A non-empty generatedDT replaces the stored modification date with its parsed value.
            if (!sydetro.ExtensionString.IsNullOrEmpty(generatedDT)) project.CommonSetting.Information.ProjectModifyDate = generatedDT.ToDateTime();

            // When AddProjectTree fails the method returns null. The deserialized project is then
            // not returned, and its change state is left as read.
            if (!AddProjectTree(project)) return null;
            // Opening counts as no edit.
            ((sydetro.Type.HwCommStruct)project).ClearChanged();
            return project;
        }

        /// <summary>
        /// 프로젝트 폴더 오픈
        /// </summary>
        public void OpenProjectFolder()
        {
            // Opens an already extracted project folder. The location is passed as "", so the
            // project has no archive file until saved, and the returned project is not kept.
            System.Windows.Forms.FolderBrowserDialog folderDialog = new System.Windows.Forms.FolderBrowserDialog();
            folderDialog.Description = sydetro.iasm.Module.GetAppResource("__SYS_1133", "오픈할 폴더를 선택하세요.", "", "", "");
            folderDialog.ShowNewFolderButton = true;

            if (folderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // An empty or missing folder path does nothing and shows no message; only an
                // existing folder reaches OpenProjectFolderLevel.
                if (folderDialog.SelectedPath != "")
                {
                    if (sydetro.iasm.File.DirectoryExist(folderDialog.SelectedPath))
                        OpenProjectFolderLevel(folderDialog.SelectedPath, "", "");
                }
            };
        }
        #endregion
        #endregion
    }
}
