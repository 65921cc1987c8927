/*
 * Loads, saves and closes drawing-editor projects, and keeps the project tree, the list ALLPROJECT
 * and the start-project highlight in step with each other. OpenProject reads a file, deserializes
 * it into a BD_Project and passes it through LoadProjectData to AddProjectTree, which registers
 * the project, builds its tree branch, opens its screens and resource tables and sets the window
 * title. CloseProject and CloseAllProject undo this: they remove the tree node and the list entry,
 * then move or clear the start project. SaveCore writes the serialized bytes, and
 * Thread_RunWorkerCompleted handles the result through the shared fields SaveDatainfo, isSaveOkay
 * and ErrorMeg, resetting them after each save. The helpers after these number screens, pick start
 * screens and add resource-table nodes.
 */
using sydetro.Type;
using sydetro.Wpf.Extension;
using sydetro.Wpf.Progressbar;
using sydetro.Win.Forms;
using Microsoft.Win32;
using System.Windows.Controls.Ribbon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.TextFormatting;
using System.Windows.Threading;
using static sydetro.iasm;

namespace sydetro.Wpf.Tool.BDEditor
{
    public partial class DrawEditor : System.Windows.Forms.UserControl
    {

        #region iassupport.save event function

        /// <summary>
        /// 실제 저장하는 부분
        /// </summary>
        /// <param name="info"></param>
        public bool SaveCore(SaveDatainfos info)
        {
            // Returns false unless the binary write succeeds; on failure ErrorMeg is set so the
            // completion handler can show it.
            bool Result = false;
            BD_Project ProjectData = info.project;
            bool ShowMessage = info.ShowMessage;
            bool isSaveAs = info.isSaveAs;
            bool Checkvalidate = info.Checkvalidate;
            var SaveType = info.SaveType;
            string filename = info.filename;
            // Progress steps start at 1 and advance only for normal saves; autosaves leave the
            // progress bar alone.
            int ProgressSelindex = 1;

            if (Checkvalidate)
            {

            }

            if (info.SaveType == ProjectSaveType.Normal)
                SaveProgressBar.Value = ProgressSelindex++;


            // For save-as, the bytes are written with a new GUID key, and the in-memory project
            // gets its old key back once the write succeeds.
            string SaveProjectKey = ProjectData.Info.ProjectKey;

            if (isSaveAs) ProjectData.Info.ProjectKey = Guid.NewGuid().ToString();


            // Serialized after the key swap, so a save-as file carries the new key while the open
            // project keeps the old one.
            byte[] SaveData = ProjectData.ToProtobufBytes();
            // The path derived from ProjectLocation by RemoveLastFilePath is created as a
            // directory if it does not exist, so SaveBinary has a folder to write into.
            string filepath =iasm.File.RemoveLastFilePath( ProjectData.Info.ProjectLocation);

            bool FilePathExist = iasm.File.DirectoryExist(filepath);
            if (!FilePathExist) iasm.File.CreateDirectory(filepath);
            bool Saveok = iasm.File.SaveBinary(ProjectData.Info.ProjectLocation, SaveData);
            if (!Saveok)
            {
                this.ErrorMeg = Module.GetAppResource("", "프로젝트가 저장되지 않았습니다");
                return Result;
            }
            else
            {
                // Restores the key saved before serialization, so the tree matching and
                // HaveProject still see the project under its original key.
                if (isSaveAs)
                {
                    ProjectData.Info.ProjectKey = SaveProjectKey;
                }
            }

            Result = true;


            return Result;
        }
        private void Thread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Reads the shared SaveDatainfo, isSaveOkay and ErrorMeg that the save run filled in;
            // they are reset at the end of this handler, so it must run once per save.
            if (SaveDatainfo.SaveType == ProjectSaveType.Normal)
                SaveProgressBar.Exit();


            if (isSaveOkay)
            {
                if (SaveDatainfo.ShowMessage)
                {
                    this.InvokeEx(delegate ()
                    {
                        MessageBoxEx.Show(Module.GetAppResource("", "프로젝트가 저장되었습니다"), MessageBoxButton.OK,System.Windows.MessageBoxImage.Asterisk);
                    });
                }

                // On success the title and tree header are refreshed from the start project, and
                // the saved project's change flags are cleared.
                if (StartProjectData != null)
                    ProjectWindowsTitle(StartProjectData);

                SaveDatainfo.project.ClearChanged();
                if (SaveDatainfo.project.AnyChanged)
                {
                }
            }
            else
            {
                switch(SaveDatainfo.SaveType)
                {
                    case ProjectSaveType.Normal:
                        if (!ErrorMeg.IsNullOrEmpty())
                        {
                            // ErrorMeg is copied into a local because the field is cleared at the
                            // end of this handler, before the delayed task shows the box about 100
                            // ms later.
                            string ViewMeg = ErrorMeg;
                            iasm.TaskEx(delegate ()
                            {
                                iasm.Process.Sleep(100);

                                this.InvokeEx(delegate ()
                                {
                                    System.Windows.Forms.MessageBox.Show(ViewMeg, "Error");
                                });
                            });
                        }
                        break;
                    case ProjectSaveType.AutoSave:
                        break;
                }

                
            }

            // The completion event is raised for both normal and autosave runs, with isSaveOkay as
            // the result, before the shared state is reset.
            switch (SaveDatainfo.SaveType)
            {
                case ProjectSaveType.Normal:
                case ProjectSaveType.AutoSave:
                    if (SaveCompletedEvent != null) SaveCompletedEvent(isSaveOkay);
                    break;
            }

            // Resets the shared save state so the next save starts clean, then CheckAutoSaveFlag
            // runs with SaveDatainfo already null.
            isSaveOkay = false;
            ErrorMeg = "";
            SaveDatainfo = null;


            CheckAutoSaveFlag();



        }
        #endregion - iassupport.save event function
        #region ProjectOpenClose
        #region Open 
        /// <summary>
        /// An empty SelectedFile opens a file dialog; any other value is used as the path as it
        /// stands.
        /// </summary>
        public void OpenProject(string SelectedFile="")
        {
            string filename = "";
            ActionResult rlst = new ActionResult();
            byte[] bfile;

            if(SelectedFile =="")
            {
                System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
                openFileDialog.Title = "Select Project File";
                openFileDialog.FileName = "";
                // The filter pattern is "*GDV", so the dialog lists files whose names end in GDV.
                openFileDialog.Filter = "Graphics Display View File|*GDV";
                openFileDialog.Multiselect = false;
                // Cancelling or choosing a blank name ends the method with nothing loaded.
                if (openFileDialog.ShowDialog() != DialogResult.OK)
                {
                    rlst.Message = "프로젝트 파일이 선택되지 않았습니다";
                    return;
                }

                if (openFileDialog.FileName.ToTrim() == "")
                {
                    rlst.Message = "프로젝트 파일이 선택되지 않았습니다";
                    return;
                }
                filename = openFileDialog.FileName.ToTrim();
            }
            else
            {
                filename = SelectedFile;
            }
            
            
            //최초 BD 파일 부분 열기
            if (!iasm.File.FileExist(filename))
            {
                rlst.Message = "프로젝트 파일(" + filename + ")이 존재하지 않습니다";
            }
            else
            {
                // A null result from OpenBinary ends the method with no message and no progress
                // dialog.
                bfile = iasm.File.OpenBinary(filename);

                if (bfile == null) return;
                BD_Project project = new BD_Project();
                FrmProgressDialog PD = null;

                try
                {
                    // Three steps on the progress dialog: fetch data, initialize, finish.
                    int ProgressCount = 3;
                    PD =
                        new FrmProgressDialog(false, "Loading.....", ProgressCount, 0, 0, false, null, null, 1000);

                    if (TopForm != null)
                        PD.Owner = TopForm;
                    PD.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                    PD.Show();
                    iasm.Process.Sleep(250);
                    PD.SetMainPercent(1, Module.GetAppResource("", "데이터 가져오는중") + "....");
                    // Deserializes the bytes read from the file into a new BD_Project.
                    project = project.FromBytes<BD_Project>(bfile);


                    // ProjectLocation is overwritten with the path actually opened, so saves and
                    // the title use the file's current place even if it was moved.
                    if (project.Info.ProjectLocation != filename)
                        project.Info.ProjectLocation = filename;
                    PD.SetMainPercent(2, Module.GetAppResource("", "데이터 초기화 중") + "....");

                    // Change flags are cleared so a freshly loaded project does not start out as
                    // modified.
                    project.ClearChanged();
                    PD.SetMainPercent(2, Module.GetAppResource("", "UI 초기화 중") + "....");
                    // Wrapped in a one-item list so the single-project branch of LoadProjectData
                    // decides whether it becomes the start project.
                    LoadProjectData(new List<BD_Project>() { project });

                    PD.SetMainPercent(3, "......");
                    PD.DoClose();
                }
                catch (Exception ex)
                {
                     // Any failure while deserializing or building the UI closes the progress
                     // dialog and shows the exception text.
                     rlst.Message = ex.ToTrim();

                    if (PD != null) PD.DoClose();

                    MessageBoxEx.Show(rlst.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }


            }
        }
        #endregion - Open
        #region LoadProjectALL
        /// <summary>
        /// AddProjectTree runs for each project in order, and AsFirst keeps only the result of the
        /// last call.
        /// </summary>
        public  void LoadProjectData(List<BD_Project> ProjectALLData)
        {
            bool AsFirst = true;
            for (int i = 0; i < ProjectALLData.Count; i++)
                AsFirst = AddProjectTree(ProjectALLData[i]);

            // With one project it becomes the start project only if AddProjectTree accepted it, so
            // a duplicate leaves the start project unchanged.
            if (ProjectALLData.Count == 1)
            {
                if (AsFirst)
                    SetStartProject(ProjectALLData[0], false);
            }
            else
            {
                // With several projects the first list item becomes start only when none is set;
                // element 0 is read, so the list must not be empty when StartProjectData is null.
                if (StartProjectData == null)
                    SetStartProject(ProjectALLData[0], false);
            }
        }
        #endregion - LoadProjectALL
        #region CloseAllProject
        public void CloseAllProject()
        {
            // Each pass closes ALLPROJECT[0]; CloseProject removes the matching entry, and the
            // decrement brings i back to 0, so the loop runs until the list is empty.
            if (ALLPROJECT.Count < 0) return;
            for (int i = 0; i < ALLPROJECT.Count; i++)
            {
                var cfilecode = ALLPROJECT[i].Info.ProjectLocation.ToTrim();
                // CloseFromAllClose is true so CloseProject does not pick a new start project at
                // each step; it is cleared once after the loop.
                CloseProject(ALLPROJECT[i], true, false);
                i--;
            }
            SetStartProject(null);
        }
        #endregion - CloseAllProject
        #region CloseProject
        public event CloseProjectEventArgsHandler CloseProjectEvent;
        public void CloseProject(BD_Project project, bool IsMeg = false, bool CloseFromAllClose = false)
        {
            if (TopForm != null) TopForm.Cursor = System.Windows.Forms.Cursors.AppStarting;
            // Worked out before the project is removed, since the start check compares references
            // with StartProjectData.
            bool isStart = StartProjectData == project;
          
                // Every close first calls SaveAsProject on the project, before any tree or list
                // entry is removed.
                SaveAsProject(project, true);

            //최종 프로젝트와 현재 프로젝트 같으면 널처리 하여 다른 이벤트 작동하지 않도록
            if (LastProjectData != null)
            {
                // LastProjectData is cleared when it points at the closing project, so later
                // handlers do not act on a removed project.
                if (LastProjectData.Equals(project))
                    LastProjectData = null;
            }

            //이벤트 전달(일괄 처리 불가능시 닫기 이벤트를 밖으로 빼야함 )
            if (CloseProjectEvent != null)
            {
                // Handlers run while the project is still in ALLPROJECT and in the tree.
                CloseProjectEvent(this, new CloseProjectEventArgs() { Project = project });
            }

            //노드에서 삭제
            for (int i = 0; i < ProjectRootNode.Items.Count; i++)
            {
                // Tree nodes are matched by trimmed, lower-cased key and location, the same pair
                // HaveProject uses, and only the first match is removed.
                TreeViewWithIcons ProjectTreeviewitem = ProjectRootNode.Items[i] as TreeViewWithIcons;
                var ProjectData = ProjectTreeviewitem.GetTag("project") as BD_Project;
                if (ProjectData.Info.ProjectKey.ToTrimLower() == project.Info.ProjectKey.ToTrimLower()
                    && ProjectData.Info.ProjectLocation.ToTrimLower() == project.Info.ProjectLocation.ToTrimLower()
                    )
                {
                    ProjectRootNode.Items.RemoveAt(i);
                    break;
                }
            }

            for (int i = 0; i < ALLPROJECT.Count; i++)
            {
                // Uses the same key and location match for the list entry; its hash code is handed
                // to the clipboard check before removal.
                if (ALLPROJECT[i].Info.ProjectKey.ToTrimLower() == project.Info.ProjectKey.ToTrimLower()
                    && ALLPROJECT[i].Info.ProjectLocation.ToTrimLower() == project.Info.ProjectLocation.ToTrimLower()
                    )
                {
                    //클립보드 확인
                    ClipBoardProjectCloseCheckClear(ALLPROJECT[i].GetHashCode());

                    //프로젝트에서 제거
                    ALLPROJECT.RemoveAt(i);
                    break;
                }
            }

            // The start project is reassigned only on a single close: the first remaining project
            // takes over, or none if the list is empty.
            if (!CloseFromAllClose & isStart)
            {
                if (ALLPROJECT.Count > 0)
                {
                    //시작프로젝트를 변경
                    SetStartProject(ALLPROJECT[0]);
                }
                else
                {
                    SetStartProject(null);
                }
            }

            if (TopForm != null) TopForm.Cursor = System.Windows.Forms.Cursors.Arrow;
        }
        #endregion - CloseProject

        #region SetStartProject
        public void SetStartProject(BD_Project project, bool withASK = false)
        {
            // With withASK, a reply other than Yes leaves the start project and the highlight
            // unchanged.
            if (withASK)
            {
                if (MessageBoxEx.Show(Module.GetAppResource("", "시작 프로젝트로 설정 하시겠습니까?"), MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question)
                    != System.Windows.Forms.DialogResult.Yes) return;
            }


            // Every project in ALLPROJECT needs a "treeitem" tag, which AddProjectTree sets;
            // passing null styles all nodes as normal.
            StartProjectData = project;
            for (int i = 0; i < ALLPROJECT.Count; i++)
            {
                BD_Project data = ALLPROJECT[i];
                var ProjectTreeviewitem = data.GetTag("treeitem") as TreeViewWithIcons;
                // Matched by reference: the start project is shown ExtraBold with red text and a
                // fully opaque icon, and the others as normal, black, at 0.8 opacity.
                if (data == project)
                {
                    ProjectWindowsTitle(data);
                    ProjectTreeviewitem.FontWeight = FontWeights.ExtraBold;
                    ProjectTreeviewitem.textBlock2.Foreground = System.Windows.Media.Brushes.Red;
                    ProjectTreeviewitem.icon.Opacity = 1.0;
                }
                else
                {
                    ProjectTreeviewitem.FontWeight = FontWeights.Normal;
                    ProjectTreeviewitem.icon.Opacity = 0.8;
                    ProjectTreeviewitem.textBlock2.Foreground = System.Windows.Media.Brushes.Black;


                }

            }
        }


        #endregion - SetStartProject
        #region AddProjectTree
        
        
        /// <summary>
        /// Returns false without changes if HaveProject finds a duplicate; otherwise registers the
        /// project, builds its branch (project, screens with base and window children, then
        /// resource tables), opens its screens and returns true.
        /// </summary>
        private bool AddProjectTree(BD_Project project)
        {
            
            TreeViewWithIcons projectree;
            bool Result = false;

            //데이터 둘다 같거나 , 프로젝트 이름이 서로다르고(서버 프로젝트가 변경되어 프로젝트 키가 바뀌었을 때도 변경 가능하도록), 프로젝트 로케이션이 서로 다를때에 추가함
            if (HaveProject(project))
            {
                MessageBoxEx.Show(Module.GetAppResource("", "이미 프로젝트가 존재 하여 추가할 수 없습니다."),
                    MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                return Result;
            }

            ALLPROJECT.Add(project);

            // The new project becomes LastProjectData, which the resource-table key handlers act
            // on.
            LastProjectData = project;

            var ProjectName = project.Info.ProjectName;

            // An empty name is shown as "*NewProject" in the tree; the stored name is not changed.
            if (ProjectName == "") ProjectName = "*NewProject";

            projectree = new TreeViewWithIcons();
            projectree.IsExpanded = true;
            projectree.HeaderText2 = ProjectName;
            projectree.Icon = icon_Project;
            projectree.IconToolTip = project.Info.ProjectDescription;
            projectree.NodeType = "project";
            projectree.TreeDebug = TreeDebug;

            // Ctrl+S saves this project only while the last selected node type is "project".
            projectree.OnPreviewKeyDownEvent = new Action<System.Windows.Input.KeyEventArgs, TreeViewWithIcons>(
                (e, myTreeView) =>
                {
                    if (LastNodeType == "project")
                    {
                        if (System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.LeftCtrl)|
                            System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.RightCtrl))
                        {
                            if (e.Key == System.Windows.Input.Key.S)
                            {
                                SaveProject(project,true);
                            }
                        }
                        else
                        {
                            // Escape and Return end rename mode and F2 starts it; keys are marked
                            // handled when the mode did not change, to keep focus off list items.
                            if (e.Key == System.Windows.Input.Key.Escape) projectree.NameMode(false);
                            else if (e.Key == System.Windows.Input.Key.Return) projectree.NameMode(false);
                            else if (e.Key == System.Windows.Input.Key.F2) projectree.NameMode(true);

                            if (!projectree.isModeChange)
                                e.Handled = true;//List Item에 Focus가 가지 않도록
                        }

                    }

                }

                );

            projectree.NameChangeEvent = new Action<string>((ex) =>
            {
                // A name that is empty once spaces are removed puts the stored name back in the
                // textbox; any other name is stored and the title refreshed.
                if (ex.ReplaceEx(" ", "").IsNullOrEmpty())
                {
                    projectree.Textbox.Text = project.Info.ProjectName;
                }
                else
                {
                    project.Info.ProjectName = ex;
                    ProjectWindowsTitle(project);
                }
            });


            // Tags link both ways: the node knows its project and the project knows its node,
            // which ProjectWindowsTitle and SetStartProject depend on.
            projectree.SetTag("type", "project");
            projectree.SetTag("project", project);
            project.SetTag("treeitem", projectree);


            //스크린


            var projectreechild = new TreeViewWithIcons();
            projectreechild.IsExpanded = true;
            projectreechild.HeaderText2 = Module.GetAppResource("", "화면");
            projectreechild.Icon = icon_Screen;
            projectreechild.IconToolTip = Module.GetAppResource("", "화면의 목록을 표시 합니다");
            projectreechild.NodeType = "screen";
            projectreechild.TreeDebug = TreeDebug;

            projectreechild.SetTag("type", "screen");
            projectreechild.SetTag("project", project);
            projectree.Items.Add(projectreechild);



            //기본 화면
            TreeViewWithIcons projectreechild_sub = new TreeViewWithIcons();
            projectreechild_sub.IsExpanded = true;
            projectreechild_sub.HeaderText2 = Module.GetAppResource("", "기본 화면");
            projectreechild_sub.Icon = icon_ScreenBase;
            projectreechild_sub.IconToolTip = Module.GetAppResource("", "기본화면의 목록을 표시 합니다");
            projectreechild_sub.NodeType = "screen1";
            projectreechild_sub.TreeDebug = TreeDebug;

            projectreechild_sub.SetTag("type", "screen1");
            // The "screentype" tag on each screen-group node tells which BD_ScreenTypes its
            // children belong to.
            projectreechild_sub.SetTag("screentype", BD_ScreenTypes.baseScreen);
            projectreechild_sub.SetTag("project", project);
            projectreechild.Items.Add(projectreechild_sub);

            //윈도우 화면
            var projectreechild2 = new TreeViewWithIcons();
            projectreechild2.IsExpanded = true;
            projectreechild2.HeaderText2 = Module.GetAppResource("", "윈도우 화면");
            projectreechild2.Icon = icon_ScreenWindow;

            projectreechild2.IconToolTip = Module.GetAppResource("", "윈도우의 목록을 표시 합니다");
            projectreechild2.NodeType = "screen2";

            projectreechild2.TreeDebug = TreeDebug;

            projectreechild2.SetTag("type", "screen2");
            projectreechild2.SetTag("screentype", BD_ScreenTypes.normalWindow);
            projectreechild2.SetTag("project", project);
            projectreechild.Items.Add(projectreechild2);


            bool haveStart = false; 
            if (FindStartScreen(project) == null)
                haveStart = false;
            else
                haveStart = true;

            // With no base screen flagged as start, a new base screen is created as start and
            // every other screen is opened in the tree.
            if (!haveStart) // 어떠한 이유로 시작프로젝트가 없을 경우
            {
                BD_ScreenData scData = BD_ScreenDataNewCreate(BD_ScreenTypes.baseScreen);
                scData.isStartScreen = true;
                NewScreen(project, scData, BD_ScreenTypes.baseScreen);

                foreach (BD_ScreenData data in project.ALLScreens)
                {
                    if (data.isStartScreen)
                    {
                    }
                    else
                        OpenScreen(project, data, false, data.ScreenType);
                }


            }
            else // 시작프로젝트가 존재할 경우
            {
                //기본 화면 확인하여 처리
                foreach (BD_ScreenData data in project.ALLScreens)
                {
                    // The start screen is opened with the extra true flag, then SetStartScreen
                    // runs for the first start-flagged base screen in ScreenNo order.
                    if (data.isStartScreen)
                        OpenScreen(project, data, false, data.ScreenType,true);
                    else
                        OpenScreen(project, data, false, data.ScreenType);
                }

                BD_ScreenData Sdata = ScreenTypeGetData(project, BD_ScreenTypes.baseScreen).Find(data => data.isStartScreen);

                if (Sdata != null)
                    SetStartScreen(project, Sdata);

            }



            var projectreechild3 = new TreeViewWithIcons();
            projectreechild3.IsExpanded = true;
            projectreechild3.HeaderText2 = Module.GetAppResource("", "다국어 테이블");
            projectreechild3.Icon = icon_ResourceTable;

            projectreechild3.IconToolTip = Module.GetAppResource("", "다국어 테이블을 관리 합니다");
            projectreechild3.NodeType = "projectresource";

            projectreechild3.TreeDebug = TreeDebug;

            projectreechild3.SetTag("type", projectreechild3.NodeType);
            projectreechild3.SetTag("project", project);
            projectree.Items.Add(projectreechild3);

            // Existing tables are added with AddScreedToProject false, so they are not added to
            // the project's list a second time and no document opens.
            if (project.AllResource != null)
            {
                if (project.AllResource.VectorFontTables.Count > 0)
                {
                    foreach (BD_ResouceTable data in project.AllResource.VectorFontTables)
                        AddResourceTableTree(project, data, false);
                }
            }
            else
            {
                // A project without resource settings gets an empty BD_ResourceSetting, which
                // NewResourceTable needs later.
                project.AllResource = new BD_ResourceSetting();
            }


            // Listeners get the finished branch before it is attached under ProjectRootNode.
            if (TreeViewitemCreateEvent != null)
                TreeViewitemCreateEvent(this, new TreeViewitemCreateEventArgs() { Project = project, Projectree = projectree, Main = this });

            //메인 트리에 프로젝트 트리 붙이기
            ProjectRootNode.Items.Add(projectree);

            ProjectWindowsTitle(project);

            if (bdEditorTreeview1 != null)
                bdEditorTreeview1.SelectedScrollMove(projectree);


            return Result = true;
        }
        
        #region ProjectWindowsTitle
        /// <summary>
        /// The ribbon title becomes "location / name", and the project's tree header gets the name;
        /// the project must already have its "treeitem" tag.
        /// </summary>
        public void ProjectWindowsTitle(BD_Project project)
        {
            string title = project.Info.ProjectLocation + " / " + project.Info.ProjectName;
            if (TopRibbon != null) TopRibbon.Title = title;

            TreeViewWithIcons projectreechild = project.GetTag("treeitem") as TreeViewWithIcons;
            projectreechild.HeaderText2 = project.Info.ProjectName;
        }
        #endregion - ProjectWindowsTitle
        #endregion - AddProjectTree
        #region HaveProject
        /// <summary>
        /// Only the first project with the same trimmed, lower-cased key is checked, and it counts
        /// as a duplicate only if its location matches exactly, case included.
        /// </summary>
        public bool HaveProject(BD_Project project)
        {
            bool Have = false;
            string pkey = project.Info.ProjectKey.ToTrimLower();
            for (int i = 0; i < ALLPROJECT.Count; i++)
            {
                if (ALLPROJECT[i].Info.ProjectKey.ToTrimLower() == pkey)
                {
                    // Example: equal keys with locations "A.GDV" and "a.gdv" are not a duplicate,
                    // and the search stops at that first key match.
                    if (ALLPROJECT[i].Info.ProjectLocation == project.Info.ProjectLocation)
                        Have = true;
                    break;
                }
            }

            return Have;
        }
        #endregion - HaveProject

        #region AlignScreenNo
        /// <summary>
        /// A missing Ukey gets a new GUID, and ScreenNo 0 becomes 1 before any check.
        /// </summary>
        public void AlignScreenNo(BD_Project project, BD_ScreenData screen, BD_ScreenTypes screentype, bool CheckSameKey)
        {
            if (screen.Ukey.IsNullOrEmpty()) screen.Ukey = Guid.NewGuid().ToString();
            if (screen.ScreenNo == 0) screen.ScreenNo = 1;

            bool notokay = false;
            // With CheckSameKey, renumbering happens only when another screen of the same type
            // already uses this number; a screen already in ALLScreens matches itself.
            if (CheckSameKey)
            {
                for (int i = 0; i < project.ALLScreens.Count; i++)
                {
                    if (screentype == project.ALLScreens[i].ScreenType)
                    {
                        if (project.ALLScreens[i].ScreenNo == screen.ScreenNo)
                        {
                            notokay = true; break;
                        }
                    }
                }
            }
            else
            {
                // Without CheckSameKey, the screen is always renumbered.
                notokay = true;
            }

            if (notokay)
            {
                // Picks the smallest positive number not used by a screen of this type: with 1, 2
                // and 4 taken, the screen gets 3.
                uint FindOkay = 1;
                while (true)
                {
                    bool FindWork = false;

                    for (int i = 0; i < project.ALLScreens.Count; i++)
                    {
                        if (screentype == project.ALLScreens[i].ScreenType)
                        {
                            if (project.ALLScreens[i].ScreenNo == FindOkay)
                            {
                                FindWork = true; break;
                            }
                        }
                    }

                    if (!FindWork)
                    {
                        screen.ScreenNo = FindOkay;
                        break;
                    }

                    FindOkay++;
                }

            }

        }
        #endregion - AlignScreenNo

        #region CheckStartScreen
        public void CheckStartScreen(BD_Project project, BD_ScreenData screen)
        {

            // A single-screen project marks the passed screen as start, whether or not it is the
            // one in the list.
            if (project.ALLScreens.Count == 1)
            {
                screen.isStartScreen = true;
            }
            else
            {

                int StartScreen = 0;
                // Across all types, the first start flag found is kept and later ones are cleared:
                // flags on items 0, 2 and 3 leave only item 0.
                for (int i = 0; i < project.ALLScreens.Count; i++)
                {
                    if (project.ALLScreens[i].isStartScreen)
                    {
                        StartScreen++;
                        if (StartScreen > 1)
                        {
                            project.ALLScreens[i].isStartScreen = false;
                        }
                    }
                }

                // With no flag at all, the first screen in list order becomes start.
                if (StartScreen == 0 && project.ALLScreens.Count > 0)
                {
                    project.ALLScreens[0].isStartScreen = true;
                }
            }

        }
        #endregion - CheckStartScreen
        #region FindStartScreen
        /// <summary>
        /// Searches only base screens in ScreenNo order and returns the first start-flagged one, or
        /// null.
        /// </summary>
        public BD_ScreenData FindStartScreen(BD_Project Pdata)
        {
            BD_ScreenData Data = null;
            List<BD_ScreenData> Sdata = ScreenTypeGetData(Pdata, BD_ScreenTypes.baseScreen);

            foreach (var sData in Sdata)
            {
                if (sData.isStartScreen)
                {
                    Data = sData;
                    break;
                }
            }

            return Data;
        }
        #endregion - FindStartScreen
        #region ScreenTypeGetData
        /// <summary>
        /// Returns a new list of the project's screens of the given type, sorted by ScreenNo; it is
        /// empty when there are none.
        /// </summary>
        public List<BD_ScreenData> ScreenTypeGetData(BD_Project project, BD_ScreenTypes Type)
        {
            List<BD_ScreenData> Dt = new List<BD_ScreenData>();
            if (ScreenExist(project, Type))
            {

                foreach (var kdata in project.ALLScreens.FindAll(data => data.ScreenType == Type).OrderBy(data => data.ScreenNo))
                {
                    Dt.Add(kdata);
                }
            }

            return Dt;
        }
        #endregion - ScreenTypeGetData

        #region ScreenExist
        public bool ScreenExist(BD_Project Pdata, BD_ScreenTypes type)
        {
            if (Pdata.ALLScreens.Count != 0)
            {
                if (Pdata.ALLScreens.Exists(data => data.ScreenType == type)) return true;
                else return false;
            }
            else
            {
                return false;
            }
        }
        #endregion - ScreenExist
        #region ScreenCounterMaxCheck
        public bool ScreenCounterMaxCheck(BD_Project Pdata, BD_ScreenTypes type)
        {
            int Counter = 0;
            if (ScreenExist(Pdata, type))
                Counter = Pdata.ALLScreens.Count(data => data.ScreenType == type);

            return false;
        }
        #endregion - ScreenCounterMaxCheck
        #region GetStartScreen
        /// <summary>
        /// Unlike FindStartScreen, this checks every screen type in list order and returns the
        /// first start-flagged one, or null.
        /// </summary>
        public BD_ScreenData GetStartScreen(BD_Project project)
        {
            BD_ScreenData Rdata = null;
            for (int i = 0; i < project.ALLScreens.Count; i++)
            {
                if (project.ALLScreens[i].isStartScreen)
                {
                    Rdata = project.ALLScreens[i];
                    break;
                }
            }

            return Rdata;

        }
        #endregion - GetStartScreen
        #region GetMainDraw
        /// <summary>
        /// The screen must have been opened into the tree: its "treeitem" node holds the MainDraw
        /// under "maindraw".
        /// </summary>
        public MainDraw GetMainDraw(BD_ScreenData ScData)
        {
            var screentree = ScData.GetTag("treeitem") as TreeViewWithIcons;
            return (MainDraw)screentree.GetTag("maindraw");
        }
        #endregion - GetMainDraw
        #region 화면 관련

        /// <summary>
        /// 최종 패널을 변경할 때 실행
        /// </summary>
        /// <param name="Pannel"></param>
        public void LastSreenChange(MainDraw Pannel)
        {
            // Selection is cleared on both the outgoing and incoming panels before the switch.
            if (LastDrawPanel != null) LastDrawPanel.SelectAllNone(false);
            if (Pannel != null) Pannel.SelectAllNone(false);
            
            LastDrawPanel = Pannel;




            // LastScreenData follows the panel's ScData, or becomes null when the panel is null.
            if (LastDrawPanel != null) LastScreenData = Pannel.ScData; else LastScreenData = null;


            if (LastDrawPanel != null) //트리뷰 아이템 포커스 되도록 하는 부분
            {
               // Selecting the panel's tree node keeps the tree focus on the active screen.
               TreeViewWithIcons sctree = (TreeViewWithIcons)LastDrawPanel.GetTag("treeitem");
                if (sctree != null) sctree.IsSelected = true;
            }

            #region LastScreenData관련 메뉴 가용 변경 처리
            // Menu availability is recomputed because it depends on the new LastScreenData.
            MenuCanExec();

            #endregion - LastScreenData관련 메뉴 가용 변경 처리
        }

        #endregion - 화면 관련
        #endregion - ProjectOpenClose
        #region Resource table
        #region NewResourceTable

        public bool NewResourceTable(BD_Project project)
        {
            bool Result = false;
            var ValueItem = new BD_ResouceTable();
            // The new key is one above the current maximum, or 1 for none: keys 1 and 3 give 4.
            if (project.AllResource.VectorFontTables.Count != 0)
                ValueItem.Key = project.AllResource.VectorFontTables.Max(data => data.Key) + 1;
            else
                ValueItem.Key = 1;

            // "00" pads to two digits: key 4 gives "Table_04", and key 100 gives "Table_100".
            ValueItem.DisplayName = "Table_" + ValueItem.Key.ToString("00");

            if (project.ResoruceSetting != null)
            {
                // One empty item is added for each language in ResoruceSetting, so the new table
                // has a row for every configured language.
                foreach(var langinfo in project.ResoruceSetting.VectorFontTableLangInfos) 
                    ValueItem.Items.Add(new BD_ResourceItem() { Lang = langinfo.Lang });
            }

            Result = AddResourceTableTree(project, ValueItem, true);
            return Result;
        }
        #endregion - NewResourceTable
        #region AddResourceTableTree
        /// <summary>
        /// With AddScreedToProject true the table is also added to the project's list and opened as
        /// a document; loading passes false so only the tree node is built.
        /// </summary>
        public bool AddResourceTableTree(BD_Project project, BD_ResouceTable ValueItem, bool AddScreedToProject)
        {
           
            bool Result = false;
            if (AddScreedToProject) project.AllResource.VectorFontTables.Add(ValueItem);
            var ProjectTreeItem = (TreeViewWithIcons)project.GetTag("treeitem");

            var projectchildTreeItem = SearchTreeNode(ProjectTreeItem, "projectresource");
            // The resource group node's handler is replaced on every call; Ctrl+V pastes into
            // LastProjectData.
            projectchildTreeItem.OnPreviewKeyDownEvent = new Action<System.Windows.Input.KeyEventArgs, TreeViewWithIcons>((e, item) =>
            {

                if (Keyboard.IsKeyDown(System.Windows.Input.Key.LeftCtrl) | Keyboard.IsKeyDown(System.Windows.Input.Key.RightCtrl))
                {
                    if (e.Key == System.Windows.Input.Key.V)
                    {
                        PasteResouceTable(LastProjectData);
                    }
                }
            });


            var screentree = new TreeViewWithIcons();
            screentree.IsExpanded = true;
            screentree.HeaderText2 = ValueItem.DisplayName;
            screentree.Icon = icon_ResourceTableSub;
            screentree.IconToolTip = "";
            screentree.NodeType = "resoucetableitem";
            screentree.TreeDebug = TreeDebug;
            screentree.SetTag("type", "resoucetableitem");
            screentree.SetTag("project", project);


            // The table object is stored under ResourceTable_DataKey, so the node can be mapped
            // back to its data.
            screentree.SetTag(ResourceTable_DataKey, ValueItem);

            screentree.OnPreviewKeyDownEvent = new Action<System.Windows.Input.KeyEventArgs, TreeViewWithIcons>((e, item) =>
            {

                if (System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.LeftCtrl) |
                                            System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.RightCtrl))
                {
                    // Ctrl+C copies and Ctrl+X copies then removes; both act on LastProjectData
                    // and LastResouceTableData, not on the captured ValueItem.
                    if (e.Key == Key.C)
                    {
                        CopyResouceTable(LastProjectData, LastResouceTableData);
                    }
                    else if (e.Key == Key.X)
                    {
                        CopyResouceTable(LastProjectData, LastResouceTableData);
                        RemoveResouceTableTree(LastProjectData, LastResouceTableData);
                    }

                }
                else
                {
                    if (e.Key == System.Windows.Input.Key.Delete)
                    {
                        // Delete asks for confirmation first and removes only on Yes.
                        if (MessageBoxEx.Show(Module.GetAppResource("", "삭제 하시겠습니까?"), MessageBoxButton.YesNo,System.Windows.MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                        {
                            RemoveResouceTableTree(LastProjectData, LastResouceTableData );
                        }
                    }
                    else if (e.Key == System.Windows.Input.Key.Escape) screentree.NameMode(false);
                    else if (e.Key == System.Windows.Input.Key.Return) screentree.NameMode(false);
                    else if (e.Key == System.Windows.Input.Key.F2) screentree.NameMode(true);

                    if (!screentree.isModeChange)
                        e.Handled = true;//List Item에 Focus가 가지 않도록
                }
            });



            // Any new name is stored directly, without the blank check used for project names.
            screentree.NameChangeEvent = new Action<string>((ex) =>
            {
                ValueItem.DisplayName = ex;
            });











            projectchildTreeItem.Items.Add(screentree);
            // The table-to-node link is set after the node is added, matching the two-way tagging
            // used for projects.
            ValueItem.SetTag("treeitem", screentree);

            if (!projectchildTreeItem.IsExpanded) projectchildTreeItem.IsExpanded = true;


            if (AddScreedToProject) OpenDocument_ResourceTable(project, ValueItem);

            Result = true;
            return Result;

        }
        #endregion - AddResourceTableTree
        #endregion - Resource table
    }
}
