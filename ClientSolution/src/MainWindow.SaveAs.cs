/*
 * Saves the current project from the main window in two stages. SaveProjectProcess runs on the UI
 * thread: it confirms with the user, picks the target path, gives the project a fresh key, renames
 * docked layout items that carry the old key, writes the start-screen image and text file and
 * clears the per-unit XML folders. It then stores the job in SaveDatainfo and opens a progress
 * window. When that window renders, a BackgroundWorker runs SaveCore, which writes the scripts and
 * the project binary and packs the folder into the target file. Thread_RunWorkerCompleted closes
 * the window, restores the detached reference data, reports the result for each save type, raises
 * the completion event and resets the shared fields.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Media;
using System.Windows.Threading;
using DevExpress.Xpf.Grid;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Progressbar;
using LibrarySolution;
using MahApps.Metro.Controls;
using Serilog;
using Path = System.IO.Path;

namespace ClientSolution
{
    public partial class MainWindow
    {

        //---------------------------------------------------------------------------------------------------------------------
        #region 프로젝트 저장 --------------------------------------------------------------------------------------------------                                          

        public bool SaveProjectProcess(ProjectData project, bool ShowMessage, bool isSaveAs, bool Checkvalidate,
            ProjectSaveType SaveType = ProjectSaveType.None, bool isClose = false)
        {
            // Stays false unless isSaveOkay is true at the end; every early return (declined
            // prompt, failed validation, cancelled dialog) returns false.
            bool result = false;
            string saveFilePath = "";
            try
            {
                // Cleared in the finally block, so the flag is reset on early returns and
                // exceptions as well.
                isSaveInProgress = true;

                if (isClose) //저장하고 닫기
                {
                    // Turning this off makes the later step clear the XML folders, because no
                    // validation run has produced them on this path.
                    project.CheckvalidateEnabled = false;
                    // Nothing has changed, so closing returns false without asking and without
                    // writing anything.
                    if (!project.AnyChanged) return result;
                    if (MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1161", "저장 하시겠습니까?"), System.Windows.MessageBoxButton.YesNo, MessageBoxImage.Question) != System.Windows.Forms.DialogResult.Yes)
                    {
                        return result;
                    }
                }
                if (Checkvalidate)
                {
                    // Validation runs before any path or key is touched, so a project that fails
                    // it is left exactly as it was.
                    if (main.ValidateCurrentProject(project, true) == false) return result;
                }

                // Stays empty when the project has no key yet, and then the layout-item rename
                // below is skipped.
                string oldKey = "";
                if (isSaveAs)
                {
                    if (MessageBoxEx.Show(project.CommonSetting.Information.ProjectName + " " + sydetro.iasm.Module.GetAppResource("__SYS_1159", "다른 이름으로 저장 하시겠습니까?"), System.Windows.MessageBoxButton.YesNo, MessageBoxImage.Question) != System.Windows.Forms.DialogResult.Yes) return result;

                    // A cancelled dialog returns here with the key unchanged; for
                    // ProjectSaveType.None the dialog has already updated ProjectLocation and
                    // ProjectName when it succeeds.
                    if (SetSavePath(project, isSaveAs, SaveType, ref saveFilePath) != true) return result;

                    if (sydetro.ExtensionString.IsNullOrEmpty(project.CommonSetting.Information.ProjectKey) == false) oldKey = project.CommonSetting.Information.ProjectKey;

                    // Save As always gets a new Guid, and the plain save path below does the same,
                    // so the key changes on every save that gets past path selection.
                    project.CommonSetting.Information.ProjectKey = Guid.NewGuid().ToString();
                    // Forces the XML folders to be cleared even when Checkvalidate was passed in.
                    project.CheckvalidateEnabled = false;
                }
                else
                {
                    // Example: a location ending in ".SMD" lowers to ".smd" and reuses the stored
                    // path; an empty location or any other extension goes to the save dialog
                    // instead.
                    string ext = Path.GetExtension(project.CommonSetting.Information.ProjectLocation.ToLower());
                    if (sydetro.ExtensionString.IsNullOrEmpty(project.CommonSetting.Information.ProjectLocation) || (!ext.Equals(".smd")))
                    {
                        if (SetSavePath(project, isSaveAs, SaveType, ref saveFilePath) != true) return result;
                    }
                    else
                    {
                        // A plain save writes straight back to the stored .smd file, Install
                        // always asks for an .ist file, and Simulation writes to the fixed
                        // simulation folder without a dialog.
                        if (SaveType == ProjectSaveType.None)
                        {
                            saveFilePath = project.CommonSetting.Information.ProjectLocation;
                        }
                        else if (SaveType == ProjectSaveType.Install)
                        {
                            if (SetSavePath(project, isSaveAs, SaveType, ref saveFilePath) != true) return result;
                        }
                        else
                        {
                            saveFilePath = PROJECTDEFINE.AppSimulationPath + PROJECTDEFINE.AppSimulationFilesPath;
                        }
                    }
                    if (sydetro.ExtensionString.IsNullOrEmpty(project.CommonSetting.Information.ProjectKey) == false) oldKey = project.CommonSetting.Information.ProjectKey;
                    project.CommonSetting.Information.ProjectKey = Guid.NewGuid().ToString();
                }

                //1. 컨트롤의 이름에 key가 들어가 있는지 그렇다면 새링 Key로 변경
                if (sydetro.ExtensionString.IsNullOrEmpty(oldKey) == false)
                {
                    // Both keys go through the same ToTrimLower and ReplaceEx("-", "") calls, so
                    // item names that contain the old key in that form get the new key in the same
                    // form; names without it are left alone.
                    if (main.MainArea.Items.Count > 0)
                    {
                        foreach (DevExpress.Xpf.Docking.BaseLayoutItem item in main.MainArea.Items)
                        {
                            if (sydetro.ExtensionString.IsNullOrEmpty(item.Name) == false)
                            {
                                item.Name = item.Name.Replace(sydetro.ExtensionString.ReplaceEx(sydetro.ExtensionString.ToTrimLower(oldKey), "-", "", false),
                                                            sydetro.ExtensionString.ReplaceEx(sydetro.ExtensionString.ToTrimLower(project.CommonSetting.Information.ProjectKey), "-", "", false));
                            }
                        }
                    }
                }
                // Paths come from the project's current location; a simulation save replaces them
                // further down, after the start-screen files are written here.
                var CurPath = ProjectDataFuncEx.GetProjectPath(project);

                for (int i = 0; i < project.AllScreens.Count; i++)
                {
                    // Only the first start screen found gets an image, because of the break.
                    if (project.AllScreens[i].isStartScreen == true)
                    {
                        // Building the image touches UI objects, so it is run through this.InvokeEx.
                        this.InvokeEx(() =>
                        {
                            MakeStartScreenImage(project.AllScreens[i], CurPath.ProjectPath);
                        });
                        break;
                    }
                }
                var f0 = CurPath.ProjectPath + "startScreen.txt";
                // The file is deleted and then appended to, so it always ends up with exactly two
                // lines: the model name through Left(7), and the current time text through
                // Left(10) with '-' turned into '.'.
                sydetro.iasm.File.DeleteFile(f0);
                sydetro.iasm.File.AppendText(f0, (project.TargetMachine.ModelName.Left(7)));
                sydetro.iasm.File.AppendText(f0, "\r\n");
                sydetro.iasm.File.AppendText(f0, DateTime.Now.ToString().Left(10).Replace('-', '.'));


                // From here on CurPath points at the simulation folder built from saveFilePath, so
                // the folder clearing and SaveCore both work on that copy.
                if (SaveType == ProjectSaveType.Simulation)
                {
                    ProjectPathData CurPathBefore = ProjectDataFuncEx.GetProjectPath(project);
                    var curPathAfter = ProjectDataFuncEx.GetProjectSimulationPath(saveFilePath);

                    CurPath = curPathAfter;

                    // The image, sound, multimedia and font folders are copied from the project's
                    // own folder, so the simulation copy carries its assets.
                    sydetro.iasm.File.CopyDirectory(CurPathBefore.Path_Image, CurPath.Path_Image);
                    sydetro.iasm.File.CopyDirectory(CurPathBefore.Path_Sound, CurPath.Path_Sound);
                    sydetro.iasm.File.CopyDirectory(CurPathBefore.Path_Multimedia, CurPath.Path_Multimedia);
                    sydetro.iasm.File.CopyDirectory(CurPathBefore.Path_Font, CurPath.Path_Font);

                }

                //xml파일은 단위별로 지움
                if (project.CheckvalidateEnabled == false)  //유효성 체크를 했을 경우에는 이미 XML이 모두 생성 되어있으므로 skip 한다.
                {
                    // Only files directly inside each folder are removed; the folders and any
                    // subfolders remain.
                    DeleteFilesInDirectory(CurPath.Path_Common);
                    DeleteFilesInDirectory(CurPath.Path_Protocol);
                    DeleteFilesInDirectory(CurPath.Path_Protocol_Old);
                    DeleteFilesInDirectory(CurPath.Path_Screen);
                    DeleteFilesInDirectory(CurPath.Path_Script);
                }


                // Reset before the worker starts, so a true left over from an earlier save cannot
                // be read as this save's result.
                isSaveOkay = false;
                // The worker and the completed handler read this object instead of taking
                // parameters; the completed handler sets it back to null.
                SaveDatainfo = new SaveDatainfos { project = project, CurPath = CurPath, filename = saveFilePath, ShowMessage = ShowMessage, isSaveAs = isSaveAs, Checkvalidate = Checkvalidate, SaveType = SaveType };

                SaveProgressBar = new ProgressBar_Single(sydetro.iasm.Module.GetAppResource("__SYS_1163", "저장중..."), false, true, 0d, 25d, 0, true);
                // The worker is started only from this handler, so the save begins once the
                // progress window has rendered its content.
                SaveProgressBar.ContentRendered += new EventHandler(SaveProgressBar_ContentRendered);
                SaveProgressBar.SimepleSetting(System.Windows.Media.Brushes.Gray, System.Windows.Media.Brushes.Black, new System.Windows.Thickness(1), System.Windows.Media.Brushes.White);
                // Runs synchronously on the dispatcher: the progress window's layout is updated,
                // then there is a 500 ms pause.
                Dispatcher?.Invoke(
                   new Action(() =>
                   {
                       SaveProgressBar.UpdateLayout();
                       sydetro.iasm.Process.Sleep(500);
                   }));
                // isSaveOkay is shared with the worker and left as it is here: the completed
                // handler still reads it, and the next save clears it before its worker starts.
                if (isSaveOkay)
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                // The message names this method and includes the stack trace; result stays false.
                MessageBoxEx.Show(ex.Message + "\r\n위치 : SaveProjectProcess\r\n" + ex.StackTrace, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
            }
            finally
            {
                isSaveInProgress = false;
            }
            return result;
        }

        /// <summary>
        /// Does nothing for a folder that does not exist; an exception from a delete goes up to the
        /// caller's catch.
        /// </summary>
        void DeleteFilesInDirectory(string directoryPath)
        {
            if (Directory.Exists(directoryPath))
            {
                string[] files = Directory.GetFiles(directoryPath);
                foreach (string file in files)
                {
                    System.IO.File.Delete(file);
                }
            }
        }

        /// <summary>
        /// 저장 경로 체크
        /// </summary>
        /// <param name="project"></param>
        /// <param name="isSaveAs"></param>
        /// <param name="SaveType"></param>
        /// <param name="saveFilePath"></param>
        /// <returns></returns>
        public bool SetSavePath(ProjectData project, bool isSaveAs, ProjectSaveType SaveType, ref string saveFilePath)
        {
            // Returns false only when a dialog is cancelled; a SaveType not listed leaves
            // saveFilePath unchanged and returns true.
            switch (SaveType)
            {
                case ProjectSaveType.None:
                    {
                        SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                        saveFileDialog1.Title = sydetro.iasm.Module.GetAppResource("__SYS_1162", "프로젝트를 저장 하세요.");
                        // The dialog proposes the project name, and for Save As it opens in the
                        // folder of the current location when that folder is known.
                        saveFileDialog1.FileName = project.CommonSetting.Information.ProjectName;
                        saveFileDialog1.Filter = "(sybeTra ProjectFile)|*." + PROJECTDEFINE.ProjectExt;
                        if (isSaveAs == true)
                        {
                            if (sydetro.iasm.File.GetFilePath(project.CommonSetting.Information.ProjectLocation) != "")
                                saveFileDialog1.InitialDirectory = sydetro.iasm.File.GetFilePath(project.CommonSetting.Information.ProjectLocation);
                        }
                        if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            // One assignment sets both the output path and ProjectLocation;
                            // ProjectName becomes the chosen file's name part, which later window
                            // titles and log lines use.
                            saveFilePath = project.CommonSetting.Information.ProjectLocation = saveFileDialog1.FileName;
                            project.CommonSetting.Information.ProjectName = sydetro.iasm.File.GetFileOnlyName(saveFileDialog1.FileName);
                        }
                        else
                        {
                            return false;
                        }
                        // The recent-project list is updated only after a path was accepted.
                        RecentPorjectCheck(project);
                    }
                    break;
                case ProjectSaveType.Install:
                    {
                        SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                        saveFileDialog1.Title = sydetro.iasm.Module.GetAppResource("__SYS_1162", "프로젝트를 저장 하세요.");
                        // Install picks only the output .ist file and changes neither the
                        // project's location nor its name.
                        saveFileDialog1.Filter = "(sybeTra InstallFile)|*.ist";
                        if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            saveFilePath = saveFileDialog1.FileName;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    break;
                case ProjectSaveType.Simulation:
                    {
                        SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                        saveFileDialog1.Title = sydetro.iasm.Module.GetAppResource("__SYS_1162", "프로젝트를 저장 하세요.");
                        saveFileDialog1.FileName = project.CommonSetting.Information.ProjectName;
                        saveFileDialog1.Filter = "(sybeTra ProjectFile)|*." + PROJECTDEFINE.ProjectExt;
                        if (isSaveAs == true)
                        {
                            if (sydetro.iasm.File.GetFilePath(project.CommonSetting.Information.ProjectLocation) != "")
                                saveFileDialog1.InitialDirectory = sydetro.iasm.File.GetFilePath(project.CommonSetting.Information.ProjectLocation);
                        }
                        if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            // Location and name are taken from the dialog, but saveFilePath is
                            // replaced below by the fixed simulation folder, so the chosen file
                            // only changes the project information.
                            saveFilePath = project.CommonSetting.Information.ProjectLocation = saveFileDialog1.FileName;
                            project.CommonSetting.Information.ProjectName = sydetro.iasm.File.GetFileOnlyName(saveFileDialog1.FileName);
                        }
                        else
                        {
                            return false;
                        }
                        RecentPorjectCheck(project);
                        saveFilePath = PROJECTDEFINE.AppSimulationPath + PROJECTDEFINE.AppSimulationFilesPath;//저장할 폴더 지정
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        ///  저장
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SaveProgressBar_ContentRendered(object sender, EventArgs e)
        {
            // A fresh worker is made for each render event; DoWork runs off the UI thread and
            // RunWorkerCompleted comes back to the thread that started it.
            BackgroundWorker thread = new BackgroundWorker();
            thread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Thread_RunWorkerCompleted);
            thread.DoWork += new DoWorkEventHandler(Thread_DoWork);
            if (!thread.IsBusy)
                thread.RunWorkerAsync();
        }


        /// <summary>
        /// 실제 저장하는 부분: writes the script files and the project binary (CurPath.ProjectBin)
        /// into the project folder, then packs the folder into the .smd file (Tar when
        /// ZipisMiledor, else GZip with CompressHeader). A simulation save leaves the folder
        /// unpacked. Returns false and sets ErrorMeg when a write fails.
        /// </summary>
        public bool SaveCore(SaveDatainfos info)
        {
            bool Result = false;
            ProjectData project = info.project;
            ProjectPathData CurPath = info.CurPath;

            // DoCompile writes the script files only while isScriptCreate is set.
            isScriptCreate = true;
            // Compiles all scripts with mode 1 while the flag above is set, so the script files
            // land in the project folder before it is packed.
            DoCompile(project.AllScript.Items.ToArray(), 1);
            isScriptCreate = false;

            // The model's reference data is not stored in the file; Thread_RunWorkerCompleted puts
            // it back after a successful save.
            TempDataReferData = project.TargetMachine.ReferenceComm;
            // Detached so HwCommStruct.ToByteSW leaves it out of the saved bytes;
            // TempDataReferData keeps it for the restore.
            project.TargetMachine.ReferenceComm = null;
            byte[] SaveData = HwCommStruct.ToByteSW(project);
            // The binary is written first, and packing runs only if that write succeeded; a
            // simulation save stops after the binary.
            bool Saveok = sydetro.iasm.File.SaveBinary(CurPath.ProjectBin, SaveData);
            if (Saveok && info.SaveType != ProjectSaveType.Simulation)
            {
                // When ZipisMiledor is set the Tar utility packs the folder using the project key
                // and model ID; otherwise the folder is GZip-compressed with CompressHeader.
                if (PROJECTDEFINE.ZipisMiledor)
                    Saveok = new Miledor.TarUtility().Tie(CurPath.ProjectPath, info.filename, project.CommonSetting.Information.ProjectKey, project.TargetMachine.ModelID);
                else
                    Saveok = sydetro.iasm.Zip.CompressGZipFile(CurPath.ProjectPath, info.filename, PROJECTDEFINE.CompressHeader, false);
            }
            if (!Saveok)
            {
                // On failure the reference data is restored here, and ErrorMeg is later shown by
                // the completed handler.
                project.TargetMachine.ReferenceComm = TempDataReferData;
                ErrorMeg = sydetro.iasm.Module.GetAppResource("", "프로젝트가 저장되지 않았습니다");
                return Result;
            }

            Result = true;
            return Result;
        }

        void Thread_DoWork(object sender, DoWorkEventArgs e)
        {
            #region 변환처리
            // The result goes into the shared isSaveOkay; an exception thrown by SaveCore leaves
            // it at the false set before the worker started.
            isSaveOkay = SaveCore(SaveDatainfo);

            #endregion
        }
        void Thread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (SaveProgressBar != null)
                {
                    // The progress window is closed first, whatever the outcome.
                    SaveProgressBar.Exit();
                }

                #region 저장 후 처리

                // Without a job object, reporting is skipped, but ErrorMeg and the other shared
                // fields are still reset below.
                if (SaveDatainfo != null)
                {
                    if (isSaveOkay)
                    {
                        switch (SaveDatainfo.SaveType)
                        {
                            case ProjectSaveType.None:
                            case ProjectSaveType.Install:
                                if (SaveDatainfo.ShowMessage)
                                {
                                    // The confirmation box is queued at ContextIdle rather than
                                    // shown straight away.
                                    sydetro.ExtensionControl.InvokeEx(this, () =>
                                    {
                                        MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1204", "프로젝트가 저장되었습니다"), System.Windows.MessageBoxButton.OK, MessageBoxImage.Information);
                                    }, DispatcherPriority.ContextIdle);
                                }
                                // For a developer build or the Designer auth mode, the extract
                                // folder is opened in the file explorer.
                                if (LibrarySolution.PROJECTDEFINE.isFenbemexDeveloper || CONFIG.CustomAuthMode == CustomAuthMods.Designer) sydetro.iasm.Process.RunExplorer(SaveDatainfo.project.CommonSetting.Information.ProjectExtractDir);
                                if (StartProjectData != null)
                                {
                                    if (SaveDatainfo.SaveType == ProjectSaveType.Install)
                                    {
                                        // After an Install save, StartProjectData gets back the
                                        // name and location stored in its temp tags, when these
                                        // are not empty, before the title and model info are
                                        // refreshed.
                                        var pName = StartProjectData.GetTagString("tempProjectName");
                                        var pLoaction = StartProjectData.GetTagString("tempProjectLocation");
                                        if (ExtensionString.IsNullOrEmpty(pName) == false) StartProjectData.CommonSetting.Information.ProjectName = pName;
                                        if (ExtensionString.IsNullOrEmpty(pLoaction) == false) StartProjectData.CommonSetting.Information.ProjectLocation = pLoaction;
                                    }

                                    ProjectWindowsTitle(StartProjectData);
                                    ProjectModelNameInfo(StartProjectData);
                                }
                                break;
                            case ProjectSaveType.Simulation:
                                break;
                        }
                        // On success the detached reference data is put back for every save type.
                        SaveDatainfo.project.TargetMachine.ReferenceComm = TempDataReferData;

                        switch (SaveDatainfo.SaveType)
                        {
                            case ProjectSaveType.None:
                                // Only a normal save clears the change flags; Install and
                                // Simulation leave AnyChanged set, so a later close still prompts.
                                SaveDatainfo.project.ClearChanged();
                                break;
                            case ProjectSaveType.Install:
                                break;
                            case ProjectSaveType.Simulation:
                                break;
                        }

                        switch (SaveDatainfo.SaveType)
                        {
                            case ProjectSaveType.None:
                                // Writes a line to the output log: Save As and plain save get
                                // different labels, and Install gets its own label.
                                if (SaveDatainfo.isSaveAs) OutputMessage(sydetro.iasm.Module.GetAppResource("__SYS_1205", "프로젝트 다른 이름으로 저장"), SaveDatainfo.project.CommonSetting.Information.ProjectName);
                                else OutputMessage(sydetro.iasm.Module.GetAppResource("__SYS_1206", "프로젝트 저장"), SaveDatainfo.project.CommonSetting.Information.ProjectName);
                                break;
                            case ProjectSaveType.Install:
                                OutputMessage(sydetro.iasm.Module.GetAppResource("__SYS_1207", "인스톨용 프로젝트 만들기"), "");
                                break;
                            case ProjectSaveType.Simulation:
                                break;
                        }
                    }
                    else
                    {
                        // On failure a box is shown only if SaveCore set ErrorMeg.
                        if (sydetro.ExtensionString.IsNullOrEmpty(ErrorMeg) == false)
                        {
                            sydetro.ExtensionControl.InvokeEx(this, () =>
                            {
                                MessageBoxEx.Show(ErrorMeg, System.Windows.MessageBoxButton.OK, MessageBoxImage.Error);
                            }, DispatcherPriority.ContextIdle);
                        }
                    }
                    // The completion event is raised on success and on failure and carries the
                    // result; Simulation uses its own event.
                    switch (SaveDatainfo.SaveType)
                    {
                        case ProjectSaveType.None:
                        case ProjectSaveType.Install:
                            if (SaveCompletedEvent != null) SaveCompletedEvent(isSaveOkay);
                            break;
                        case ProjectSaveType.Simulation:
                            if (SaveCompleted_SimmulEvent != null) SaveCompleted_SimmulEvent(isSaveOkay);
                            break;
                    }
                }
                // The shared state is reset so the next save starts without a leftover message,
                // job or reference data.
                ErrorMeg = "";
                #endregion
                SaveDatainfo = null;
                TempDataReferData = null;
            }
            catch (Exception ex)
            {
                // Errors in post-save handling are shown with this method's name and stack trace
                // and are not raised further.
                MessageBoxEx.Show(ex.Message + "\r\n위치 : Thread_RunWorkerCompleted\r\n" + ex.StackTrace, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
            }
        }

        #endregion
        ///-----------------------------------------------------------------------------------------------------------------------
    }
}
