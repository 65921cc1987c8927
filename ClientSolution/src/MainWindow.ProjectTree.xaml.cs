/*
 * Loads a ProjectData into the editor and builds its navigation tree, and unloads it again.
 * AddProjectTree registers the project in ALLPROJECT and builds one TreeViewWithIcons node per
 * section: screens (split into four screen-type groups), link device, alarms, scheduler, recipe,
 * logging, scripts, settings, font tables and tags. It then hangs that node under ProjectRootNode.
 * Along the way it makes sure a start screen exists and opens the project's screens. Projects are
 * identified everywhere by ProjectKey, trimmed and lower-cased: HaveProject rejects duplicates
 * with it, and CloseProject uses it to find the tree node and list entry to remove. The save entry
 * points all funnel into SaveProjectProcess with different flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Xpf.Bars;
using System.Windows.Media.Animation;

using LibrarySolution;

using GarphicDrawingPannelLibrary;

using sydetro;
using sydetro.Type;
using System.IO;
using System.Windows.Controls.Primitives;
using System.Reflection;
using System.IO.Compression;

namespace ClientSolution
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : DevExpress.Xpf.Ribbon.DXRibbonWindow, INotifyPropertyChanged, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector
    {
        // 프로젝으 트리에 추가 하여 이떼 트리의 모든 IC 을 추가 합니다
        // ICTreeView 을 한번에 추가 할수 있도록 합니다
        public bool AddProjectTree(ProjectData project)
        {
            // The result stays false only on the duplicate path just below; every other path
            // builds the whole tree and ends by returning true.
            bool retValue = false;

            // Duplicates are matched on the trimmed, lower-cased ProjectKey, so a loaded key "
            // Line1" blocks a new project keyed "line1"; the error box is shown and nothing is
            // added or built.
            if (HaveProject(project))
            {
                //중복처리
                MessageBoxEx.Show("이미 프로젝트가 존재하여 추가할 수 없습니다", MessageBoxButton.OK, MessageBoxImage.Error);
                return retValue;
            }
            // The project is registered first; HaveProject and both close methods later find it in
            // ALLPROJECT by its key.
            ALLPROJECT.Add(project);

            RecentPorjectCheck(project);

            // LastProjectData is what RefControlMenu.TotalAllMenuRefresh receives at the end of
            // this method, so it has to point at the new project before then.
            LastProjectData = project;

            string projectName = project.CommonSetting.Information.ProjectName;
            // An empty name only changes the header shown on the root node to "*NewProject"; the
            // project's own ProjectName stays empty.
            if (projectName == "") projectName = "*NewProject";

            // Root node for the project. Its "project" tag is what CloseProject reads to find and
            // remove this node, and the project's "treeitem" tag points back to the node.
            sydetro.Wpf.Extension.TreeViewWithIcons tProject = new sydetro.Wpf.Extension.TreeViewWithIcons();
            tProject.IsExpanded = true;
            tProject.HeaderText2 = projectName;
            tProject.Icon = prjimg_ProjectDisable;
            tProject.IconToolTip = project.CommonSetting.Information.ProjectDescription;
            tProject.NodeType = "project";
            tProject.TreeDebug = TreeDebug;
            // Ctrl+S while this node has focus saves just this project, with a message and without
            // validation. Either the left or the right Ctrl key counts because both are checked.
            tProject.OnPreviewKeyDownEvent = (ee, e) =>
                {
                    if ((Keyboard.IsKeyDown(Key.LeftCtrl)) || (Keyboard.IsKeyDown(Key.RightCtrl)))
                    {
                        if (ee.Key == Key.S)
                        {
                            //File.Save Process 
                            SaveProject(project, true, false);
                        }
                    }
                };
            tProject.FontWeight = FontWeights.Normal;
            tProject.icon.Opacity = 0.8;
            tProject.textBlock2.Foreground = Brushes.Black;
            // The "type" tag repeats the node kind and the "project" tag ties the node to its
            // ProjectData; every section node built below receives the same pair of tags.
            tProject.SetTag("type", "project");
            tProject.SetTag("project", project);
            project.SetTag("treeitem", tProject);
            // Each newly added project starts with all four screenallpreview tags set to "1", one
            // per window kind.
            project.SetTag("screenallpreviewviewBaseWindow", "1");
            project.SetTag("screenallpreviewviewKeyWindows", "1");
            project.SetTag("screenallpreviewviewOpenWindows", "1");
            project.SetTag("screenallpreviewviewOverlapWindows", "1");


            // Screen group node. Its four children each carry a "screentype" tag (BaseWindow,
            // OpenWindow, OverlapWindow or KeyPadWindow), so code holding a group node can tell
            // which kind of screen it lists.
            sydetro.Wpf.Extension.TreeViewWithIcons tScreen = new sydetro.Wpf.Extension.TreeViewWithIcons();
            tScreen.IsExpanded = true;
            tScreen.HeaderText2 = sydetro.iasm.Module.GetAppResource("__SYS_1059", "화면");
            tScreen.Icon = trimg_Screen;
            tScreen.IconToolTip = sydetro.iasm.Module.GetAppResource("__SYS_1136", "화면의 목록을 표시 합니다");
            tScreen.NodeType = "screen";
            tScreen.TreeDebug = TreeDebug;
            tScreen.SetTag("type", "screen");
            tScreen.SetTag("project", project);
            tProject.Items.Add(tScreen);

            sydetro.Wpf.Extension.TreeViewWithIcons tScreen1 = new sydetro.Wpf.Extension.TreeViewWithIcons();
            tScreen1.IsExpanded = true;
            tScreen1.HeaderText2 = sydetro.iasm.Module.GetAppResource("__SYS_0366", "베이스 화면");
            tScreen1.Icon = trimg_ScreenBase;
            tScreen1.IconToolTip = sydetro.iasm.Module.GetAppResource("__SYS_1137", "베이스화면의 목록을 표시 합니다");
            tScreen1.NodeType = "screen1";
            tScreen1.TreeDebug = TreeDebug;
            tScreen1.SetTag("type", "screen1");
            tScreen1.SetTag("screentype", ScreenType.BaseWindow);
            tScreen1.SetTag("project", project);
            tScreen.Items.Add(tScreen1);

            sydetro.Wpf.Extension.TreeViewWithIcons tScreen2 = new sydetro.Wpf.Extension.TreeViewWithIcons();
            tScreen2.IsExpanded = true;
            tScreen2.HeaderText2 = sydetro.iasm.Module.GetAppResource("__SYS_0367", "윈도우 화면");
            tScreen2.Icon = trimg_attributeG;
            tScreen2.IconToolTip = sydetro.iasm.Module.GetAppResource("__SYS_1138", "윈도우의 목록을 표시 합니다");
            tScreen2.NodeType = "screen2";
            tScreen2.TreeDebug = TreeDebug;
            tScreen2.SetTag("type", "screen2");
            tScreen2.SetTag("screentype", ScreenType.OpenWindow);
            tScreen2.SetTag("project", project);
            tScreen.Items.Add(tScreen2);

            sydetro.Wpf.Extension.TreeViewWithIcons tScreen3 = new sydetro.Wpf.Extension.TreeViewWithIcons();
            tScreen3.IsExpanded = true;
            tScreen3.HeaderText2 = sydetro.iasm.Module.GetAppResource("__SYS_0369", "오버랩 화면");
            tScreen3.Icon = trimg_attributeO;
            tScreen3.IconToolTip = sydetro.iasm.Module.GetAppResource("__SYS_1139", "오버랩 화면의 목록을 표시 합니다");
            tScreen3.NodeType = "screen3";
            tScreen3.TreeDebug = TreeDebug;
            tScreen3.SetTag("type", "screen3");
            tScreen3.SetTag("screentype", ScreenType.OverlapWindow);
            tScreen3.SetTag("project", project);
            tScreen.Items.Add(tScreen3);

            sydetro.Wpf.Extension.TreeViewWithIcons tScreen4 = new sydetro.Wpf.Extension.TreeViewWithIcons();
            tScreen4.IsExpanded = true;
            tScreen4.HeaderText2 = sydetro.iasm.Module.GetAppResource("__SYS_0777", "키윈도우 화면");
            tScreen4.Icon = trimg_attributeK;
            tScreen4.IconToolTip = sydetro.iasm.Module.GetAppResource("__SYS_1140", "키윈도우화면의 목록을 표시 합니다");
            tScreen4.NodeType = "screen4";
            tScreen4.TreeDebug = TreeDebug;
            tScreen4.SetTag("type", "screen4");
            tScreen4.SetTag("screentype", ScreenType.KeyPadWindow);
            tScreen4.SetTag("project", project);
            tScreen.Items.Add(tScreen4);


            //StartScreen 확인 처리

            bool becreateStartScreen = false;
            //StartScreen 올바로 지정 되어 있는지 체크하고 잘못 되어 있다고 판단되면 다시 정리 하도록 합니다
            ScreenFunc.InvalidCheckScreen(project);

            // InvalidCheckScreen runs first so that FindStartScreen looks at the already-checked
            // screen list; the lookup only decides which of the two branches below runs.
            if (ScreenFunc.FindStartScreen(project) == null)
                becreateStartScreen = false;
            else
                becreateStartScreen = true;


            // No start screen found: a BaseWindow start screen is created with a solid black fill
            // sized to the target machine, e.g. 800 by 480 when ResolutionsWidth is 800 and
            // ResolutionsHeight is 480.
            if (becreateStartScreen == false)
            {
                //StartScreen이 아직 만들어지지 않은다는 표시 이므로 시작 화면을 만들어 줍니다
                ScreenData scrStart = new ScreenData();
                scrStart.isStartScreen = true;
                scrStart.Fill = new FillSetting();
                scrStart.Fill.FillMode = FillMode.SOLID;
                scrStart.Fill.SolidColor = System.Drawing.Color.Black;
                scrStart.Fill.Pattern = new PatternSetting();
                scrStart.ScreenWidth = project.TargetMachine.ResolutionsWidth;
                scrStart.ScreenHeight = project.TargetMachine.ResolutionsHeight;

                // The prepared screen goes through NewScreen as a BaseWindow; the loop that
                // follows skips every screen flagged isStartScreen, so only the other screens are
                // opened here.
                NewScreen(project, scrStart, ScreenType.BaseWindow);

                foreach (ScreenData scr in project.AllScreens)
                {
                    if (scr.isStartScreen)
                    {
                        continue;
                    }
                    // In this branch the fifth argument is false for every opened screen, while
                    // the other branch passes true for the start screen.
                    OpenScreen(project, scr, false, scr.Type, false, false);
                }
            }
            else
            {

                //StartScreen이 이미 만들어져 있으니 지정된 DataBase 를 읽어드리도록 합니다

                foreach (ScreenData scr in project.AllScreens)
                {
                    // A start screen already exists, so every screen is opened in project order,
                    // and only the start screen is opened with the fifth argument set to true.
                    if (scr.isStartScreen)
                        OpenScreen(project, scr, false, scr.Type, true, false);
                    else
                        OpenScreen(project, scr, false, scr.Type, false, false);
                }

                // The start screen is searched for among BaseWindow screens only and then marked
                // through SetStartScreen; if no BaseWindow screen carries the flag, this step is
                // skipped.
                ScreenData scrStart = ScreenFunc.ScreenTypeGetData(project, ScreenType.BaseWindow).Find(data => data.isStartScreen == true);
                if (scrStart != null)
                    SetStartScreen(project, scrStart, false);
            }

            // This pass runs only after all screens have been opened, and it calls
            // BaseScreenOverlabRefresh for BaseWindow screens only; other screen types are left
            // untouched.
            foreach (ScreenData scr in project.AllScreens)
            {
                if (scr.Type == ScreenType.BaseWindow)
                {
                    BaseScreenOverlabRefresh(project, scr);
                }
            }

            // The remaining section nodes are added after the screen pass, so they appear below
            // the screen group in the order written here.
            sydetro.Wpf.Extension.TreeViewWithIcons tProjectLinkDevice = new sydetro.Wpf.Extension.TreeViewWithIcons();
            tProjectLinkDevice.IsExpanded = true;
            tProjectLinkDevice.HeaderText2 = sydetro.iasm.Module.GetAppResource("__SYS_0745", "링크 디바이스");
            tProjectLinkDevice.Icon = trimg_LinkDevice;
            tProjectLinkDevice.IconToolTip = sydetro.iasm.Module.GetAppResource("__SYS_1141", "링크 디바이스를 관리 합니다");
            tProjectLinkDevice.NodeType = "projectlinkdevice";
            tProjectLinkDevice.TreeDebug = TreeDebug;
            tProjectLinkDevice.SetTag("type", tProjectLinkDevice.NodeType);
            tProjectLinkDevice.SetTag("project", project);
            tProject.Items.Add(tProjectLinkDevice);

            sydetro.Wpf.Extension.TreeViewWithIcons tProjectFlowAlarm = new sydetro.Wpf.Extension.TreeViewWithIcons();
            tProjectFlowAlarm.IsExpanded = true;
            tProjectFlowAlarm.HeaderText2 = sydetro.iasm.Module.GetAppResource("__SYS_0622", "흐름 알람");
            tProjectFlowAlarm.Icon = trimg_AlarmFlow;
            tProjectFlowAlarm.IconToolTip = sydetro.iasm.Module.GetAppResource("__SYS_1142", "흐름 알람을 관리 합니다");
            tProjectFlowAlarm.NodeType = "projectflowalarm";
            tProjectFlowAlarm.TreeDebug = TreeDebug;
            tProjectFlowAlarm.SetTag("type", "projectflowalarm");
            tProjectFlowAlarm.SetTag("project", project);
            tProject.Items.Add(tProjectFlowAlarm);

            sydetro.Wpf.Extension.TreeViewWithIcons tProjectHistoryAlarm = new sydetro.Wpf.Extension.TreeViewWithIcons();
            tProjectHistoryAlarm.IsExpanded = true;
            tProjectHistoryAlarm.HeaderText2 = sydetro.iasm.Module.GetAppResource("__SYS_0626", "이력 알람");
            tProjectHistoryAlarm.Icon = trimg_AlarmHistory;
            tProjectHistoryAlarm.IconToolTip = sydetro.iasm.Module.GetAppResource("__SYS_1143", "이력 알람을 관리 합니다");
            tProjectHistoryAlarm.NodeType = "projecthistoryalarm";
            tProjectHistoryAlarm.TreeDebug = TreeDebug;
            tProjectHistoryAlarm.SetTag("type", tProjectHistoryAlarm.NodeType);
            tProjectHistoryAlarm.SetTag("project", project);
            tProject.Items.Add(tProjectHistoryAlarm);
            // Each existing history alarm group gets its own child node, with false passed for
            // every group during this initial build; an empty list simply adds none.
            if (project.HistoryAlarm.GroupData.Count > 0)
            {
                foreach (HistoryAlarmGroup item in project.HistoryAlarm.GroupData)
                {
                    AddHistoryAlarmGroupTree(project, item, false);
                }
            }

            sydetro.Wpf.Extension.TreeViewWithIcons tProjectSchduler = new sydetro.Wpf.Extension.TreeViewWithIcons();
            tProjectSchduler.IsExpanded = true;
            tProjectSchduler.HeaderText2 = sydetro.iasm.Module.GetAppResource("__SYS_0374", "스케줄러");
            tProjectSchduler.Icon = trimg_Schedule;
            tProjectSchduler.IconToolTip = sydetro.iasm.Module.GetAppResource("__SYS_1144", "스케줄러를 관리 합니다");
            tProjectSchduler.NodeType = "projectschduler";
            tProjectSchduler.TreeDebug = TreeDebug;
            tProjectSchduler.SetTag("type", "projectschduler");
            tProjectSchduler.SetTag("project", project);
            tProject.Items.Add(tProjectSchduler);

            sydetro.Wpf.Extension.TreeViewWithIcons tProjectRecipe = new sydetro.Wpf.Extension.TreeViewWithIcons();
            tProjectRecipe.IsExpanded = true;
            tProjectRecipe.HeaderText2 = sydetro.iasm.Module.GetAppResource("__SYS_0375", "레시피");
            tProjectRecipe.Icon = trimg_Recipe;
            tProjectRecipe.IconToolTip = sydetro.iasm.Module.GetAppResource("__SYS_1145", "레시피를 관리 합니다");
            tProjectRecipe.NodeType = "projectrecipe";
            tProjectRecipe.TreeDebug = TreeDebug;
            tProjectRecipe.SetTag("type", tProjectRecipe.NodeType);
            tProjectRecipe.SetTag("project", project);
            tProject.Items.Add(tProjectRecipe);
            // Default recipes are added the same way, one AddRecipeTree call per item with false
            // passed, and none are added when the list is empty.
            if (project.Recipe.DefaultRecipes.Count > 0)
            {
                foreach (RecipeItem item in project.Recipe.DefaultRecipes)
                    AddRecipeTree(project, item, false);
            }

            sydetro.Wpf.Extension.TreeViewWithIcons tProjectLog = new sydetro.Wpf.Extension.TreeViewWithIcons();
            tProjectLog.IsExpanded = true;
            tProjectLog.HeaderText2 = sydetro.iasm.Module.GetAppResource("__SYS_0376", "로깅");
            tProjectLog.Icon = trimg_Logging;
            tProjectLog.IconToolTip = sydetro.iasm.Module.GetAppResource("__SYS_1146", "로깅을 관리 합니다");
            tProjectLog.NodeType = "projectlog";
            tProjectLog.TreeDebug = TreeDebug;
            tProjectLog.SetTag("type", "projectlog");
            tProjectLog.SetTag("project", project);
            tProject.Items.Add(tProjectLog);

            sydetro.Wpf.Extension.TreeViewWithIcons tProjectSys = new sydetro.Wpf.Extension.TreeViewWithIcons();
            tProjectSys.IsExpanded = true;
            tProjectSys.HeaderText2 = sydetro.iasm.Module.GetAppResource("__SYS_0378", "시스템 로깅");
            tProjectSys.Icon = trimg_SystemLogging;
            tProjectSys.IconToolTip = sydetro.iasm.Module.GetAppResource("__SYS_1147", "시스템 로깅을 설정 합니다");
            tProjectSys.NodeType = "projectsystemlogging";
            tProjectSys.TreeDebug = TreeDebug;
            tProjectSys.SetTag("type", tProjectSys.NodeType);
            tProjectSys.SetTag("project", project);
            tProject.Items.Add(tProjectSys);

            sydetro.Wpf.Extension.TreeViewWithIcons tProjectScript = new sydetro.Wpf.Extension.TreeViewWithIcons();
            tProjectScript.IsExpanded = true;
            tProjectScript.HeaderText2 = sydetro.iasm.Module.GetAppResource("__SYS_0183", "스크립트");
            tProjectScript.Icon = trimg_Script;
            tProjectScript.IconToolTip = sydetro.iasm.Module.GetAppResource("__SYS_1148", "스크립트를 관리 합니다");
            tProjectScript.NodeType = "projectscript";
            tProjectScript.TreeDebug = TreeDebug;
            tProjectScript.SetTag("type", "projectscript");
            tProjectScript.SetTag("project", project);
            tProject.Items.Add(tProjectScript);

            // Scripts are walked by index over AllScript.Items, with one AddScriptTableTree call
            // each.
            for (int i = 0; i < project.AllScript.Items.Count; i++)
            {
                AddScriptTableTree(project, project.AllScript.Items[i], false);
            }
            //시스템 설정

            sydetro.Wpf.Extension.TreeViewWithIcons tProjectAppSeting = new sydetro.Wpf.Extension.TreeViewWithIcons();
            tProjectAppSeting.IsExpanded = true;
            tProjectAppSeting.HeaderText2 = sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성");
            tProjectAppSeting.Icon = trimg_ProjectSetting;
            tProjectAppSeting.IconToolTip = sydetro.iasm.Module.GetAppResource("__SYS_1149", "프로젝트의 속성을 변경 합니다");
            // NodeType and the "type" tag of this node both take the value of RB2_5 rather than a
            // literal string like the other nodes.
            tProjectAppSeting.NodeType = RB2_5;
            tProjectAppSeting.TreeDebug = TreeDebug;
            tProjectAppSeting.SetTag("type", RB2_5);
            tProjectAppSeting.SetTag("project", project);
            tProject.Items.Add(tProjectAppSeting);



            sydetro.Wpf.Extension.TreeViewWithIcons tProjectResourceVector = new sydetro.Wpf.Extension.TreeViewWithIcons();
            tProjectResourceVector.IsExpanded = true;
            tProjectResourceVector.HeaderText2 = sydetro.iasm.Module.GetAppResource("__SYS_1150", "벡터폰트 테이블");
            tProjectResourceVector.Icon = trimg_VectorTable;
            tProjectResourceVector.IconToolTip = sydetro.iasm.Module.GetAppResource("__SYS_1151", "벡터폰트 테이블을 관리 합니다");
            tProjectResourceVector.NodeType = "projectresource";
            tProjectResourceVector.TreeDebug = TreeDebug;
            tProjectResourceVector.SetTag("type", tProjectResourceVector.NodeType);
            tProjectResourceVector.SetTag("project", project);
            tProject.Items.Add(tProjectResourceVector);
            // When AllResource is null, the vector and bitmap table nodes are still added but get
            // no children.
            if (project.AllResource != null)
            {
                if (project.AllResource.VectorFontTables.Count > 0)
                {
                    foreach (ResouceTable item in project.AllResource.VectorFontTables)
                        AddResourceTableTree(project, item, false);
                }
            }

            sydetro.Wpf.Extension.TreeViewWithIcons tProjectBitmapTable = new sydetro.Wpf.Extension.TreeViewWithIcons();
            // ctype holds the single string used for both NodeType and the "type" tag, so the two
            // cannot drift apart on this node.
            string ctype = "projectbitmapfonttable";
            tProjectBitmapTable.IsExpanded = true;
            tProjectBitmapTable.HeaderText2 = sydetro.iasm.Module.GetAppResource("__SYS_1152", "비트맵폰트 테이블");
            tProjectBitmapTable.Icon = trimg_BitmapTable;
            tProjectBitmapTable.IconToolTip = sydetro.iasm.Module.GetAppResource("__SYS_1153", "비트맵폰트테이블을 관리 합니다");
            tProjectBitmapTable.NodeType = ctype;
            tProjectBitmapTable.TreeDebug = TreeDebug;
            tProjectBitmapTable.SetTag("type", ctype);
            tProjectBitmapTable.SetTag("project", project);
            tProject.Items.Add(tProjectBitmapTable);
            if (project.AllResource != null)
            {
                if (project.AllResource.BitmapFontTables.Count > 0)
                {
                    foreach (ResouceTable item in project.AllResource.BitmapFontTables)
                        AddBitmapTableTree(project, item, false);
                }
            }

            // FontKind decides which font table nodes stay visible: VectorFont hides the bitmap
            // table, BitmapFont hides the vector table, and VectorAndBitmap or any other value
            // leaves both shown.
            switch (project.TargetMachine.ReferenceComm.FontKind)
            {
                case ModelFontKinds.VectorAndBitmap:
                    //노드 상태 변경 없음 모두 보여 줌
                    break;
                case ModelFontKinds.VectorFont:
                    tProjectBitmapTable.Visibility = Visibility.Collapsed;
                    break;
                case ModelFontKinds.BitmapFont:
                    tProjectResourceVector.Visibility = Visibility.Collapsed;
                    break;
            }


            sydetro.Wpf.Extension.TreeViewWithIcons tProjectTag = new sydetro.Wpf.Extension.TreeViewWithIcons();
            tProjectTag.IsExpanded = true;
            tProjectTag.HeaderText2 = sydetro.iasm.Module.GetAppResource("__SYS_0377", "태그");
            tProjectTag.Icon = trimg_Tag;
            tProjectTag.IconToolTip = sydetro.iasm.Module.GetAppResource("__SYS_1154", "태그를 관리 합니다");
            tProjectTag.NodeType = "projecttag";
            tProjectTag.TreeDebug = TreeDebug;
            tProjectTag.SetTag("type", tProjectTag.NodeType);
            tProjectTag.SetTag("project", project);
            tProject.Items.Add(tProjectTag);

            //Project 추가 합니다
            ProjectRootNode.Items.Add(tProject);

            // The title, model info and menus are refreshed last; the menu refresh reads
            // LastProjectData, which was set at the start of this method.
            ProjectWindowsTitle(project);
            ProjectModelNameInfo(project);

            RefControlMenu.TotalAllMenuRefresh(LastProjectData, this);

            retValue = true;

            return retValue;
        }
        /// <summary>
        /// Linear scan of ALLPROJECT that applies ToTrimLower to the keys on both sides. It stops
        /// at the first match and returns false for an empty list.
        /// </summary>
        public bool HaveProject(ProjectData project)
        {
            bool ret = false;
            string sprojectKey = project.CommonSetting.Information.ProjectKey.ToTrimLower();
            for (int i = 0; i < ALLPROJECT.Count; i++)
            {
                if (ALLPROJECT[i].CommonSetting.Information.ProjectKey.ToTrimLower() == sprojectKey)
                {
                    ret = true;
                    break;
                }
            }

            return ret;
        }
        // ICTreeView 의 내용을 모두 지우기
        public void CloseAllProject()
        {
            if (ALLPROJECT.Count < 0) return;

            // Each CloseProject call removes the matching entry from ALLPROJECT, and i-- sets the
            // index back to 0 so the project that shifted to the front is closed next; the loop
            // ends when the list is empty. CloseFromAllClose is passed as false, so the start
            // project can move along the way, and the SetStartProject(null) call after the loop
            // clears it.
            for (int i = 0; i < ALLPROJECT.Count; i++)
            {
                string str = ALLPROJECT[i].CommonSetting.Information.ProjectLocation.ToTrim();
                CloseProject(ALLPROJECT[i], true, false);
                i--;
            }
            SetStartProject(null, false);
        }

        public void CloseAllProjectNewCreate()
        {
            if (ALLPROJECT.Count < 0) return;

            // Same front-of-list loop as CloseAllProject, but it goes through
            // CloseProjectNewCreate, which saves on the calling thread, clears no clipboard state
            // and writes no output message.
            for (int i = 0; i < ALLPROJECT.Count; i++)
            {
                string str = ALLPROJECT[i].CommonSetting.Information.ProjectLocation.ToTrim();
                CloseProjectNewCreate(ALLPROJECT[i], true, false);
                i--;
            }
            SetStartProject(null, false);
        }

        public void CloseProject(ProjectData project, bool IsMeg = false, bool CloseFromAllClose = false)
        {

            // isStart is captured before anything is removed, because the reassignment at the end
            // needs to know whether the project being closed was the start project.
            bool isStart = StartProjectData == project;

            //Document List AllClose Set
            Dispatcher.Invoke(() =>
            {
                SaveProjectProcess(project, true, false, false, MainWindow.ProjectSaveType.None, true);
            });

            // The project's open screen documents are closed before its tree node and list entry
            // are removed.
            CloseDocument_Screen(project);

            // The root node is found by reading each node's "project" tag and comparing keys the
            // same trimmed, lower-cased way; only the first match is removed.
            for (int i = 0; i < ProjectRootNode.Items.Count; i++)
            {
                sydetro.Wpf.Extension.TreeViewWithIcons tItem = (sydetro.Wpf.Extension.TreeViewWithIcons)ProjectRootNode.Items[i];
                ProjectData pjt = (ProjectData)tItem.GetTag("project");
                if (pjt.CommonSetting.Information.ProjectKey.ToTrimLower() == project.CommonSetting.Information.ProjectKey.ToTrimLower())
                {
                    ProjectRootNode.Items.RemoveAt(i);
                    break;
                }
            }
            // The list entry is matched by key, not by reference. The entry's clipboard state is
            // cleared via its hash code and its ProjectExtractDir is deleted, both before it
            // leaves ALLPROJECT.
            for (int i = 0; i < ALLPROJECT.Count; i++)
            {
                if (ALLPROJECT[i].CommonSetting.Information.ProjectKey.ToTrimLower() == project.CommonSetting.Information.ProjectKey.ToTrimLower())
                {
                    ClipBoardProjectCloseCheckClear((ALLPROJECT[i]).GetHashCode());
                    sydetro.iasm.File.DeleteDirectory(ALLPROJECT[i].CommonSetting.Information.ProjectExtractDir, false);
                    ALLPROJECT.RemoveAt(i);
                    break;
                }
            }
            // The start project moves only when the closed project was the start one and this is
            // not part of a close-all. It goes to the first remaining project, e.g. ALLPROJECT[0]
            // after closing the start project out of three, or to null when none remain.
            if (CloseFromAllClose == false && isStart)
            {
                if (ALLPROJECT.Count > 0)
                {
                    SetStartProject(ALLPROJECT[0], false);
                }
                else
                {
                    SetStartProject(null, false);
                }
            }
            OutputMessage(sydetro.iasm.Module.GetAppResource("__SYS_1158", "프로젝트 닫기"), project.CommonSetting.Information.ProjectName);
        }


        /// <summary>
        /// Same steps as CloseProject, except that the save is called directly on the current
        /// thread, no clipboard check runs and no close message is written to the output.
        /// </summary>
        public void CloseProjectNewCreate(ProjectData project, bool IsMeg = false, bool CloseFromAllClose = false)
        {
            bool isStart = StartProjectData == project;

            //Document List AllClose Set

            SaveProjectProcess(project, true, false, false, MainWindow.ProjectSaveType.None, true);

            CloseDocument_Screen(project);

            for (int i = 0; i < ProjectRootNode.Items.Count; i++)
            {
                sydetro.Wpf.Extension.TreeViewWithIcons tItem = (sydetro.Wpf.Extension.TreeViewWithIcons)ProjectRootNode.Items[i];
                ProjectData pjt = (ProjectData)tItem.GetTag("project");
                if (pjt.CommonSetting.Information.ProjectKey.ToTrimLower() == project.CommonSetting.Information.ProjectKey.ToTrimLower())
                {
                    ProjectRootNode.Items.RemoveAt(i);
                    break;
                }
            }
            for (int i = 0; i < ALLPROJECT.Count; i++)
            {
                if (ALLPROJECT[i].CommonSetting.Information.ProjectKey.ToTrimLower() == project.CommonSetting.Information.ProjectKey.ToTrimLower())
                {
                    sydetro.iasm.File.DeleteDirectory(ALLPROJECT[i].CommonSetting.Information.ProjectExtractDir, false);
                    ALLPROJECT.RemoveAt(i);
                    break;
                }
            }
            // The start project is reassigned under the same rule as in CloseProject: only for the
            // start project and only outside a close-all.
            if (CloseFromAllClose == false && isStart)
            {
                if (ALLPROJECT.Count > 0)
                {
                    SetStartProject(ALLPROJECT[0], false);
                }
                else
                {
                    SetStartProject(null, false);
                }
            }
        }


        /// <summary>
        /// Plain save: SaveProjectProcess runs with isSaveAs false, ProjectSaveType.None and a
        /// final flag of false, whereas both close methods pass true for that last flag.
        /// </summary>
        public bool SaveProject(ProjectData project, bool ShowMessage, bool Checkvalidate = false)
        {
            return SaveProjectProcess(project, ShowMessage, false, Checkvalidate, ProjectSaveType.None, false);
        }
        /// <summary>
        /// Save-as passes isSaveAs straight through, true by default, and otherwise uses the same
        /// flags as SaveProject.
        /// </summary>
        public bool SaveAsProject(ProjectData project, bool ShowMessage, bool Checkvalidate, bool isSaveAs = true)
        {
            return SaveProjectProcess(project, ShowMessage, isSaveAs, Checkvalidate, ProjectSaveType.None, false);

        }
    }
}
