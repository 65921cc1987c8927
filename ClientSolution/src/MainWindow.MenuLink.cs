/*
 * Turns a menu command name into the matching editor action for the main window. MenuLink checks
 * the name in a fixed order. A "Language_" or "Manual_" prefix is handled first and returns at
 * once. Next ObjectAdd gets a chance to take the name. After that, one long if/else chain compares
 * the name with the window's menu identifier fields and a few string literals. Most handlers act
 * on shared "current item" state held by the window, such as StartProjectData, LastProjectData,
 * LastScreenData, LastDrawPanel and the Last*Data fields for scripts, recipes, tables and alarms.
 * Branches that do not return early finish at a final MenuCanExec call, which refreshes menu
 * enable states after the action has changed that state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.IO;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Input;
using DevExpress.Mvvm;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Ribbon;

using LibrarySolution;

using GraphicDrawingPannelLibrary;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Extension;
using System.ComponentModel;
using System.Reflection;
using System.IO.Pipes;
using System.Windows.Forms;
using System.Threading;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Xml.Serialization;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Highlighting;


namespace ClientSolution
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리, 메뉴 관련 동작.
    /// </summary>
    public partial class MainWindow : DXRibbonWindow, INotifyPropertyChanged
    {
        #region MenuEvent

        /// <summary>
        /// Entry point for every menu click: Name identifies the command. The method returns
        /// nothing, and its result is the side effect of the selected branch. Because the else-if
        /// chain stops at the first field equal to Name, two identifier fields holding the same
        /// value would leave the later branch unreachable. Several branches return early and so
        /// skip the trailing MenuCanExec: the empty-name guard, the language and manual prefixes
        /// (each calls MenuCanExec itself first), and a few guard failures further down.
        /// </summary>
        public void MenuLink(object sender, string Name)
        {
            // A null or empty name does nothing at all, not even the MenuCanExec refresh at the
            // end.
            if (ExtensionString.IsNullOrEmpty(Name)) return;

            // Case-insensitive prefix test: the first "Language_".Length characters of Name are
            // trimmed, lower-cased and compared with the lower-cased prefix. So "LANGUAGE_xx"
            // matches as well as "Language_xx".
            if (ExtensionString.ToTrimLower(ExtensionString.Left(Name, "Language_".Length)) == ExtensionString.ToTrimLower("Language_"))
            {
                // The part after the prefix has each underscore turned into a hyphen, so a name
                // like "Language_ko_KR" yields "ko-KR" for ChangeLanguage.
                string value = ExtensionString.ReplaceEx(ExtensionString.RemoveLeft(Name, "Language_"), "_", "-", false);
                // A bare "Language_" leaves an empty value. It does not return here, so the name
                // falls through to the manual check and then to the main chain.
                if (value != "")
                {
                    // Menu states are refreshed right after the language switch, then the method
                    // returns so that no later branch also handles the name.
                    ChangeLanguage(value);
                    MenuCanExec();
                    return;
                }
            }

            // Same case-insensitive prefix test as for languages. Unlike the language case, this
            // branch returns whatever the outcome, even when nothing is opened.
            if (ExtensionString.ToTrimLower(ExtensionString.Left(Name, "Manual_".Length)) == ExtensionString.ToTrimLower("Manual_"))
            {
                // The manual is only looked for when this process check on the offline
                // application-data path succeeds. Otherwise the branch just refreshes menus and
                // returns.
                if (iasm.Process.CheckProgramRun(CONFIG.PATH.AppDataOffLinePath))
                {
                    // The document name is encoded in the menu name with "_dot_" standing for a
                    // period. For example, "Manual_Guide_dot_pdf" becomes "Guide.pdf" before it is
                    // passed to DownloadSystemFile.
                    string DocPath = ExtensionString.ReplaceEx(ExtensionString.RemoveLeft(Name, "Manual_"), "_dot_", ".", false);
                    // DownloadSystemFile resolves the document name to a local path string, using
                    // the multi-language flag and machine key from PROJECTDEFINE. Only that
                    // returned path is checked and opened.
                    string valueStr = PROJECTDEFINE.DownloadSystemFile(DocPath, PROJECTDEFINE.useMultiLang, PROJECTDEFINE.MachineKey, false, true);
                    // The resolved path is opened with the system document handler only if the
                    // file actually exists there.
                    if (iasm.File.FileExist(valueStr, true))
                    {
                        iasm.Process.RunDocument(valueStr, true);
                    }
                    else
                    {
                        // A missing manual is reported only in the demo build. In other builds the
                        // click ends silently.
                        if (PROJECTDEFINE.isClientDemoVersion)
                            MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1105", "데모버전이며, 메뉴얼 파일이 아직 존재하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                }
                // Reached whether or not the manual opened. The refresh and return keep the name
                // away from ObjectAdd and the main chain.
                MenuCanExec();
                return;
            }

            // ObjectAdd is tried before any menu identifier. When it returns true the empty block
            // ends the chain and only the final MenuCanExec runs, so any name ObjectAdd accepts
            // hides a later branch with the same value.
            if (ObjectAdd(Name))
            {
            }
            else if (Name == RB2_0)
            {
                // New project from scratch: both search result lists (1 and 2) are cleared first,
                // then every open project is closed through CloseAllProjectNewCreate before
                // NewProject builds the replacement.
                main.ClearSearchResult(1);
                main.ClearSearchResult(2);
                CloseAllProjectNewCreate();
                ProjectData NewData = NewProject();
                EnableEditMenu();
                // After the edit menus are enabled, the RB15_7 item (whose branch below zooms to
                // the selected-object rectangle) is switched off again for the fresh project.
                SetMenuEnable(RB15_7, false, MenuEnableExtension);
                // NewProject can return null, for example when creation is cancelled. In that case
                // no output line is written and no screen is switched to.
                if (NewData != null)
                {
                    OutputMessage(iasm.Module.GetAppResource("__SYS_1106", "새프로젝트"), NewData.CommonSetting.Information.ProjectName);
                    ScreenDirectChange(NewData);
                }
            }
            else if (Name == RB1_2)
            {
                // NewOpenProject returns null when no project was opened, and the output message
                // is written only for a real result.
                ProjectData value = NewOpenProject();
                if (value != null)
                    OutputMessage(iasm.Module.GetAppResource("__SYS_0226", "열기"), value.CommonSetting.Information.ProjectName);
            }
            else if (Name == RB1_3)
            {
                // Close-active-project command. The prompt puts the start project's name in front
                // of the localized question, and only a Yes answer closes it and clears both
                // search result lists.
                if (MessageBoxEx.Show(StartProjectData.CommonSetting.Information.ProjectName + " " + iasm.Module.GetAppResource("__SYS_1107", "활성화 프로젝트를 닫겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    if (StartProjectData != null) CloseProject(StartProjectData, false, false);
                    main.ClearSearchResult(1);
                    main.ClearSearchResult(2);
                }
            }
            else if (Name == RB1_4)
            {
                // Save-all runs only when at least one project is loaded. With zero projects
                // nothing is logged or shown.
                if (ALLPROJECT.Count > 0)
                {
                    OutputMessage(iasm.Module.GetAppResource("__SYS_1108", "전체 프로젝트가 저장"), "");
                    // Walks ALLPROJECT by index and casts each entry to ProjectData. Null entries
                    // are skipped. The closing information box is shown after the loop whatever
                    // each SaveProject did.
                    for (int i = 0; i < ALLPROJECT.Count; i++)
                    {
                        ProjectData data = (ProjectData)ALLPROJECT[i];
                        if (data == null) continue;
                        SaveProject(data, false, false);
                    }

                    MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1109", "전체 프로젝트가 저장 되었습니다."), MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
            else if (Name == RB1_5)
            {
                if (StartProjectData != null)
                {
                    // The current name is captured before SaveAsProject because the save-as can
                    // give the project a new name. The loop below then needs both the old and the
                    // new name to fix the open tab titles.
                    string strCurProjectName = StartProjectData.CommonSetting.Information.ProjectName;
                    SaveAsProject(StartProjectData, true, false, true);

                    //도킹 타이틀 변경
                    for (int i = 0; i < MainArea.Items.Count; i++)
                    {
                        // Only DocumentPanel items are renamed; other MainArea items give null
                        // from the "as" cast and are left alone. For a caption "Line1 - Main", an
                        // old name "Line1" and a new name "Line2", ReplaceEx gives "Line2 - Main".
                        DocumentPanel panel = MainArea.Items[i] as DocumentPanel;
                        if (panel != null) 
                            panel.Caption = panel.Caption.ToString().ReplaceEx(strCurProjectName, StartProjectData.CommonSetting.Information.ProjectName);
                    }
                }
            }
            else if (Name == RB1_6)
            {
                // Adds a further new project alongside those already open. CheckDataState is then
                // run for StartProjectData, not for the new project.
                ProjectData value = NewProject();
                if (value != null)
                {
                    CheckDataState(StartProjectData, LibrarySolution.ObjectList.PROJECT);
                    OutputMessage(iasm.Module.GetAppResource("__SYS_1110", "신규 프로젝트 추가"), value.CommonSetting.Information.ProjectName);
                }
            }
            else if (Name == RB1_7)
            {
                // An opened existing project becomes the start project before its data state is
                // checked and the output line is written. Both steps are skipped when OpenProject
                // returns null.
                ProjectData value = OpenProject();
                if (value != null)
                {
                    SetStartProject(value, false);
                    CheckDataState(StartProjectData, LibrarySolution.ObjectList.PROJECT);
                    OutputMessage(iasm.Module.GetAppResource("__SYS_1111", "기존 프로젝트 추가"), value.CommonSetting.Information.ProjectName);
                }
            }
            else if (Name == RB1_8)
            {
                // Pulls a project back from the device backup. On success it is made the start
                // project the same way as an opened file.
                ProjectData value = ProjectBackUpUpload(true);
                if (value != null)
                {
                    SetStartProject(value, false);
                    CheckDataState(StartProjectData, LibrarySolution.ObjectList.PROJECT);
                    OutputMessage(iasm.Module.GetAppResource("__SYS_1112", "본체에서 프로젝트 추가"), value.CommonSetting.Information.ProjectName);
                }
            }
            else if (Name == RB1_9)
            {
                // Close-all asks first. On Yes it logs, closes every project and clears both
                // search result lists, in that order.
                if (MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1113", "전체 프로젝트를 닫겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    OutputMessage(iasm.Module.GetAppResource("__SYS_1114", "전체 프로젝트가 닫기"), "");
                    CloseAllProject();
                    main.ClearSearchResult(1);
                    main.ClearSearchResult(2);
                }
            }
            else if (Name == RB18_1)
            {
                // Project information is shown for the start project, and only when one exists.
                if (StartProjectData != null)
                    InforProject(StartProjectData);
            }
            else if (Name == RB2_1 || Name == RB2_1_1)
            {
                // Paired identifiers follow one rule throughout this chain: the plain name (RB2_1)
                // acts on StartProjectData, and the "_1" variant (RB2_1_1) acts on
                // LastProjectData. Each target is null-checked before use. RB2_2, RB2_6, RB2_7,
                // RB2_8, RB19_5 and RB21_5 follow the same split.
                if (Name == RB2_1)
                {
                    if (StartProjectData != null) SaveProject(StartProjectData, true, false);
                }
                else
                {
                    if (LastProjectData != null) SaveProject(LastProjectData, true, false);
                }
            }
            else if (Name == RB2_2 || Name == RB2_2_1)
            {
                if (Name == RB2_2)
                {
                    // Same save-as and caption rename as the RB1_5 branch, here for the start
                    // project.
                    if (StartProjectData != null)
                    {
                        string strCurProjectName = StartProjectData.CommonSetting.Information.ProjectName;
                        SaveAsProject(StartProjectData, true, false, true);

                        //도킹 타이틀 변경
                        for (int i = 0; i < MainArea.Items.Count; i++)
                        {
                            DocumentPanel panel = MainArea.Items[i] as DocumentPanel;
                            if (panel != null)
                                panel.Caption = panel.Caption.ToString().ReplaceEx(strCurProjectName, StartProjectData.CommonSetting.Information.ProjectName);
                        }
                    }
                }
                else
                {
                    // Save-as for the last-selected project. The old name is captured first so the
                    // tab captions can be rewritten with LastProjectData's new name.
                    if (LastProjectData != null)
                    {
                        string strCurProjectName = LastProjectData.CommonSetting.Information.ProjectName;
                        SaveAsProject(LastProjectData, true, false, true);

                        //도킹 타이틀 변경
                        for (int i = 0; i < MainArea.Items.Count; i++)
                        {
                            DocumentPanel panel = MainArea.Items[i] as DocumentPanel;
                            if (panel != null)
                                panel.Caption = panel.Caption.ToString().ReplaceEx(strCurProjectName, LastProjectData.CommonSetting.Information.ProjectName);
                        }
                    }
                }

            }
            else if (Name == RB2_3)
            {
                // Sends the last-selected project straight to the device after logging its name.
                // Nothing happens when no project is selected.
                if (LastProjectData != null)
                {
                    OutputMessage(iasm.Module.GetAppResource("__SYS_1115", "본체로 바로 다운로드"), LastProjectData.CommonSetting.Information.ProjectName);
                    ProjectDownload(LastProjectData);
                }
            }
            else if (Name == RB2_4)
            {
                // Makes the last-selected project the start project; the true argument differs
                // from the false used after opening or uploading.
                if (LastProjectData != null) SetStartProject(LastProjectData, true);
            }
            else if (Name == RB2_5)
            {
                // Shows project information for the last-selected project instead of the start
                // project.
                if (LastProjectData != null)
                    InforProject(LastProjectData);
            }
            else if (Name == RB2_6 || Name == RB2_6_1)
            {
                if (Name == RB2_6)
                {
                    if (StartProjectData != null)
                    {
                        // PrintProject takes no project argument. The two halves differ only in
                        // which project gates the call and whose name is written to the output.
                        PrintProject();
                        OutputMessage(iasm.Module.GetAppResource("__SYS_1116", "프로젝트 내보내기"), StartProjectData.CommonSetting.Information.ProjectName);
                    }
                }
                else
                {
                    if (LastProjectData != null)
                    {
                        PrintProject();
                        OutputMessage(iasm.Module.GetAppResource("__SYS_1116", "프로젝트 내보내기"), LastProjectData.CommonSetting.Information.ProjectName);
                    }
                }


            }
            else if (Name == RB2_7 || Name == RB2_7_1)
            {
                if (Name == RB2_7)
                {
                    // Saves through SaveProjectProcess with the Install save type. The "_1"
                    // variant does the same for LastProjectData.
                    if (StartProjectData != null) SaveProjectProcess(StartProjectData, true, false, true, ProjectSaveType.Install, false);
                }
                else
                {
                    if (LastProjectData != null) SaveProjectProcess(LastProjectData, true, false, true, ProjectSaveType.Install, false);
                }
            }
            else if (Name == RB2_8 || Name == RB2_8_1)
            {
                if (Name == RB2_8)
                {
                    if (StartProjectData != null)
                    {
                        // Closing asks for confirmation only when a target project exists. A No
                        // answer leaves the project open.
                        if (MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_3023", "프로젝트를 닫으시겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == System.Windows.Forms.DialogResult.Yes)
                            CloseProject(StartProjectData, false, false);
                    }
                }
                else
                {
                    if (LastProjectData != null)
                    {
                        if (MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_3023", "프로젝트를 닫으시겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == System.Windows.Forms.DialogResult.Yes)
                            CloseProject(LastProjectData, false, false);
                    }
                }
                // These clean-up steps run after either half, even when no project existed or the
                // user answered No. Both search result lists are emptied and the address search
                // view is reset with null.
                main.ClearSearchResult(1);
                main.ClearSearchResult(2);
                adressSearchView.InitAdressSearchView(null);
            }
            else if (Name == RB3_1)
            {
                // Screen-group commands act on the last-selected project plus LastScreenType, the
                // screen category last chosen. Each is skipped when no project is selected.
                if (LastProjectData != null) NewScreen(LastProjectData, LastScreenType);
            }
            else if (Name == RB3_2)
            {
                if (LastProjectData != null) LoadScreenFile(LastProjectData);
            }
            else if (Name == RB3_3)
            {
                if (LastProjectData != null) OpenScreen(LastProjectData);
            }
            else if (Name == RB3_4)
            {
                if (LastProjectData != null) PasteScreen(LastProjectData, LastScreenType);
            }
            else if (Name == RB3_5)
            {
                if (LastProjectData != null) ShowAllScreen(LastProjectData, LastScreenType);
            }
            else if (Name == RB3_6)
            {
                if (LastProjectData != null) CloseAllScreen(LastProjectData, LastScreenType);
            }
            else if (Name == RB4_6)
            {
                // Both whole-screen display commands call ScreenTotalDisplay; RB4_6 passes false
                // and RB4_5 passes true as the third argument.
                if (LastProjectData != null) ScreenTotalDisplay(LastProjectData, LastScreenType, false);
            }
            else if (Name == RB4_5)
            {
                if (LastProjectData != null) ScreenTotalDisplay(LastProjectData, LastScreenType, true);
            }
            else if (Name == RB4_1)
            {
                // Opening is queued with BeginInvokeEx instead of run now. The lambda reads the
                // LastProjectData and LastScreenData fields when it runs, not when the click
                // happened, so a selection change in between changes what opens.
                this.BeginInvokeEx(() => { OpenDocument_Screen(LastProjectData, LastScreenData); });
            }
            else if (Name == RB4_2)
            {
                // From here to RB4_24 the single-screen commands pass LastProjectData and
                // LastScreenData directly, with no null check in this method.
                ScreenActive(LastProjectData, LastScreenData);
            }
            else if (Name == RB4_7)
            {
                this.BeginInvokeEx(() => { CloseDocument_Screen(LastProjectData, LastScreenData); });
            }
            else if (Name == RB4_8)
            {
                SaveScreenFile(LastProjectData, LastScreenData, true);
            }
            else if (Name == RB4_9)
            {
                SaveAsScreen(LastProjectData, LastScreenData);
            }
            else if (Name == RB4_10)
            {
                CopyScreen(LastProjectData, LastScreenData);
                // The copy confirmation is shown right after CopyScreen returns. Nothing in this
                // branch checks whether the copy succeeded.
                MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0819", "화면이 복사 되었습니다."), MessageBoxButton.OK, MessageBoxImage.Information);
            }
            else if (Name == RB4_11)
            {
                RemoveScreenTree(LastProjectData, LastScreenData, true);
            }
            else if (Name == RB4_12)
            {
                CutScreen(LastProjectData, LastScreenData);
            }
            else if (Name == RB4_13)
            {
                ScreenSetting(LastProjectData, LastScreenData);
            }
            else if (Name == RB4_14)
            {
            }
            else if (Name == RB4_15)
            {
                SetStartScreen(LastProjectData, LastScreenData, true);
            }
            else if (Name == RB4_16)
            {
                MessageBoxEx.Show(NotDevelop);
            }
            else if (Name == RB4_17)
            {
                SetOverelabScreen(LastProjectData, LastScreenData);
            }
            else if (Name == RB4_18)
            {
                SetMasterOverlabScreen(LastProjectData, LastScreenData);
            }
            else if (Name == RB4_19)
            {
                SetMasterOverlabScreen(LastProjectData, LastScreenData, false);
            }
            else if (Name == RB4_20)
            {
                // Print when the screen already has its drawing item base: the MainDraw is fetched
                // and printed immediately.
                if (LastScreenData != null)
                {
                    if (HaveScreenItemBase(LastScreenData))
                    {
                        MainDraw temp = GetMainDraw(LastScreenData);
                        temp.Print();
                    }
                    else
                    {
                        // Otherwise the screen document is opened first and the fetch-and-print
                        // step is queued with BeginInvokeEx, so GetMainDraw runs only after the
                        // dispatcher has handled the work queued so far.
                        OpenDocument_Screen(LastProjectData, LastScreenData);
                        this.BeginInvokeEx(() => 
                        {
                            MainDraw temp = GetMainDraw(LastScreenData);
                            temp.Print();
                        });
                    }
                }
            }
            else if (Name == RB4_21)
            {
                // Print settings use the same open-then-defer rule as printing: act now if the
                // drawing exists, otherwise open the screen and queue the call.
                if (LastScreenData != null)
                {
                    if (HaveScreenItemBase(LastScreenData))
                    {
                        MainDraw temp = GetMainDraw(LastScreenData);
                        temp.PrintSetting();
                    }
                    else
                    {
                        OpenDocument_Screen(LastProjectData, LastScreenData);
                        this.BeginInvokeEx(() =>
                        {
                            MainDraw temp = GetMainDraw(LastScreenData);
                            temp.PrintSetting();
                        });
                    }
                }
            }
            else if (Name == RB4_22)
            {
                // Printer device settings follow the same immediate-or-deferred path through
                // GetMainDraw.
                if (LastScreenData != null)
                {
                    if (HaveScreenItemBase(LastScreenData))
                    {
                        MainDraw temp = GetMainDraw(LastScreenData);
                        temp.PrintDeviceSetting();
                    }
                    else
                    {
                        OpenDocument_Screen(LastProjectData, LastScreenData);
                        this.BeginInvokeEx(() =>
                        {
                            MainDraw temp = GetMainDraw(LastScreenData);
                            temp.PrintDeviceSetting();
                        });
                    }
                }
            }
            else if (Name == RB4_25)
            {
                // Screen capture also needs the drawing. When it is not yet created, the screen is
                // opened and the capture is queued on the dispatcher.
                if (LastScreenData != null)
                {
                    if (HaveScreenItemBase(LastScreenData))
                    {
                        ScreenCapture(LastScreenData);
                    }
                    else
                    {
                        OpenDocument_Screen(LastProjectData, LastScreenData);
                        this.BeginInvokeEx(() =>
                        {
                            ScreenCapture(LastScreenData);
                        });
                    }
                }
            }
            else if (Name == RB4_4)
            {
                // RB4_4 and RB4_3 both call ScreenDisplay on the last screen; RB4_3 adds a true
                // argument.
                ScreenDisplay(LastScreenData);
            }
            else if (Name == RB4_3)
            {
                ScreenDisplay(LastScreenData, true);
            }
            else if (Name == RB4_23)
            {
                if (LastScreenData != null)
                {
                    // Inline rename: the tree node is stored on the data object under the tag
                    // "treeitem", and NameMode(true) switches that node into name editing.
                    // Scripts, recipes, bitmap tables, resource tables and alarm lists use the
                    // same pattern.
                    TreeViewWithIcons item = (TreeViewWithIcons)LastScreenData.GetTag("treeitem");
                    item.NameMode(true);
                }
            }
            else if (Name == RB4_24)
            {
                SaveKeyScreenFile(LastProjectData, LastScreenData, true);
            }
            else if (Name == "FigureSelect")
            {
                // "FigureSelect" and RB5_1 both end any pending shape insertion on the active
                // drawing panel by calling InsertCancel(true).
                if (LastDrawPanel != null) LastDrawPanel.InsertCancel(true);
            }
            else if (Name == RB5_1)
            {
                if (LastDrawPanel != null) LastDrawPanel.InsertCancel(true);
            }
            else if (Name == RB5_2)
            {
                // Every command from here down to the zoom group that touches shapes is skipped
                // when no drawing panel is active (LastDrawPanel is null).
                if (LastDrawPanel != null) LastDrawPanel.SelectAll();
            }
            else if (Name == RB7_1)
            {
                Undo();
            }
            else if (Name == RB7_2)
            {
                Redo();
            }
            else if (Name == RB7_3)
            {
                if (LastDrawPanel != null) LastDrawPanel.itemSelectDelete();
            }
            else if (Name == RB7_4)
            {
                if (LastDrawPanel != null) LastDrawPanel.itemAllRemove();
            }
            else if (Name == RB7_5)
            {
                if (LastDrawPanel != null)
                {
                    // The drawing panel carries its owning project and screen as tags. The cut
                    // only proceeds when both tags are present with the expected types.
                    ProjectData project = LastDrawPanel.GetTag("project") as ProjectData;
                    ScreenData screen = LastDrawPanel.GetTag("screen") as ScreenData;
                    if (project != null && screen != null)
                    {
                        Edit_Cut(LastProjectData, LastDrawPanel, screen);
                        //붙여넣기or잘라내기 명령을 했다
                        SetMenuEnable(RB8_5, true, MenuEnableExtension);
                    }
                }
            }
            else if (Name == RB8_1)
            {
                if (LastDrawPanel != null)
                {
                    ProjectData project = LastDrawPanel.GetTag("project") as ProjectData;
                    ScreenData screen = LastDrawPanel.GetTag("screen") as ScreenData;
                    if (project != null && screen != null)
                    {
                        // Copy passes the panel's current selection explicitly. The paste entry is
                        // then enabled for the same reason as after a cut.
                        Edit_Copy(project, LastDrawPanel, screen, LastDrawPanel.SelectedItem);

                        //붙여넣기or잘라내기 명령을 했다
                        SetMenuEnable(RB8_5, true, MenuEnableExtension);
                    }
                }
            }
            else if (Name == RB8_2)
            {
                if (LastDrawPanel != null)
                {
                    ProjectData project = LastDrawPanel.GetTag("project") as ProjectData;
                    ScreenData screen = LastDrawPanel.GetTag("screen") as ScreenData;
                    if (project != null && screen != null)
                    {
                        // The multi-group copy dialog is shown only when at least one shape is
                        // selected. With an empty selection the command does nothing.
                        if (LastDrawPanel.SelectedItem.Count > 0)
                        {
                            FrmMultiGroupCopy temp = new FrmMultiGroupCopy();
                            temp.Load(project, screen, LastDrawPanel, LastDrawPanel.SelectedItem);
                            Nullable<bool> result = temp.ShowDialog();
                            // ShowDialog returns a nullable bool. Only an explicit true (OK)
                            // triggers RefreshScreentemp, which writes the changed screen back to
                            // its temporary copy. False or null leaves it unchanged.
                            if (result == true)
                            {
                                //화면이 변경되었으니 템프에 적용
                                RefreshScreentemp(screen);
                            }
                        }
                    }
                }
            }
            else if (Name == RB8_6)
            {
                if (LastDrawPanel != null)
                {
                    ProjectData project = LastDrawPanel.GetTag("project") as ProjectData;
                    ScreenData screen = LastDrawPanel.GetTag("screen") as ScreenData;
                    if (project != null && screen != null)
                    {
                        if (LastDrawPanel.SelectedItem.Count > 0)
                        {
                            // Multi-text editing uses the same selection requirement and the same
                            // OK-only refresh as the multi-group copy above.
                            FrmMultiText temp = new FrmMultiText();
                            temp.Load(project, screen, LastDrawPanel, LastDrawPanel.SelectedItem);
                            Nullable<bool> result = temp.ShowDialog();
                            if (result == true)
                            {
                                //화면이 변경되었으니 템프에 적용
                                RefreshScreentemp(screen);
                            }

                        }
                    }
                }
            }
            else if (Name == RB8_3)
            {
                if (LastDrawPanel != null)
                {
                    ProjectData project = LastDrawPanel.GetTag("project") as ProjectData;
                    if (project != null)
                    {
                        // Shape copy takes only the first selected shape, whatever the size of the
                        // selection.
                        if (LastDrawPanel.SelectedItem.Count > 0) CopyShape(project, LastDrawPanel.SelectedItem[0]);
                    }
                }
            }
            else if (Name == RB8_4)
            {
                if (LastDrawPanel != null)
                {
                    ProjectData project = LastDrawPanel.GetTag("project") as ProjectData;
                    ScreenData screen = LastDrawPanel.GetTag("screen") as ScreenData;
                    if (project != null)
                    {
                        if (LastDrawPanel.SelectedItem.Count > 0)
                        {
                            // Shape paste applies to the first selected shape. The screen's
                            // temporary copy is refreshed only when PasteShape reports a change by
                            // returning true.
                            if (PasteShape(project, LastDrawPanel.SelectedItem[0], LastDrawPanel)) RefreshScreentemp(screen);
                        }
                    }
                }
            }
            else if (Name == RB8_5)
            {
                if (LastDrawPanel != null)
                {
                    ProjectData project = LastDrawPanel.GetTag("project") as ProjectData;
                    ScreenData screen = LastDrawPanel.GetTag("screen") as ScreenData;
                    if (project != null && screen != null)
                    {
                        // Paste targets the active panel's project and screen, with the panel's
                        // "DrawKey" tag converted to an integer and the items currently held by
                        // ClipBoardItemGet.
                        Edit_Paste(project, LastDrawPanel, screen, ExtensionObject.ToInteger(LastDrawPanel.GetTag("DrawKey")), ClipBoardItemGet());
                    }
                }
            }
            else if (Name == RB9_1)
            {
                // Grouping passes the last screen along with the panel; ungrouping needs only the
                // panel.
                if (LastDrawPanel != null) ExcuteGroup(LastDrawPanel, LastScreenData);
            }
            else if (Name == RB9_2)
            {
                if (LastDrawPanel != null) ExcuteUnGroup(LastDrawPanel);
            }
            else if (Name == "EditorRotate")
            {
                if (LastDrawPanel != null)
                {
                    // The rotation dialog opens preloaded with the largest angle in the selection.
                    // The typed angle is applied only when the dialog returns true.
                    FrmRotation temp = new FrmRotation();
                    temp.Load(LastDrawPanel.SelectedMaxAngle());
                    Nullable<bool> result = temp.ShowDialog();
                    if (result == true)
                        LastDrawPanel.itemAngleValue(temp.AngleData);
                }
            }
            else if (Name == RB10_1)
            {
                // The four rotation commands each map to one MainDraw call: 90 degrees left, 90
                // degrees right, horizontal flip and vertical flip.
                if (LastDrawPanel != null) LastDrawPanel.itemAngleLeft90();
            }
            else if (Name == RB10_2)
            {
                if (LastDrawPanel != null) LastDrawPanel.itemAngleRight90();
            }
            else if (Name == RB10_3)
            {
                if (LastDrawPanel != null) LastDrawPanel.itemAngleHorizontal();
            }
            else if (Name == RB10_4)
            {
                if (LastDrawPanel != null) LastDrawPanel.itemAngleVertical();
            }
            else if (Name == RB11_1)
            {
                // Alignment branches are not in numeric order (RB11_1, RB11_3, RB11_8, RB11_7
                // ...). Order does not matter here because each compares for equality with one
                // identifier and calls one MainDraw alignment method.
                if (LastDrawPanel != null) LastDrawPanel.AlignmentLEFT();
            }
            else if (Name == RB11_3)
            {
                if (LastDrawPanel != null) LastDrawPanel.AlignmentRIGHT();
            }
            else if (Name == RB11_8)
            {
                if (LastDrawPanel != null) LastDrawPanel.AlignmentTOP();
            }
            else if (Name == RB11_7)
            {
                if (LastDrawPanel != null) LastDrawPanel.AlignmentBottom();
            }
            else if (Name == RB11_2)
            {
                if (LastDrawPanel != null) LastDrawPanel.AlignmentLeftRightCenter();
            }
            else if (Name == RB11_6)
            {
                if (LastDrawPanel != null) LastDrawPanel.AlignmentTopBottomCenter();
            }
            else if (Name == RB11_4)
            {
                if (LastDrawPanel != null) LastDrawPanel.AlignmentPannelWidthCenter();
            }
            else if (Name == RB11_5)
            {
                if (LastDrawPanel != null) LastDrawPanel.AlignmentPannelHeightCenter();
            }
            else if (Name == RB11_10)
            {
                // The two distribute commands spread the selection evenly, vertically and
                // horizontally, while the size commands below match heights or widths to the
                // smallest or largest shape.
                if (LastDrawPanel != null) LastDrawPanel.AlignmentDistributeVertical();
            }
            else if (Name == RB11_11)
            {
                if (LastDrawPanel != null) LastDrawPanel.AlignmentDistributeHorizontal();
            }
            else if (Name == RB11_12)
            {
                if (LastDrawPanel != null) LastDrawPanel.AlignmentSmallSizeSameHeight();
            }
            else if (Name == RB11_13)
            {
                if (LastDrawPanel != null) LastDrawPanel.AlignmentLargeSizeSameHeight();
            }
            else if (Name == RB11_14)
            {
                if (LastDrawPanel != null) LastDrawPanel.AlignmentSmallSizeSameWidth();
            }
            else if (Name == RB11_15)
            {
                if (LastDrawPanel != null) LastDrawPanel.AlignmentLargeSizeSameWidth();
            }
            else if (Name == RB11_16)
            {
                if (LastDrawPanel != null)
                {
                    // Fixed-interval distribution reads its gap from the biDistributeInterval
                    // ribbon editor. An edit value of 10 is converted to 10.0 and passed to
                    // DistributeIntervalVerti.
                    BarEditItem editor = biDistributeInterval;
                    double editorValue = ExtensionObject.ToDouble(editor.EditValue);
                    LastDrawPanel.DistributeIntervalVerti(editorValue);
                }
            }
            else if (Name == RB11_17)
            {
                if (LastDrawPanel != null)
                {
                    // Same ribbon value, used as the horizontal gap for DistributeIntervalHori.
                    BarEditItem editor = biDistributeInterval;
                    double editorValue = ExtensionObject.ToDouble(editor.EditValue);
                    LastDrawPanel.DistributeIntervalHori(editorValue);
                }
            }
            else if (Name == RB12_1)
            {
                // The four z-order commands move the selection forward, backward, and then
                // (FirstForward and FirstBackward) with the other variant of each direction.
                if (LastDrawPanel != null) LastDrawPanel.Forward();
            }
            else if (Name == RB12_4)
            {
                if (LastDrawPanel != null) LastDrawPanel.Backward();
            }
            else if (Name == RB12_2)
            {
                if (LastDrawPanel != null) LastDrawPanel.FirstForward();
            }
            else if (Name == RB12_3)
            {
                if (LastDrawPanel != null) LastDrawPanel.FirstBackward();
            }
            else if (Name == RB14_2)
            {
                // Redraws the last screen through ScreenReFreshOnlyRefresh, and only when a screen
                // is selected.
                if (LastScreenData != null) ScreenReFreshOnlyRefresh(LastScreenData);
            }
            else if (Name == RB13_2) //기본화면 설정
            {
                if (LastDrawPanel != null && LastDrawPanel.SelectedItem.Count > 0)
                {
                    // The "unset default" item RB13_3 is enabled before the first selected shape's
                    // object data is marked as the default key.
                    SetMenuEnable(RB13_3, true, MenuEnableExtension);
                    EditorDefaultKey(LastDrawPanel.SelectedItem[0].ObjectData);
                }
            }
            else if (Name == RB13_3) //기본화면 설정 해제
            {
                // Clearing the default key also acts only on the first selected shape.
                if (LastDrawPanel != null && LastDrawPanel.SelectedItem.Count > 0)
                    EditorDefaultUnKey(LastDrawPanel.SelectedItem[0].ObjectData);
            }
            else if (Name == RB13_4)    //기능키
            {
                if (LastDrawPanel != null && LastDrawPanel.SelectedItem.Count > 0)
                {
                    ShapeEx item = LastDrawPanel.SelectedItem[0];
                    // The first selected shape is updated in place (ItemUpdate). The follow-up
                    // steps run only when that update reports success.
                    if (DrawItemUpdateOrNewADD(LastDrawPanel, LastDrawPanel.Screen, item, 0, DrawItemFuncType.ItemUpdate))
                    {
                        ProjectData project = LastProjectData;
                        MainDraw dsgn = LastDrawPanel;
                        List<ShapeEx> filterItem = new List<ShapeEx> { item };
                        //필터된 오브젝트의 리스트를 가지고 자동조절타입에 의한 오브젝트 변경 요청
                        FixedObejctAutoSize.SizeChangeObjectCheck(project, dsgn, filterItem);

                        //화면의 오브젝트가 변경되었으니, 템프에 적용해 놔야 한다
                        RefreshScreentemp(LastDrawPanel.Screen);
                        // The undo entry is recorded last, from the panel's "BeforeData" and
                        // "UpdateData" tags, after the screen's temporary copy has been brought up
                        // to date.
                        LastDrawPanel.UndoListUpdate((GraphicsCommStruct)LastDrawPanel.GetTag("BeforeData"), (GraphicsCommStruct)LastDrawPanel.GetTag("UpdateData"));
                    }
                }
            }
            else if (Name == RB14_1)    //화면 WPF 실행
            {
                if (LastScreenData != null)
                {
                    // At most one preview window is open at a time. FrmScreenPreView stays set
                    // while the preview is shown, and further clicks are ignored until it closes.
                    if (FrmScreenPreView == null)
                    {
                        FrmScreenPreView = new FrmScreenPreview();
                        if (HaveScreenItemBase(LastScreenData))
                        {
                            FrmScreenPreView.Load(LastScreenData);
                            FrmScreenPreView.Show();
                            // Closing the preview clears the field, which allows the next click to
                            // create a new preview.
                            FrmScreenPreView.Closed += (object senders, EventArgs e) => {
                                FrmScreenPreView = null;
                            };
                        }
                    }
                }
            }
            else if (Name == RB17_1)    //옵션 메뉴
            {
                // The view-options dialog is owned by the main window and loaded with the current
                // global object configuration.
                FrmViewOption temp = new FrmViewOption();
                temp.Owner = this;
                temp.Load(PROJECTDEFINE.ObjectCONFIG);
                Nullable<bool> result = temp.ShowDialog();
                if (result == true)
                {
                    //view를 수정하기 위해 받은 옵션 전역적으로 등록하기
                    PROJECTDEFINE.ObjectCONFIG = temp.Option;
                    ProjectWindowsTitle(StartProjectData);
                    //모든 메인 드로우의 뷰 옵션 변경하기
                    foreach (ProjectData project in ALLPROJECT)
                    {
                        // Every screen of every loaded project is visited. Screens without an open
                        // dock object are skipped.
                        foreach (ScreenData screen in project.AllScreens)
                        {
                            object screenObject = DockMain_GetScreenData(project, screen);
                            if (screenObject == null) continue;
                            // Both type checks use exact GetType equality, so a subclass of
                            // DocumentPanel or of MainDraw would not get the new view option.
                            if (screenObject.GetType() == typeof(DocumentPanel))
                            {
                                DocumentPanel screenpanel = screenObject as DocumentPanel;
                                if (screenpanel != null)
                                {
                                    object screenContect = screenpanel.Content;
                                    if (screenContect == null) continue;
                                    if (screenContect.GetType() == typeof(MainDraw))
                                    {
                                        MainDraw screenData = (MainDraw)screenContect;
                                        if (screenData != null) screenData.SETViewOption(PROJECTDEFINE.ObjectCONFIG.VIewOption);
                                    }
                                }
                            }
                        }
                    }

                    // The margin-view menu check mark is brought in line with the newly saved
                    // option.
                    SetMenuChecked(RB17_2, PROJECTDEFINE.ObjectCONFIG.VIewOption.isMarginView);
                }
            }
            else if (Name == RB14_3)
            {
                if (LastScreenData != null)
                {
                    // Previous-screen navigation looks within the screens of the same type as the
                    // current one. At index 0 the decrement gives -1 and nothing happens. At index
                    // 2 the screen at index 1 opens.
                    List<ScreenData> firstScreenData = ScreenFunc.ScreenTypeGetData(LastProjectData, LastScreenData.Type);
                    int findResult = firstScreenData.IndexOf(LastScreenData);
                    findResult -= 1;
                    if (findResult != -1)
                    {
                        ScreenData secondScreenDaata = firstScreenData[findResult];
                        // The current document is closed before its neighbour opens, so the two
                        // screens are not shown together.
                        CloseDocument_Screen(LastProjectData, LastScreenData);
                        OpenDocument_Screen(LastProjectData, secondScreenDaata);
                    }
                }
            }
            else if (Name == RB14_4)
            {
                if (LastScreenData != null)
                {
                    // Next-screen navigation. With 3 screens and the current one at index 2, the
                    // new index 3 is not below the count and nothing happens. If the current
                    // screen is not in the list, IndexOf gives -1, the sum is 0, and the first
                    // screen of that type opens.
                    List<ScreenData> firstScreenData = ScreenFunc.ScreenTypeGetData(LastProjectData, LastScreenData.Type);
                    int findResult = firstScreenData.IndexOf(LastScreenData);
                    findResult += 1;
                    if (findResult < firstScreenData.Count)
                    {
                        if (findResult != -1)
                        {
                            ScreenData secondScreenDaata = firstScreenData[findResult];
                            CloseDocument_Screen(LastProjectData, LastScreenData);
                            OpenDocument_Screen(LastProjectData, secondScreenDaata);
                        }
                    }
                }
            }
            else if (Name == RB15_1)
            {
                // Zoom commands each map to one MainDraw zoom method: in, out, fit to the screen,
                // fit to width, fit to height, 100 percent, and the selected-object rectangle.
                if (LastDrawPanel != null) LastDrawPanel.ZoomIn();
            }
            else if (Name == RB15_2)
            {
                if (LastDrawPanel != null) LastDrawPanel.ZoomOut();
            }
            else if (Name == RB15_4)
            {
                if (LastDrawPanel != null) LastDrawPanel.ZoomScreenSize();
            }
            else if (Name == RB15_5)
            {
                if (LastDrawPanel != null) LastDrawPanel.ZoomScreenSizeWidth();
            }
            else if (Name == RB15_6)
            {
                if (LastDrawPanel != null) LastDrawPanel.ZoomScreenSizeHeight();
            }
            else if (Name == RB15_8)
            {
                if (LastDrawPanel != null) LastDrawPanel.ZoomOneHundrePercent();
            }
            else if (Name == RB15_7)
            {
                if (LastDrawPanel != null) LastDrawPanel.ZoomObjectSelectRect();
            }
            else if (Name == RB38_1)
            {
                // Logging commands open or close the logging document, or export and load logging
                // data, for the last-selected project.
                if (LastProjectData != null) OpenDocument_Logging(LastProjectData);
            }
            else if (Name == RB38_2)
            {
                if (LastProjectData != null) CloseDocument_Logging(LastProjectData);
            }
            else if (Name == RB38_3)
            {
                if (LastProjectData != null) LoggingExport(LastProjectData);
            }
            else if (Name == RB38_4)
            {
                if (LastProjectData != null) LoggingLoad(LastProjectData);
            }
            else if (Name == RB41_1)
            {
                // System logging has open and close only. Note that the close command is RB42_2,
                // not a member of the RB41 group.
                if (LastProjectData != null) OpenDocument_SystemLogging(LastProjectData);
            }
            else if (Name == RB42_2)
            {
                if (LastProjectData != null) CloseDocument_SystemLogging(LastProjectData);
            }
            else if (Name == RB39_1)
            {
                // Script commands pass LastProjectData and LastScriptData straight to their
                // handlers. Only export-all, validation, rename and single export check for a
                // selected script here.
                ScriptLoad(LastProjectData);
            }
            else if (Name == RB39_2)
            {
                if (LastScriptData != null) ScriptExportAll(LastProjectData);
            }
            else if (Name == RB39_3)
            {
                NewScriptTable(LastProjectData);
            }
            else if (Name == RB39_4)
            {
                PasteScript(LastProjectData);
            }
            else if (Name == RB39_5)
            {
                if (LastProjectData != null)
                {
                // Script validation runs on a thread-pool task. The cursor changes go through
                // InvokeEx so that the window is only touched on its own thread.
                bool isResult = false;
                Task mainTask = Task.Factory.StartNew(() => {
                    /// 유효성 검사 시작
                    this.InvokeEx(() => { this.Cursor = System.Windows.Input.Cursors.AppStarting; });
                    isResult = ValidateCurrentProjectScript(LastProjectData.AllScript.Items, true, false, false);
                }).ContinueWith(t => {
                    this.InvokeEx(() => { this.Cursor = System.Windows.Input.Cursors.Arrow; });
                    /// 유효성 검사 완료
                });
                }
            }
            else if (Name == RB39_6)
            {
                OpenDocument_Script(LastProjectData, LastScriptData);
            }
            else if (Name == RB39_7)
            {
                CloseDocument_Script(LastProjectData, LastScriptData);
            }
            else if (Name == RB39_8)
            {
                CopyScript(LastProjectData, LastScriptData);
            }
            else if (Name == RB39_9)
            {
                // Deleting a script needs a Yes answer. Cutting (RB39_10) copies and then removes
                // with no prompt.
                if (MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0779", "정말 스크립트를 삭제 하시겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    RemoveScript(LastProjectData, LastScriptData);
                }
            }
            else if (Name == RB39_10)
            {
                CopyScript(LastProjectData, LastScriptData);
                RemoveScript(LastProjectData, LastScriptData);
            }
            else if (Name == RB39_11)
            {
                if (LastScriptData != null)
                {
                    TreeViewWithIcons item = (TreeViewWithIcons)LastScriptData.GetTag("treeitem");
                    item.NameMode(true);
                }
            }
            else if (Name == RB39_12)
            {
                if (LastScriptData != null) ScriptExportSingle(LastScriptData);
            }
            else if (Name == RB39_13)
            {
                if (LastProjectData != null) ScriptLoad(LastProjectData);
            }
            else if (Name == RB39_14)
            {
                if (LastScriptData != null)
                {
                bool isResult = false;
                Task mainTask = Task.Factory.StartNew(() => {
                    /// 유효성 검사 시작
                    this.InvokeEx(() => { this.Cursor = System.Windows.Input.Cursors.AppStarting; });
                    // Validates only the selected script by wrapping it in a one-item list, with
                    // the same background task and cursor handling as whole-project validation.
                    isResult = ValidateCurrentProjectScript(new List<ScriptData> { LastScriptData }, true, false, false);
                }).ContinueWith(t => {
                    this.InvokeEx(() => { this.Cursor = System.Windows.Input.Cursors.Arrow; });
                    /// 유효성 검사 완료
                });
                }
            }
            else if (Name == RB40_1)
            {
                // Sound and tag commands open or close their project documents, or export and load
                // tag data, passing LastProjectData without a null check here.
                OpenDocument_Sound(LastProjectData);
            }
            else if (Name == RB40_2)
            {
                CloseDocument_Sound(LastProjectData);
            }
            else if (Name == RB37_1)
            {
                OpenDocument_Tag(LastProjectData);
            }
            else if (Name == RB37_2)
            {
                CloseDocument_Tag(LastProjectData);
            }
            else if (Name == RB37_3)
            {
                TagExport(LastProjectData);
            }
            else if (Name == RB37_4)
            {
                TagLoadData(LastProjectData);
            }
            else if (Name == RB35_1)
            {
                // Scheduler commands check for a selected project, then open, close, export or
                // load the scheduler data.
                if (LastProjectData != null) OpenDocument_Scheduler(LastProjectData);
            }
            else if (Name == RB35_2)
            {
                if (LastProjectData != null) CloseDocument_Scheduler(LastProjectData);
            }
            else if (Name == RB35_3)
            {
                if (LastProjectData != null) SchedulerExport(LastProjectData);
            }
            else if (Name == RB35_4)
            {
                if (LastProjectData != null) SchedulerLoad(LastProjectData);
            }
            else if (Name == RB36_1)
            {
                // Recipe commands: the common recipe document and new, paste and load need only a
                // project. Open, close, remove, copy, rename, renumber and single export also need
                // the selected recipe item.
                if (LastProjectData != null) OpenDocument_RecipeCommon(LastProjectData);
            }
            else if (Name == RB36_2)
            {
                if (LastProjectData != null) CloseDocument_RecipeCommon(LastProjectData);
            }
            else if (Name == RB36_3)
            {
                if (LastProjectData != null) RecipeSingleLoad(LastProjectData);
            }
            else if (Name == RB36_4)
            {
                if (LastProjectData != null) RecipeMultiExport(LastProjectData);
            }
            else if (Name == RB36_5)
            {
                if (LastProjectData != null) NewRecipe(LastProjectData);
            }
            else if (Name == RB36_6)
            {
                if (LastProjectData != null) PasteRecipe(LastProjectData);
            }
            else if (Name == RB36_7)
            {
                if (LastProjectData != null && LastRecipeItemData != null) OpenDocument_Recipe(LastProjectData, LastRecipeItemData);
            }
            else if (Name == RB36_8)
            {
                if (LastProjectData != null && LastRecipeItemData != null) CloseDocument_Recipe(LastProjectData, LastRecipeItemData);
            }
            else if (Name == RB36_10)
            {
                if (LastProjectData != null && LastRecipeItemData != null) RemoveRecipe(LastProjectData, LastRecipeItemData);
            }
            else if (Name == "RecipeitemPaste")
            {
                if (LastProjectData != null) PasteRecipe(LastProjectData);
            }

            else if (Name == RB36_11)
            {
                if (LastProjectData != null)
                {
                    // Recipe cut is a copy with false as the third argument followed by removal of
                    // the same item. The two calls run in this order, with no prompt.
                    CopyRecipe(LastProjectData, LastRecipeItemData, false);
                    RemoveRecipe(LastProjectData, LastRecipeItemData);
                }
            }
            else if (Name == RB36_9)
            {
                if (LastProjectData != null && LastRecipeItemData != null) CopyRecipe(LastProjectData, LastRecipeItemData, false);
            }
            else if (Name == RB36_12)
            {
                if (LastRecipeItemData != null)
                {
                    TreeViewWithIcons item = (TreeViewWithIcons)LastRecipeItemData.GetTag("treeitem");
                    item.NameMode(true);
                }
            }
            else if (Name == RB36_13)
            {
                if (LastProjectData != null && LastRecipeItemData != null) RecipeNumberChange(LastProjectData, LastRecipeItemData);
            }
            else if (Name == RB36_14)
            {
                if (LastProjectData != null && LastRecipeItemData != null) RecipeSingleExport(LastProjectData, LastRecipeItemData);
            }
            else if (Name == RB36_15)
            {
                if (LastProjectData != null) RecipeSingleLoad(LastProjectData);
            }
            else if (Name == RB33_1)
            {
                // Bitmap table commands: the table-level actions need a project, and item actions
                // also need LastBitmapTableData.
                if (LastProjectData != null) NewBitmapTable(LastProjectData);
            }
            else if (Name == RB33_2)
            {
                if (LastProjectData != null) PasteBitmapTable(LastProjectData);
            }
            else if (Name == RB33_3)
            {
                // RB33_3 and RB33_12 both call BitmapTableSingleLoad, with false and true
                // respectively as the second argument.
                if (LastProjectData != null) BitmapTableSingleLoad(LastProjectData, false);
            }
            else if (Name == RB33_4)
            {
                if (LastProjectData != null) BitmapTableMultiExport(LastProjectData);
            }
            else if (Name == RB33_5)
            {
                if (LastBitmapTableData != null && LastProjectData != null) OpenDocument_BitmapTable(LastProjectData, LastBitmapTableData);
            }
            else if (Name == RB33_6)
            {
                if (LastBitmapTableData != null && LastProjectData != null) CloseDocument_BitmapTable(LastProjectData, LastBitmapTableData);
            }
            else if (Name == RB33_7)
            {
                // Copy passes true as the third argument, while the cut branch below passes false
                // before removing the table from the tree.
                if (LastBitmapTableData != null && LastProjectData != null) CopyBitmapTable(LastProjectData, LastBitmapTableData, true);
            }
            else if (Name == RB33_8)
            {
                if (LastBitmapTableData != null && LastProjectData != null) RemoveBitmapTableTree(LastProjectData, LastBitmapTableData);
            }
            else if (Name == RB33_9)
            {
                // Cutting a bitmap table asks for confirmation first. Only a Yes answer with a
                // project and table selected copies and then removes it.
                if (MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1117", "잘라내기 하시겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Information) == System.Windows.Forms.DialogResult.Yes)
                {
                    if (LastProjectData != null && LastBitmapTableData != null)
                    {
                        CopyBitmapTable(LastProjectData, LastBitmapTableData, false);
                        RemoveBitmapTableTree(LastProjectData, LastBitmapTableData);
                    }
                }

            }
            else if (Name == RB33_10)
            {
                if (LastBitmapTableData != null)
                {
                    TreeViewWithIcons item = (TreeViewWithIcons)LastBitmapTableData.GetTag("treeitem");
                    item.NameMode(true);
                }
            }
            else if (Name == RB33_11)
            {
                if (LastBitmapTableData != null && LastProjectData != null) BitmapTableSingleExport(LastBitmapTableData, LastProjectData);
            }
            else if (Name == RB33_12)
            {
                if (LastProjectData != null) BitmapTableSingleLoad(LastProjectData, true);
            }
            else if (Name == RB19_1)
            {
                if (StartProjectData != null)
                {
                    try
                    {
                        // Simulation will not start while a process named emulator.exe is running.
                        // The user is told, and the method returns without the final menu refresh.
                        if (iasm.Process.ExistProcess("emulator.exe"))
                        {
                            MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1118", "시물레이션 진행중 입니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                            return;
                        }
                        // The target model ID is formatted as four upper-case hexadecimal digits,
                        // so ModelID 26 becomes "001A". That text picks the model-specific boot
                        // image copied in the batch script.
                        string strModelCode = StartProjectData.TargetMachine.ModelID.ToString("X4");
                        // The launch itself lives in this completion delegate, which is assigned
                        // before SaveProjectProcess starts. This branch only prepares the folder
                        // and begins the save. A false argument skips the launch.
                        SaveCompleted_SimmulEvent = (ex) =>
                        {
                            if (ex)
                            {
                                // The batch script is built line by line: it selects a video
                                // driver, copies the model's boot image, builds a ROM filesystem
                                // image from the images folder, and then runs the emulator with
                                // fixed options.
                                StringBuilder sb = new StringBuilder();
                                sb.AppendLine("@echo off");
                                sb.AppendLine("");
                                sb.AppendLine("set SDL_VIDEODRIVER=directx");
                                sb.AppendLine("cp -f j-boot_" + strModelCode + ".bin j-boot.bin");
                                sb.AppendLine("genromfs -f dooroos.img -d images");
                                sb.AppendLine("");
                                sb.AppendLine("emulator.exe -M jbosn -m 240 -mtdblock nand-flash.img -kernel dooroos.img -serial con: -usb -show-cursor -s");

                                string saveText = sb.ToString();
                                string saveFile = PROJECTDEFINE.AppSimulationPath + "run.bat";
                                // Any previous run.bat is deleted before the new text is written
                                // in ASCII, so the script always reflects the current model code.
                                iasm.File.DeleteFile(saveFile);
                                iasm.File.SaveText(saveFile, saveText, Encoding.ASCII);

                                System.Diagnostics.ProcessStartInfo proc = new System.Diagnostics.ProcessStartInfo();
                                // The batch file is named relative to the working directory, which
                                // is set to the simulation path so its relative file names resolve
                                // inside that folder. The console window is hidden.
                                proc.FileName = "run.bat";

                                proc.WorkingDirectory = PROJECTDEFINE.AppSimulationPath;
                                proc.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;

                                // Process.Start returning null is reported with a plain WPF
                                // message box and not the localized MessageBoxEx.
                                if (System.Diagnostics.Process.Start(proc) == null)
                                    System.Windows.MessageBox.Show("No Execute");
                                // The splash screen is shown for a fixed 3000 ms. Thread.Sleep
                                // blocks whichever thread runs this delegate for that time.
                                MainLoading.IsSplashScreenShown = true;
                                Thread.Sleep(3000);
                                MainLoading.IsSplashScreenShown = false;
                            }
                        };
                        // The simulation files folder is deleted with its contents and recreated
                        // empty before the project is saved with the Simulation save type.
                        string ssimulationPath = PROJECTDEFINE.AppSimulationPath + PROJECTDEFINE.AppSimulationFilesPath;

                        iasm.File.DeleteDirectory(ssimulationPath, true);
                        iasm.File.CreateDirectory(ssimulationPath);
                        // When the simulation save fails, the method returns without the final
                        // menu refresh.
                        if (!SaveProjectProcess(StartProjectData, true, false, true, ProjectSaveType.Simulation, false)) return;
                    }
                    catch (Exception ex)
                    {
                        // Any exception while preparing the simulation is shown with its message.
                        // The method then continues to the final MenuCanExec.
                        MessageBoxEx.Show("시물레이션 오류 \r\n" + ex.Message);
                    }
                }
            }
            else if (Name == RB19_3)
            {
                if (StartProjectData != null)
                    SetAllOverLabChanged(StartProjectData);
            }
            else if (Name == RB19_2)
            {
                if (StartProjectData != null)
                {
                    // The project-wide find-and-replace dialog is modal and loaded with the start
                    // project.
                    FrmTotalFindReplace temp = new FrmTotalFindReplace();
                    temp.Load(StartProjectData);
                    temp.ShowDialog();
                }
            }
            else if (Name == RB19_7)
            {
                if (StartProjectData != null)
                {
                    // The image tool opens in view mode only when the start project holds at least
                    // one bitmap. Otherwise an error box is shown and the method returns early.
                    if (StartProjectData.AllBitmap.Count == 0)
                    {
                        MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1119", "이미지 파일 정보가 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }

                    FrmProjectImageTool frm = new FrmProjectImageTool(StartProjectData, FrmProjectImageTool.ToolTypes.ViewMode);
                    frm.Owner = this;
                    frm.ShowDialog();
                }
            }
            else if (Name == RB19_8)
            {
                // The device view needs at least one loaded project. With none, the method returns
                // after the error box.
                if (ALLPROJECT.Count == 0)
                {
                    MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1120", "프로젝트가 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
                // Any device view already open is closed before a new modeless one is created, so
                // only the latest instance stays referenced by FrmView.
                if (FrmView != null)
                {
                    FrmView.Close();
                }
                FrmView = new FrmDeviceView();
                FrmView.Show();
            }
            else if (Name == RB19_4)
            {
                // Whole-project validation returns early without a start project. Otherwise it
                // runs on a background task like script validation.
                if (StartProjectData == null) return;
                bool isResult = false;
                Task mainTask = Task.Factory.StartNew(() => {
                    /// 유효성 검사 시작
                    this.InvokeEx(() => { this.Cursor = System.Windows.Input.Cursors.AppStarting; });
                    isResult = ValidateCurrentProject(StartProjectData);
                }).ContinueWith(t => {
                    // isResult is written on the worker thread and read in the continuation after
                    // the task has finished. The success box appears only when validation returned
                    // true; a failed check shows nothing here.
                    this.InvokeEx(() => {
                        this.Cursor = System.Windows.Input.Cursors.Arrow;
                        if (isResult) MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_3024", "유효성 검사 성공"));
                    });
                    /// 유효성 검사 완료
                });
            }
            else if (Name == RB19_5 || Name == RB19_5_1)
            {
                if (Name == RB19_5)
                {
                    if (StartProjectData != null)
                    {
                        bool isResult = false;
                        Task mainTask = Task.Factory.StartNew(() => {
                            /// 유효성 검사 시작
                            this.InvokeEx(() => { this.Cursor = System.Windows.Input.Cursors.AppStarting; });
                            // Script validation for all scripts of the start project; the "_1"
                            // half below does the same for LastProjectData.
                            isResult = ValidateCurrentProjectScript(StartProjectData.AllScript.Items, true, false, false);
                        }).ContinueWith(t => {
                            this.InvokeEx(() => { this.Cursor = System.Windows.Input.Cursors.Arrow; });
                            /// 유효성 검사 완료
                        });
                    }
                }
                else
                {
                    if (LastProjectData != null)
                    {
                        bool isResult = false;
                        Task mainTask = Task.Factory.StartNew(() => {
                            /// 유효성 검사 시작
                            this.InvokeEx(() => { this.Cursor = System.Windows.Input.Cursors.AppStarting; });
                            isResult = ValidateCurrentProjectScript(LastProjectData.AllScript.Items, true, false, false);
                        }).ContinueWith(t => {
                            this.InvokeEx(() => { this.Cursor = System.Windows.Input.Cursors.Arrow; });
                            /// 유효성 검사 완료
                        });
                    }
                }
            }
            else if (Name == RB19_6)
            {
                // A closed undo-list panel is restored to the dock layout and activated.
                if (UndoListLayoutPanel.Closed)
                {
                    DockMain.DockController.Restore(UndoListLayoutPanel);
                    DockMain.DockController.Activate(UndoListLayoutPanel);

                }
                else
                {
                    if (RightTabGroup.IsAutoHidden)
                    {
                        if (UndoListLayoutPanel.Closed)
                        {
                            DockMain.DockController.Restore(UndoListLayoutPanel);
                            DockMain.DockController.Activate(UndoListLayoutPanel);
                            return;
                        }
                    }

                    bool isResult = false;
                    // When the right tab group is empty the method returns here, so the undo list
                    // is not reloaded and menus are not refreshed.
                    if (RightTabGroup.Items.Count == 0) return;
                    // The panel is added to the right tab group only if no existing item equals
                    // it, which avoids a duplicate tab. It is then activated if it is not already
                    // active.
                    for (int i = 0; i < RightTabGroup.Items.Count; i++)
                    {
                        if (RightTabGroup.Items[i].Equals(UndoListLayoutPanel)) isResult = true;
                    }
                    if (isResult == false) RightTabGroup.Items.Add(UndoListLayoutPanel);
                    if (UndoListLayoutPanel.IsActive == false) DockMain.DockController.Activate(UndoListLayoutPanel);

                }
                // The undo list shows the active drawing panel's history, or is emptied when no
                // panel is active.
                if (LastDrawPanel != null)
                {
                    UrUndoList.Load(LastDrawPanel);
                }
                else
                {
                    UrUndoList.Clear();
                }

            }
            else if (Name == RB19_10)
            {
                // The project converter dialog is given the full list of machine models.
                FrmProjectConverter temp = new FrmProjectConverter(ALLMODELS);
                temp.Owner = this;
                temp.ShowDialog();
            }
            else if (Name == RB19_11)
            {
                FrmProgramOption temp = new FrmProgramOption();
                temp.Owner = this;
                temp.ShowDialog();
            }
            else if (Name == RB19_9)
            {
                // The remote window is opened modeless with Show, unlike the modal option dialogs
                // around it.
                FrmRemote temp = new FrmRemote();
                temp.Show();
            }
            else if (Name == RB21_6)
            {
                FrmCommOption p = new FrmCommOption();
                p.ShowDialog();
            }
            else if (Name == RB21_1)
            {
                if (StartProjectData == null) return;
                // Device download uses the start project. Without one, the method returns early.
                ProjectDownload(StartProjectData);
            }
            else if (Name == RB21_4)
            {
                FirmwareDownload();
            }
            else if (Name == RB21_5 || Name == RB21_5_1)
            {
                if (Name == RB21_5)
                {
                    if (StartProjectData == null) return;
                    // This validation runs synchronously on the calling thread, unlike RB19_4,
                    // which runs ValidateCurrentProject on a background task.
                    ValidateCurrentProject(StartProjectData);
                }
                else
                {
                    if (LastProjectData == null) return;
                    ValidateCurrentProject(LastProjectData);
                }
            }
            else if (Name == RB21_2)
            {
                // Uploading from the device when projects are loaded needs the active project to
                // be closed first. The prompt combines two localized messages with the project
                // name. No projects means the upload starts directly, and a No answer cancels.
                if (main.ALLPROJECT.Count > 0)
                {
                    if (MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_3072", "업로드를 진행하기 위해서는 화면의 프로젝트를 종료해야합니다.") + "\n" + StartProjectData.CommonSetting.Information.ProjectName + " " + iasm.Module.GetAppResource("__SYS_1107", "활성화 프로젝트를 닫겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        if (StartProjectData != null) CloseProject(StartProjectData, false, false);
                        main.ClearSearchResult(1);
                        main.ClearSearchResult(2);
                        ProjectBackUpUpload(true);
                    }
                }
                else ProjectBackUpUpload(true);
            }
            else if (Name == RB21_3)
            {
                MachineSetting();
            }
            else if (Name == RB22_1)
            {
                // RB22_1 and RB22_2 both close the current centre document, with false and true
                // respectively.
                CloseCurrentCenterScreen(false);
            }
            else if (Name == RB22_2)
            {
                CloseCurrentCenterScreen(true);
            }
            else if (Name == RB22_3)
            {
                CloseAllCenterScreen();
            }
            else if (Name == RB23_1)
            {
                // Cascade and the two tile commands arrange the MainArea documents through the
                // dock MDI controller.
                DockMain.MDIController.Cascade(MainArea);
            }
            else if (Name == RB23_2)
            {
                DockMain.MDIController.TileVertical(MainArea);
            }
            else if (Name == RB23_3)
            {
                DockMain.MDIController.TileHorizontal(MainArea);
            }
            else if (Name == RB24_1)
            {
                // RB24_1 and RB24_2 switch MainArea between floating MDI windows and tabs.
                MainArea.MDIStyle = MDIStyle.MDI;

            }
            else if (Name == RB24_2)
            {
                MainArea.MDIStyle = MDIStyle.Tabbed;
            }
            else if (Name == RB25_1)
            {
                DefaultLayout();
            }
            else if (Name == RB18_3)
            {
                if (LastProjectData == null) return;
                // The communication settings dialog opens in ErrorShow mode for the last-selected
                // project.
                FrmProjectCommSetting temp = new FrmProjectCommSetting();
                temp.Load(LastProjectData, FrmProjectCommSetting.Modes.ErrorShow);
                temp.ErrorTableSelected(6); // 에러상태 설정
                temp.ShowDialog();
                // The model name information is refreshed after the modal dialog closes, whatever
                // button closed it.
                ProjectModelNameInfo(LastProjectData);
            }
            else if (Name == RB18_4)
            {
                // The RB18 group repeats open commands found elsewhere in the chain (for example,
                // RB18_6 opens the scheduler like RB35_1), each guarded by a selected project.
                if (LastProjectData != null) OpenDocument_FlowAlarm(LastProjectData);
            }
            else if (Name == RB18_6)
            {
                if (LastProjectData != null) OpenDocument_Scheduler(LastProjectData);
            }

            else if (Name == RB18_7)
            {
                if (LastProjectData != null) OpenDocument_RecipeCommon(LastProjectData);
            }
            else if (Name == RB18_8)
            {
                if (LastProjectData != null) OpenDocument_Logging(LastProjectData);
            }
            else if (Name == RB18_9)
            {
                // RB18_9 moves to system logging through Move_SystemLogging instead of opening the
                // document as RB41_1 does.
                if (LastProjectData != null) Move_SystemLogging(LastProjectData);
            }
            else if (Name == RB18_11)
            {
                if (LastProjectData != null) NewScriptTable(LastProjectData);
            }
            else if (Name == RB18_10)
            {
                if (LastProjectData != null) OpenDocument_Tag(LastProjectData);
            }
            else if (Name == RB18_2)
            {
                if (LastProjectData != null) OpenDocument_LinkDevice(LastProjectData);
            }
            else if (Name == RB18_5)
            {
                if (LastProjectData != null) OpenDocument_HistoryAlarmGroupCommom(LastProjectData);
            }
            else if (Name == RB18_12)
            {
                if (LastProjectData != null) OpenDocument_Sound(LastProjectData);
            }
            else if (Name == RB30_1)
            {
                if (LastProjectData != null) OpenDocument_LinkDevice(LastProjectData);
            }
            else if (Name == RB30_2)
            {
                if (LastProjectData != null) CloseDocument_LinkDevice(LastProjectData);
            }
            else if (Name == RB32_3)
            {
                // Resource table commands: the first four act on LastProjectData without a check
                // here, while open, close and copy also need LastResouceTableData.
                VectorFontTablesingleLoad(LastProjectData, false);
            }
            else if (Name == RB32_4)
            {
                //폰트 테이블 추출
                ResourceTableMultiExport(LastProjectData);
            }
            else if (Name == RB32_1)
            {
                NewResourceTable(LastProjectData);
            }
            else if (Name == RB32_2)
            {
                PasteResouceTable(LastProjectData);
            }
            else if (Name == RB32_5)
            {
                if (LastProjectData != null && LastResouceTableData != null) OpenDocument_ResourceTable(LastProjectData, LastResouceTableData);
            }
            else if (Name == RB32_6)
            {
                if (LastProjectData != null && LastResouceTableData != null) CloseDocument_ResourceTable(LastProjectData, LastResouceTableData);
            }
            else if (Name == RB32_7)
            {
                if (LastProjectData != null && LastResouceTableData != null) CopyResouceTable(LastProjectData, LastResouceTableData, true);
            }
            else if (Name == RB32_8)
            {
                // Deletion needs a Yes answer before the selection is checked. The table is
                // removed only when both project and table are selected.
                if (MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Information) == System.Windows.Forms.DialogResult.Yes)
                {
                    if (LastProjectData != null && LastResouceTableData != null) RemoveResouceTableTree(LastProjectData, LastResouceTableData);
                }
            }

            else if (Name == RB32_9)
            {
                if (MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1117", "잘라내기 하시겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Information) == System.Windows.Forms.DialogResult.Yes)
                {
                    if (LastProjectData != null && LastResouceTableData != null)
                    {
                        // A resource table cut copies with false as the third argument and then
                        // removes the table, after the same confirmation as the bitmap table cut.
                        CopyResouceTable(LastProjectData, LastResouceTableData, false);
                        RemoveResouceTableTree(LastProjectData, LastResouceTableData);
                    }
                }

            }
            else if (Name == RB32_10)
            {
                if (LastResouceTableData != null)
                {
                    TreeViewWithIcons item = (TreeViewWithIcons)LastResouceTableData.GetTag("treeitem");
                    item.NameMode(true);
                }
            }
            else if (Name == RB32_12)
            {
                // Single export and load use the vector-font table helpers, like RB32_3.
                if (LastResouceTableData != null) VectorFontTablesingleExport(LastResouceTableData, LastProjectData);
            }
            else if (Name == RB32_11)
            {
                if (LastProjectData != null) VectorFontTablesingleLoad(LastProjectData, true);
            }
            else if (Name == RB31_1)
            {
                // Flow alarm commands pass LastProjectData without a null check here. RB18_4 opens
                // the same document behind a check.
                OpenDocument_FlowAlarm(LastProjectData);
            }
            else if (Name == RB31_2)
            {
                CloseDocument_FlowAlarm(LastProjectData);
            }
            else if (Name == RB31_3)
            {
                FlowAlarmExport(LastProjectData);
            }
            else if (Name == RB31_4)
            {
                FlowAlarmLoad(LastProjectData);
            }
            else if (Name == RB34_1)
            {
                if (LastProjectData != null) OpenDocument_HistoryAlarmGroupCommom(LastProjectData);
            }
            else if (Name == RB34_2)
            {
                if (LastProjectData != null) CloseDocument_HistoryAlarmGroupCommom(LastProjectData);
            }
            else if (Name == RB34_17)
            {
                // History alarm export and load are unguarded here. The group and list commands
                // below check for the selected group or list.
                HistoryAlarmExport(LastProjectData);
            }
            else if (Name == RB34_18)
            {
                HistoryAlarmLoad(LastProjectData);
            }
            else if (Name == RB34_3)
            {
                if (LastProjectData != null) NewHistoryAlarmGroup(LastProjectData);
            }
            else if (Name == RB34_4)
            {
                if (LastProjectData != null) PasteHistoryAlarmGroup(LastProjectData);
            }
            else if (Name == RB34_5)
            {
                // A new alarm list is created inside the last-selected history alarm group.
                if (LastProjectData != null && LastHistoryAlarmGroupData != null) NewHistoryAlarmList(LastProjectData, LastHistoryAlarmGroupData);
            }
            else if (Name == RB34_7)
            {
                if (LastProjectData != null && LastHistoryAlarmGroupData != null) CopyHistoryAlarmGroup(LastProjectData, LastHistoryAlarmGroupData);
            }
            else if (Name == RB34_9)
            {
                if (LastProjectData != null && LastHistoryAlarmGroupData != null)
                {
                    // Deleting an alarm group asks first. Cutting (RB34_8) copies and removes
                    // without asking.
                    if (MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        RemoveHistoryAlarmGroupTree(LastProjectData, LastHistoryAlarmGroupData);
                    }
                }
            }
            else if (Name == RB34_8)
            {
                if (LastProjectData != null && LastHistoryAlarmGroupData != null)
                {
                    CopyHistoryAlarmGroup(LastProjectData, LastHistoryAlarmGroupData);
                    RemoveHistoryAlarmGroupTree(LastProjectData, LastHistoryAlarmGroupData);
                }
            }
            else if (Name == RB34_10)
            {
                if (LastHistoryAlarmGroupData != null)
                {
                    TreeViewWithIcons item = (TreeViewWithIcons)LastHistoryAlarmGroupData.GetTag("treeitem");
                    item.NameMode(true);
                }
            }
            else if (Name == RB34_6)
            {
                // Pasting an alarm list targets the selected group.
                if (LastProjectData != null && LastHistoryAlarmGroupData != null) PasteHistoryAlarmList(LastProjectData, LastHistoryAlarmGroupData);
            }
            else if (Name == RB34_11)
            {
                // Alarm list commands need both a project and LastHistoryAlarmListData. The list
                // cut is copy followed by tree removal.
                if (LastProjectData != null && LastHistoryAlarmListData != null) OpenDocument_HistoryAlarmList(LastProjectData, LastHistoryAlarmListData);
            }
            else if (Name == RB34_12)
            {
                if (LastProjectData != null && LastHistoryAlarmListData != null) CloseDocument_HistoryAlarmList(LastProjectData, LastHistoryAlarmListData);
            }
            else if (Name == RB34_13)
            {
                if (LastProjectData != null && LastHistoryAlarmListData != null) CopyHistoryAlarmList(LastProjectData, LastHistoryAlarmListData);
            }
            else if (Name == RB34_14)
            {
                if (LastProjectData != null && LastHistoryAlarmListData != null)
                {
                    CopyHistoryAlarmList(LastProjectData, LastHistoryAlarmListData);
                    RemoveHistoryAlarmListTree(LastProjectData, LastHistoryAlarmListData);
                }
            }
            else if (Name == RB34_15)
            {
                if (LastProjectData != null && LastHistoryAlarmListData != null)
                {
                    // Deleting an alarm list also needs a Yes answer.
                    if (MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        RemoveHistoryAlarmListTree(LastProjectData, LastHistoryAlarmListData);
                    }
                }
            }
            else if (Name == RB34_16)
            {
                if (LastHistoryAlarmListData != null)
                {
                    TreeViewWithIcons item = (TreeViewWithIcons)LastHistoryAlarmListData.GetTag("treeitem");
                    item.NameMode(true);
                }
            }
            else if (Name == RB20_2)
            {
                // Library panels are restored only when closed, but they are activated every time,
                // so the command also brings an already open panel to the front.
                if (PanelObjectLibrary.Closed)
                {
                    DockMain.DockController.Restore(PanelObjectLibrary);
                }
                DockMain.DockController.Activate(PanelObjectLibrary);
            }
            else if (Name == RB20_1)
            {
                if (PanelImageLibrary.Closed)
                {
                    DockMain.DockController.Restore(PanelImageLibrary);
                }
                DockMain.DockController.Activate(PanelImageLibrary);
            }
            else if (Name == RB20_5)
            {
                if (PanelKeyLibrary.Closed)
                {
                    DockMain.DockController.Restore(PanelKeyLibrary);
                }
                DockMain.DockController.Activate(PanelKeyLibrary);
            }
            else if (Name == RB20_4)
            {
                // RB20_4 loads a screen file like RB3_2.
                if (LastProjectData != null) LoadScreenFile(LastProjectData);
            }
            else if (Name == RBHelp_RBHelpBase_StartScreen)
            {
                // Shows the start screen through AddStartScreen.
                AddStartScreen();
            }
            else if (Name == RBHelp_RBHelpBase_HelpAbout)
            {
                // The About box reuses the splash window. Topmost is the negation of a developer
                // flag in PROJECTDEFINE.
                FrmSplash temp = new FrmSplash(true);
                temp.Topmost = !PROJECTDEFINE.isFenbemexDeveloper;
                string temp8 = "";
                // The foreground image path is the application path plus "Data\" plus the splash
                // image name with "_fore" added by AddFileName. The image is loaded only if that
                // file exists.
                temp8 = iasm.Module.AppPath() + @"Data\" + iasm.File.AddFileName(PROJECTDEFINE.SplashIMG, "_fore");
                System.Windows.Media.Imaging.BitmapImage forePicture = null;
                if (iasm.File.FileExist(temp8, true)) forePicture = new System.Windows.Media.Imaging.BitmapImage(new Uri(temp8));


                // The window takes the image's pixel size, and the image is set as the splash
                // foreground with no background images.
                temp.Width = forePicture.PixelWidth;
                temp.Height = forePicture.PixelHeight;
                temp.splash1.SplashBackGoundImageAdd(null, null, forePicture);
                temp.splash1.VersionSetting(PROJECTDEFINE.Splash_Version_Location, PROJECTDEFINE.Splash_Version_Size, PROJECTDEFINE.Splash_Version_Color, FontWeightType.Normal, 14, PROJECTDEFINE.Splash_Version_Align);

                //표시

                Assembly assembly = Assembly.GetExecutingAssembly();
                temp.splash1.SetVersion("Version " + assembly.GetName().Version.ToString());

                double forewidth = forePicture.PixelWidth;
                double foreheight = forePicture.PixelHeight;
                double sysWidth = SystemParameters.PrimaryScreenWidth;
                double sysHeight = SystemParameters.PrimaryScreenHeight;
                // The window is centred on the primary screen. A 1920 by 1080 screen and a 600 by
                // 400 image give Left 660 and Top 340.
                temp.Left = sysWidth / 2 - (forewidth / 2);
                temp.Top = sysHeight / 2 - (foreheight / 2);

                temp.ShowDialog();
            }
            else if (Name == RBHelp_RBHelpHelps_HelpShow)
            {
                // LoadHelp("Main") yields the help document path, which is run with the associated
                // program.
                string Doc = LoadHelp("Main");
                iasm.Process.RunFile(Doc);
            }
            else if (Name == RBHelp_RBHelpHelps_UpdateCheck)
            {
                // When the ClickOnce update check reports an update, the base timer stops and the
                // program closes. The method returns without refreshing menus because the window
                // is going away.
                if (iasm.Module.UpdateClickOnce(true, false, true, PROJECTDEFINE.CompanyID + PROJECTDEFINE.ProgramID + PROJECTDEFINE.SolutionClientAppID, this, null, false))
                {
                    BaseTimer.Stop();
                    // A restart is requested only when the update did not come from a local
                    // ClickOnce source.
                    if (!iasm.Module.ClickOnceByLocal) PROJECTDEFINE.NeedRestart = true;
                    CloseProgram();
                    return;
                }
            }
            else if (Name == "Devlop_ConditionScript")
            {
                // Development timing command: it creates bitmap data 264 times from one fixed
                // sample image and reports the elapsed milliseconds.
                System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();


                stopwatch.Start();

                string souerce = "D:\\샘플\\샘플파일들\\샘플이미지\\realvista_construction_air_drill_256.png";

                bool result = true;
                for (int i = 0; i < 264; i++)
                {
                    UInt32 alignNo = 0;
                    // result is set to true and never changes, so alignNo is 0 on every pass and
                    // AlignIMGNo is not called.
                    if (result == true)
                        alignNo = 0;
                    else
                        alignNo = ProjectDataFuncEx.AlignIMGNo(LastProjectData);

                    BitmapData img = ProjectDataFuncEx.CreateBitmapData(alignNo, FillMode.KeepAspectRatioFitSize, souerce, "");
                }

                stopwatch.Stop();
                System.Windows.MessageBox.Show(stopwatch.ElapsedMilliseconds.ToString() + " ms");
            }
            else if (Name == "Devlop_RefRresh")
            {
                if (LastProjectData != null)
                {
                    // Development command that reloads the model list from scratch. It then copies
                    // the ReferenceComm of each model whose ModelID matches the last project's
                    // target machine, with one message box per match.
                    if (ALLMODELS.Count != 0)
                        ALLMODELS.Clear();
                    LoadAllModels();
                    foreach (ModelSetting temp in ALLMODELS)
                    {
                        if (temp.ModelID == LastProjectData.TargetMachine.ModelID)
                        {
                            LastProjectData.TargetMachine.ReferenceComm = temp.ReferenceComm;
                            System.Windows.MessageBox.Show("변경되었음.");
                        }
                    }
                }
            }
            else if (Name == "NewPLC")
            {
                // PLC commands are matched by string literals instead of identifier fields. They
                // pass LastProjectData and LastPLCData without null checks here.
                NewPLC(LastProjectData);
            }
            else if (Name == "PastePLC")
            {
                PastePLC(LastProjectData);
            }
            else if (Name == "ShowAllPLC")
            {
                ShowAllPLC(LastProjectData);
            }
            else if (Name == "CloseAllPLC")
            {
                CloseAllPLC(LastProjectData);
            }
            else if (Name == "PLCitemOpen")
            {
                OpenDocument_PLC(LastProjectData, LastPLCData);
            }
            else if (Name == "PLCitemClose")
            {
                CloseDocument_PLC(LastProjectData, LastPLCData);
            }
            else if (Name == "PLCitemCopy")
            {
                CopyPLC(LastProjectData, LastPLCData);
            }
            else if (Name == "PLCitemDelete")
            {
                // Deleting a PLC item needs a Yes answer. Cutting calls CutPLC directly.
                if (MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0771", "정말 삭제 하시겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    RemovePLC(LastProjectData, LastPLCData);
                }
            }
            else if (Name == "PLCitemCut")
            {
                CutPLC(LastProjectData, LastPLCData);
            }

            // Common exit for every branch that did not return early: re-evaluates which menu
            // items can run after the action has changed projects, screens, selection or
            // clipboard.
            MenuCanExec();
        }

        #endregion
    }
}
