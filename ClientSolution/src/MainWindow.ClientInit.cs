/*
 * Sets up the main designer window at startup, runs periodic auto-backup and tears everything down
 * on close. CLIENT_InitializeComponent runs a fixed chain of setup steps: compression choice,
 * communication, folders, bundled resource updates, fonts, the image index, theme, view model,
 * models, devices, background Init calls and cursors. CLIENT_InitControl then wires the tree,
 * layout and docking and checks the LeadTools license. CLIENT_LoadComplete reopens projects after
 * a crash or from a marker file. The timer tick backs up open projects into
 * CONFIG.AbnormalProjectList, which the next start reads to offer recovery.
 */
using DevExpress.Xpf.Docking;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.IO;
using System.Reflection;
using System.Timers;
using DevExpress.Xpf;
using DevExpress.Xpf.Ribbon;
using System.Windows.Markup;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using sydetro;
using static sydetro.iasm;

namespace ClientSolution
{
    public partial class MainWindow
    {
        public GraphicDrawingPannelLibrary.MainDraw LastDrawPanel
        {
            get { return _LastDrawPanel; }
            set { _LastDrawPanel = value; }
        }
        public MenuCommandClass ViewModel { get; set; }
        /// <summary>
        /// Returns true unless the "mode" argument is "network" and iasm.ComputerInfo.isWin8()
        /// reports true. For example, mode "Network " becomes "network" after trim and lowercase,
        /// and on such a system the result is false.
        /// </summary>
        public static bool NeedAdministrator(NameValueCollection nvArgs)
        {
            bool iReturn = true;
            string mode = nvArgs.Get("mode").ToTrimLower();
           
                if (mode == "network")
                {
                    if (iasm.ComputerInfo.isWin8()) iReturn = false;
                }
            
            return iReturn;
        }
        public static bool ProcessArgument(NameValueCollection nvArgs)
        {
            bool iReturn = false;

            string mode = nvArgs.Get("mode").ToTrimLower();
          
            return iReturn;
        }
        public bool CLIENT_ProgramUpgraded(string OldVersion, string NewVersion)
        {
            return true;
        }
        /// <summary>
        /// Fixes the splash screen message and about font sizes at 18 and its ratio at 1, and sets
        /// PROJECTDEFINE.ConfigPath to an empty string; it always returns true.
        /// </summary>
        public static bool CLIENT_ProgramInit(App App)
        {
            bool iReturn = true;

            FrmSplash.MessageFontSize = 18;
            FrmSplash.AboutFontSize = 18;
            FrmSplash.Ratio = 1;
            PROJECTDEFINE.ConfigPath = "";
            
            return iReturn;
        }
        /// <summary>
        /// Looks the theme up by name first and registers a new standard theme only when none
        /// exists, so after the first call the same registered instance is returned for that name.
        /// </summary>
        DevExpress.Xpf.Core.Theme GetTheme(string name)
        {
            var result = DevExpress.Xpf.Core.Theme.FindTheme(name);
            if (result == null)
            {
                result = new DevExpress.Xpf.Core.Theme(name) { IsStandard = true };
                DevExpress.Xpf.Core.Theme.RegisterTheme(result);
            }
            return result;
        }
        /// <summary>
        /// Runs path setup before loading the default keys and the config.
        /// </summary>
        private void InitFolder()
        {
            ProjectInitFunc.ProjectPathInit();
            DefultKeyLoad();
            ConfigLoad();
        }
        #region 기본 이벤트

        /// <summary>
        /// Each stage sits in its own try block, so a failing stage shows its location and stack
        /// trace and the next stage still runs. The compression mode comes from CONFIG.isMiledorZip
        /// when set; otherwise the user is asked Yes/No on every start. The image index maps each
        /// lowercased file name to its path. It skips txt, bin and extensionless files, and the
        /// first path wins when names repeat. The long run of Init calls happens on a background
        /// task with exceptions ignored, so startup does not wait for it. Cursors are built from
        /// byte-array resources only while still null.
        /// </summary>
        private void CLIENT_InitializeComponent()
        {
            if (CONFIG.isMiledorZip)
            {
                PROJECTDEFINE.ZipisMiledor = true;
            }
            else
            {
                if (MessageBoxEx.Show("압축 방식을 선택 하세요. \r\n evneza 압축 : YES , 이전 압축(ZIP) : NO", MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    PROJECTDEFINE.ZipisMiledor = true;
                }
                else
                {
                    PROJECTDEFINE.ZipisMiledor = false;
                }
            }
            #region 통신 초기화
            try
            {
                PROJECTDEFINE.MessageTest("Communication Module initalize..", false);
                Message("Communication Module initalize..", BalloonIcon.Info, true);

                COMMINIT();
            }
            catch (Exception exception)
            {
                MessageBoxEx.Show("위치 : CLIENT_InitializeComponent(통신초기화)\r\n" + exception.StackTrace);
            }
            #endregion
            #region 폴더 초기화
            try
            {
                PROJECTDEFINE.MessageTest("Reference Folder initalize..", false);
                Message("Reference Folder initalize..", BalloonIcon.Info, true);
                InitFolder();
            }
            catch (Exception exception)
            {
                MessageBoxEx.Show("위치 : CLIENT_InitializeComponent(폴더초기화)\r\n" + exception.StackTrace);
            }
            #endregion
            #region 스크립트 폴더
            try
            {
                PROJECTDEFINE.AppScriptRoot = PROJECTDEFINE.AppDataRoot + PROJECTDEFINE.FolderName_Script + "\\";
                iasm.File.CreateDirectory(PROJECTDEFINE.AppScriptRoot);
            }
            catch (Exception exception)
            {
                MessageBoxEx.Show("위치 : CLIENT_InitializeComponent(스크립트설치)\r\n" + exception.StackTrace);
            }
            #endregion
            #region 시뮬레이션 초기화
            try
            {
                PROJECTDEFINE.MessageTest("Simulation initalize..", false);
                Message("Simulation initalize..", BalloonIcon.Info, true);
                SimulationInit();
            }
            catch (Exception exception)
            {
                MessageBoxEx.Show("위치 : CLIENT_InitializeComponent(시물레이션)\r\n" + exception.StackTrace);
            }
            #endregion
            #region 모델 폴더
            try
            {
                PROJECTDEFINE.MessageTest("참조 파일 업데이트 체크..", false);
                IniModelData();
            }
            catch (Exception exception)
            {
                MessageBoxEx.Show("위치 : CLIENT_InitializeComponent(참조파일업데이트)\r\n" + exception.StackTrace);
            }
            #endregion
            #region 라이브러리
            try
            {
                PROJECTDEFINE.MessageTest("Library initalize..", false);
                Message("Library initalize..", BalloonIcon.Info, true);
                InitDefaultLibrary();
                KeyWindowsDefaultBase();
            }
            catch (Exception exception)
            {
                MessageBoxEx.Show("위치 : CLIENT_InitializeComponent(라이브러리업데이트)\r\n" + exception.StackTrace);
            }
            #endregion
            #region 폰트 초기화
            try
            {
                PROJECTDEFINE.MessageTest("Font initalize..", false);
                Message("Font initalize..", BalloonIcon.Info, true);
                PROJECTDEFINE.MessageTest("Font BitmapFontInit..", false);
                BitmapFontInit();
                PROJECTDEFINE.MessageTest("Font VectorFontInit..", false);
                VectorFontInit();
                PROJECTDEFINE.MessageTest("Font LoadFontsFont..", false);
                LoadFontsFont();

            }
            catch (Exception exception)
            {
                MessageBoxEx.Show("위치 : CLIENT_InitializeComponent(폰트초기화)\r\n" + exception.StackTrace);
            }
            #endregion

            #region 이미지 정보 자체에서 

            try
            {
                PROJECTDEFINE.MessageTest("이미지 파일 모든 정보를 가져온다..", false);
                foreach (string filePath in iasm.File.GetDirectoryList(PROJECTDEFINE.AppImageLibraryRoot))
                {
                    //파일명에서 딤자로 된 이미지 데이타 이름 가져와서 리스트에 추가
                    string fileexten = iasm.File.GetFileExtension(filePath, true).ToTrimLower();
                    if (fileexten == "txt" || fileexten.IsNullOrEmpty() || fileexten == "bin")
                    {

                    }
                    else
                    {
                        string fileName = iasm.File.GetFileRealName(filePath).ToTrimLower();
                        if (!PROJECTDEFINE.ImageLibraryFileListData.ContainsKey(fileName)) PROJECTDEFINE.ImageLibraryFileListData.Add(fileName, filePath);
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBoxEx.Show("위치 : CLIENT_InitializeComponent(기본라이브러리 정보 가져오기)\r\n" + exception.StackTrace);
            }

            #endregion

            #region 테마
            try
            {
                PROJECTDEFINE.MessageTest("Theme Setting..", false);
                Message("Theme Setting..", BalloonIcon.Info, true);

                this.DataContext = this;
                BorderBrush = System.Windows.Media.Brushes.Silver;
                BorderThickness = new System.Windows.Thickness(1);
                DevExpress.Xpf.Core.ThemeManager.ApplicationThemeName = "LightGray";
            }
            catch (Exception exception)
            {
                MessageBoxEx.Show("위치 : CLIENT_InitializeComponent(테마설정)\r\n" + exception.StackTrace);
            }
            #endregion



            #region MenuCommand Class 초기화
            try
            {
                PROJECTDEFINE.MessageTest("MenuCommandClass Initalize..", false);
                Message("MenuCommandClass Initalize..", BalloonIcon.Info, true);

                ViewModel = new MenuCommandClass(this);
            }
            catch (Exception exception)
            {
                MessageBoxEx.Show("위치 : CLIENT_InitializeComponent(모델초기화)\r\n" + exception.StackTrace);
            }

            #endregion

            #region 모델데이터 로드
            try
            {
                PROJECTDEFINE.MessageTest("Load Model Data..", false);
                Message("Load Model Data..", BalloonIcon.Info, true);
                LoadAllModels();
            }
            catch (Exception exception)
            {
                MessageBoxEx.Show("위치 : CLIENT_InitializeComponent(전체 모델 환원)\r\n" + exception.StackTrace);
            }
            #endregion
            #region 디바이스
            try
            {
                PROJECTDEFINE.MessageTest("Device Data...", false);
                Message(" Device Data..", BalloonIcon.Info, true);
                LoadAllDevice();
            }
            catch (Exception exception)
            {
                MessageBoxEx.Show("위치 : CLIENT_InitializeComponent(전체 디바이스 환원)\r\n" + exception.StackTrace);
            }
            #endregion
            #region 메모리 초기화
            try
            {
                PROJECTDEFINE.MessageTest("Memory Initialize..", false);
                Message("Memory Initialize..", BalloonIcon.Info, true);
                iasm.TaskEx(() =>
                {
                    ReferenceFileFunc.Init();
                    ObjectInitFunc.Init();
                    PropertySetFunc.Init();
                    AddressFunc.Init();
                    AutoFillFunc.Init();
                    ConnectedDeviceFunc.Init();
                    BackgroundFunc.Init();
                    DrawClass.Init();
                    DrawTextFunc.Init();
                    FontFunc.Init();
                    LanguageFunc.Init();
                    LeadTools.Init();
                    LibraryFunc.Init();
                    PointFunc.Init();
                    ProjectInitFunc.Init();
                    ProjectDataFuncEx.Init();
                    ScreenFunc.Init();
                    ScriptFunc.Init();
                    ObjectFunc.Init();
                    DisplayFunc.Init();
                    GraphicNLampFunc.Init();
                    SpeicalButtonFunc.Init();
                    MultiMediaFunc.Init();
                    BlinkFunc.Init();
                    SoundFunc.Init();
                    SpeicalButtonlayoutFunc.Init();
                    TableFunc.Init();
                    DataTableFunc.Init();
                    LoggingTableFunc.Init();
                    SystemLoggingTableFunc.Init();
                    AlarmExplorerFunc.Init();
                    LogAlarmFunc.Init();
                    RecipeListEditFunc.Init();
                    FileListManagerFunc.Init();
                    UIControlFunc.Init();
                    ProBufFunc.Init();
                    PROJECTDEFINE.MessageTest("Memory Initialize.. 완료", false);
                }, AggregateExceptionHandle.IgnoreException);
            }
            catch (Exception exception)
            {
                MessageBoxEx.Show("위치 : CLIENT_InitializeComponent SmartDesignerLibrary 메모리 초기화\r\n" + exception.StackTrace);
            }

            try
            {
                PROJECTDEFINE.MessageTest("고정핀 잠근 표시를 위한 기본값 가져오기", false);
                if (PROJECTDEFINE.LockCusor == null)
                {
                    Byte[] res = (Byte[])(Application.Current.Resources["CursorLock"]);

                    if (res != null)
                    {
                        Stream stream = new MemoryStream(res);

                        if (stream != null)
                            PROJECTDEFINE.LockCusor = new System.Windows.Input.Cursor(stream);

                        stream.Dispose();
                        stream.Close();
                    }
                }

                PROJECTDEFINE.MessageTest("스포이트 표시를 위한 기본값 가져오기", false);
                if (PROJECTDEFINE.SpCusor == null)
                {
                    Byte[] res = (Byte[])(Application.Current.Resources["CursorSp"]);

                    if (res != null)
                    {
                        Stream stream = new MemoryStream(res);

                        if (stream != null)
                            PROJECTDEFINE.SpCusor = new System.Windows.Input.Cursor(stream);

                        stream.Dispose();
                        stream.Close();
                    }
                }
            }
            catch
            {
            }
            try
            {
                Message("UI Control Initialize..", BalloonIcon.Info, true);
                PROJECTDEFINE.MessageTest("UI 초기화 미리부르기.. UserFlowAlram", false);
                new UserFlowAlram();

            }
            catch (Exception exception)
            {
                MessageBoxEx.Show("위치 : CLIENT_InitializeComponent SmartDesignerLibrary UI Control Initialize\r\n" + exception.StackTrace);

            }
      
            #endregion
            
        }
        /// <summary>
        /// Builds the status line as "Title : Meg " followed by the current time, e.g. ("Build",
        /// "done") gives "Build : done " plus the date and time.
        /// </summary>
        public void OutputMessage(string Title, string Meg = "")
        {

            MainMessage = Title + " : " + Meg + " "+DateTime.Now.ToString();

        }
        /// <summary>
        /// Sets up the trees before restoring the saved layout and creating the layout buttons,
        /// then hooks the dock closing and restoring handlers.
        /// </summary>
        private bool CLIENT_InitControl()
        {
            bool iReturn = true;
            PROJECTDEFINE.MessageTest("Loaded Layout..", false);
            Message("Loaded Windows..", BalloonIcon.Info, true);
            PROJECTDEFINE.MessageTest("Tree 초기화..", false);
            InitProjectTree();
            InitContextTree();

            PROJECTDEFINE.MessageTest("RestoreLayout..", false);
            RestoreLayout();

            PROJECTDEFINE.MessageTest("InitLayoutButtons..", false);
            InitLayoutButtons();
            this.DockMain.DockItemClosing += new DevExpress.Xpf.Docking.Base.DockItemCancelEventHandler(DockMain_DockItemClosing);
            this.DockMain.DockItemRestoring += new DevExpress.Xpf.Docking.Base.DockItemCancelEventHandler(this.DockMain_DockItemRestoring);
            // Floating panels are allowed to leave the main window and float on the desktop.
            DockMain.FloatingMode = FloatingMode.Desktop;

            try
            {
                try
                {
                    PROJECTDEFINE.MessageTest("LeadTools SetLicense", false);

                    // The result turns false only when the LeadTools license call reports failure
                    // or throws; tree and layout failures do not change it.
                    if (LibrarySolution.LeadTools.SetLicense() == false) iReturn = false;
                }
                catch (Exception exception)
                {
                    System.Windows.MessageBox.Show(exception.Message + exception.StackTrace);
                    iReturn = false;
                }
            }
            catch
            {
            }

            PROJECTDEFINE.MessageTest("UI 초기화......", false);

            return iReturn;
        }
        /// <summary>
        /// Updates command availability first, then hands the project-opening work to a background
        /// task. That task marshals it back to the UI thread at ContextIdle priority, so it runs
        /// once the window has finished its pending layout work.
        /// </summary>
        private void CLIENT_LoadComplete()
        {
         
            MenuCanExec();
            iasm.TaskEx(() =>

            {
                this.InvokeEx(() =>
                {
                    try
                    {
                        bool AbNormaFlag = false;

                        if (CONFIG.AbnormalProjectList.Count > 0)
                        {
                            // Counts running processes that share this executable's name; the
                            // recovery prompt appears only when this is the sole instance, so a
                            // second copy does not reopen projects listed by a running one.
                            string nowProcessName = System.Diagnostics.Process.GetCurrentProcess().ProcessName;
                            System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName(nowProcessName);

                            if (processes.Length <= 1)
                            {
                                if (MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_3046", "비 정상 종료된 프로젝트를 복구 하시겠습니까? "), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                                {
                                    AbNormaFlag = true;
                                }
                            }
                        }

                        if (AbNormaFlag)
                        {
                            ProjectData projdata = null;

                            // Paths that no longer exist are skipped, which also covers empty
                            // entries left by the backup routine. projdata ends up holding the
                            // result of the last existing file opened, and only that project
                            // becomes the start project.
                            foreach (string filepath in CONFIG.AbnormalProjectList)
                            {
                                if (System.IO.File.Exists(filepath))
                                {
                                    projdata = OpenProject(filepath);


                                    //새로 만들어진 프로젝트로 저장
                                    projdata?.SetChanged("NewCreate", "1", "1");
                                }
                            }

                            if (projdata != null)
                                SetStartProject(projdata);

                        }
                        else
                        {
                            // Without recovery, a marker text file may name a project to open. The
                            // marker is deleted before opening, so the request is acted on once;
                            // an empty or stale path shows the start screen instead.
                            string _openProjectsPath = iasm.File.OpenText(@"c:\atDesigner.txt");

                            if (!_openProjectsPath.IsNullOrEmpty())
                            {
                                if (iasm.File.FileExist(_openProjectsPath))
                                {
                                    iasm.File.DeleteFile("c:\\atDesigner.txt");
                                    ProjectData projdata = OpenProject(_openProjectsPath);
                                    if (projdata != null)
                                        SetStartProject(projdata);
                                }
                                else
                                {
                                    AddStartScreen();
                                }
                            }
                            else
                            {
                                AddStartScreen();
                            }
                        }

                        //비정상 종료 관련

                        SaveConfig(true);
                    }
                    catch (Exception exception)
                    {
                        MessageBoxEx.Show("위치 : CLIENT_InitControl\r\n" + exception.StackTrace);
                    }
                }, System.Windows.Threading.DispatcherPriority.ContextIdle, AggregateExceptionHandle.IgnoreException);


            }, AggregateExceptionHandle.IgnoreException);

        }

        /// <summary>
        /// Closes projects before saving keys, config and layout, then clears old temp folders. Any
        /// exception ends the sequence silently, skipping the steps after it.
        /// </summary>
        private void CLIENT_Close()
        {
            try
            {
                CloseAllProject();
                DefultKeySave();
                ContfigSave();
                BaseTimer.Stop();
                SaveConfig(true);
                CloseAllCenterScreen();
                SaveLayout();
                TempDirDelete();
            }
            catch { }
        }
        /// <summary>
        /// Deletes each direct subfolder of the local temp directory whose last access date is
        /// before today. A folder last used yesterday gives a difference of -1 days and is removed;
        /// one used today gives 0 and stays.
        /// </summary>
        private void TempDirDelete()
        {

            string _Path = iasm.ComputerInfo.GetLocalTempDir().AddRight("\\");

            List<DirectoryInfo> _dirlist = iasm.File.GetDirectorySubDirectory(_Path, false);
            for (int i = 0; i < _dirlist.Count; i++)
            {
                if ((_dirlist[i].LastAccessTime.Date - DateTime.Today).Days.ToInteger() < 0)
                {
                    DirectoryInfo datime = _dirlist[i];
                    iasm.File.DeleteDirectory(datime.FullName, true);
                }
            }
        }
        #endregion
        #region 업데이트 요구되는 루틴


        /// <summary>
        /// 모델 영역 지정
        /// </summary>
        private void IniModelData()
        {
            // The version text lives beside the bundled archive as "Model.Zip.txt", but the files
            // come from the unpacked Model folder, which is copied rather than extracted.
            string ReferenceFileFolderName = iasm.Module.AppPath() + "Data\\Component\\Model.Zip";
            string ReferenceFileModelFolderName = iasm.Module.AppPath() + "Data\\Component\\Model";

            //모델 폴더 이름이 모델 인 경우만 체크
            if (Directory.Exists(ReferenceFileModelFolderName))
            {
                //쓰기가 될 폴더 지정
                string TempReferenceFileZipiPath = PROJECTDEFINE.AppModelRoot;

                string _NewVesion = iasm.File.OpenText(ReferenceFileFolderName + ".txt");
                string _OldVesion = iasm.File.OpenText(TempReferenceFileZipiPath + "Model.zip.txt");

                // Compares the installed version text with the shipped one; only a newer shipped
                // version clears the model folder and copies the files again.
                if (iasm.Version.CheckNewVersion(_OldVesion, _NewVesion))
                {
                    FrmSplash.Message("Update Reference FIles..");
                    iasm.File.DeleteDirectory(TempReferenceFileZipiPath, false);
                    iasm.File.CreateDirectory(PROJECTDEFINE.AppModelRoot);
                    iasm.File.CreateDirectory(TempReferenceFileZipiPath);

                    string dir = iasm.Module.AppPath();
                    string fileName = dir + "Data\\Component\\Model\\";

                    iasm.File.CopyDirectory(fileName, TempReferenceFileZipiPath);
                    // The version text is written only after the copy returns, so a copy that
                    // throws leaves the old version text and the update is tried again on the next
                    // start.
                    iasm.File.SaveText(TempReferenceFileZipiPath + "Model.zip.txt", _NewVesion);
                }
            }
        }

        /// <summary>
        /// 최신 라이브러리 자동 업데이트
        /// </summary>
        private void InitDefaultLibrary()
        {

            // Each library type is checked on its own in this order: Part, Object, KEY, Screen,
            // Image.
            LibraryCheckBase(LibrarySolution.LibraryTypes.Part);
            LibraryCheckBase(LibrarySolution.LibraryTypes.Object);
            LibraryCheckBase(LibrarySolution.LibraryTypes.KEY);
            LibraryCheckBase(LibrarySolution.LibraryTypes.Screen);
            LibraryCheckBase(LibrarySolution.LibraryTypes.Image);
        }
        private void KeyWindowsDefaultBase()
        {
            string zDir = iasm.Module.AppPath() + "Data\\Library\\";
            string TempReferenceFileZipiPath = PROJECTDEFINE.AppDefaultKeyWindowsPath;
            string ReferenceKeyWindowsFileName = PROJECTDEFINE.DefaultKeyWindowsFolderName;
            bool UseFlag = false;
            string NewVesion = "";

            // When the installed folder has no version file, this is treated as a first install:
            // the folder is wiped and the archive is always extracted.
            if (iasm.File.FileExist(TempReferenceFileZipiPath + PROJECTDEFINE.LibraryTempVersionName))
            {
                NewVesion = iasm.File.OpenText(zDir + "\\" + ReferenceKeyWindowsFileName + "\\" + PROJECTDEFINE.LibraryTempVersionName);
                string _OldVesion = iasm.File.OpenText(TempReferenceFileZipiPath + PROJECTDEFINE.LibraryTempVersionName);

                // An installed version file leads to extraction only when the shipped version is
                // newer; otherwise the existing key windows are left as they are.
                if (iasm.Version.CheckNewVersion(_OldVesion, NewVesion))
                {
                    iasm.File.DeleteDirectory(PROJECTDEFINE.AppDefaultKeyWindowsPath, false);
                    iasm.File.CreateDirectory(PROJECTDEFINE.AppDefaultKeyWindowsPath);
                    UseFlag = true;
                }
            }
            else
            {
                UseFlag = true;
                NewVesion = iasm.File.OpenText(zDir + "\\" + ReferenceKeyWindowsFileName + "\\" + PROJECTDEFINE.LibraryTempVersionName);
                iasm.File.DeleteDirectory(PROJECTDEFINE.AppDefaultKeyWindowsPath, false);
                iasm.File.CreateDirectory(PROJECTDEFINE.AppDefaultKeyWindowsPath);
            }

            if (UseFlag)
            {
                string fileName = zDir + ReferenceKeyWindowsFileName + "\\" + ReferenceKeyWindowsFileName + ".zip";

                iasm.Zip.UnZip(fileName, PROJECTDEFINE.AppDefaultKeyWindowsPath);
                // The version file is saved after UnZip, so an extraction that throws leaves the
                // installed version unchanged.
                iasm.File.SaveText(TempReferenceFileZipiPath + PROJECTDEFINE.LibraryTempVersionName, NewVesion);
            }
        }
        #endregion

        #region 베이스루틴
        private void VectorFontInit()
        {
            string fileName = iasm.Module.AppPath() + "Data\\Component\\VertorFont.zip";
            if (iasm.File.FileExist(fileName))
            {
                string TempReferenceFileZipiPath = PROJECTDEFINE.AppVectorFontPath;

                string _NewVesion = iasm.File.OpenText(fileName + ".txt");
                string _OldVesion = iasm.File.OpenText(TempReferenceFileZipiPath + "VertorFont.zip.txt");

                // Same update pattern as the other bundled archives: compare versions, wipe the
                // target folder, extract, then record the new version text last.
                if (iasm.Version.CheckNewVersion(_OldVesion, _NewVesion))
                {
                    iasm.File.DeleteDirectory(TempReferenceFileZipiPath, false);
                    iasm.File.CreateDirectory(TempReferenceFileZipiPath);

                    //압축을 풀고......
                    iasm.Zip.UnZip(fileName, TempReferenceFileZipiPath);
                    iasm.File.SaveText(TempReferenceFileZipiPath + "VertorFont.zip.txt", _NewVesion);

                }

                //폰트 등록
                DirectoryInfo di = new DirectoryInfo(TempReferenceFileZipiPath);
                // Every .ttf file in the extracted folder is registered on each start, whether or
                // not an update happened; the registration result is not checked.
                foreach (FileInfo fi in di.GetFiles("*.ttf"))
                {
                    RegistFontResult result = iasm.Module.FontRegist(fi.FullName);
                }



            }

        }
        private void BitmapFontInit()
        {
            string fileName = iasm.Module.AppPath() + "Data\\Component\\BitmapFont.zip";
            if (iasm.File.FileExist(fileName))
            {
                string TempReferenceFileZipiPath = PROJECTDEFINE.AppBitmapFontPath;

                string _NewVesion = iasm.File.OpenText(fileName + ".txt");
                string _OldVesion = iasm.File.OpenText(TempReferenceFileZipiPath + "BitmapFont.zip.txt");

                if (iasm.Version.CheckNewVersion(_OldVesion, _NewVesion))
                {
                    iasm.File.DeleteDirectory(TempReferenceFileZipiPath, false);
                    iasm.File.CreateDirectory(TempReferenceFileZipiPath);

                    //압축을 풀고......
                    iasm.Zip.UnZip(fileName, TempReferenceFileZipiPath);
                    iasm.File.SaveText(TempReferenceFileZipiPath + "BitmapFont.zip.txt", _NewVesion);

                }
            }

            // The font description XML is read even when the bundled archive is absent, relying on
            // a previously extracted copy; a read failure only shows the returned message and
            // leaves BitmapFontInfo unchanged.
            ReadXMLResult result = iasm.Xml.ReadXML(PROJECTDEFINE.AppBitmapFontPath + "Bitmapfontinfo.xml", typeof(BitmapFontinfo));
            if (result.isSuccess)
            {
                PROJECTDEFINE.BitmapFontInfo = result.result as BitmapFontinfo;
            }
            else
            {
                MessageBoxEx.Show(result.returnMessage);
            }
        }
        private void SimulationInit()
        {
            // The emulator archive follows the same version-checked extraction; with no archive
            // shipped, the existing simulation folder is left untouched.
            string name = "EMULATOR.zip";
            string fileName = iasm.Module.AppPath() + "Data\\Simulation\\" + name;
            if (iasm.File.FileExist(fileName))
            {

                string TempReferenceFileZipiPath = PROJECTDEFINE.AppSimulationPath;

                string _NewVesion = iasm.File.OpenText(fileName + ".txt");
                string _OldVesion = iasm.File.OpenText(TempReferenceFileZipiPath + name + ".txt");

                if (iasm.Version.CheckNewVersion(_OldVesion, _NewVesion))
                {
                    iasm.File.DeleteDirectory(TempReferenceFileZipiPath, false);
                    iasm.File.CreateDirectory(TempReferenceFileZipiPath);

                    //압축을 풀고......
                    iasm.Zip.UnZip(fileName, TempReferenceFileZipiPath);
                    iasm.File.SaveText(TempReferenceFileZipiPath + name + ".txt", _NewVesion);
                }

            }
        }
        #endregion

        #region 화면 구성 
        public void CLIENT_MakeScreen(bool baseEnable)
        {

        }
        #endregion
        #region 타이머
        public void CLIENT_BaseTimer(int BaseTimerCount, string TimeText)
        {
            // The timer is stopped while the backup runs and restarted in finally, so a slow save
            // cannot overlap the next tick and an exception does not leave the timer stopped.
            BaseTimer.Stop();
            try
            {
                AutoSaveTask();
            }
            catch (Exception exception)
            {
                MessageBoxEx.Show(exception.Message + "\r\n위치 : BaseTimer\r\n" + exception.StackTrace);
            }
            finally
            {
                BaseTimer.Start();
            }
        }

        void AutoSaveTask()
        {

            try
            {
                // Counts ticks; a backup happens once the count reaches ProjectAutoBackupInterval.
                // With an interval of 5, the fifth tick saves and resets the count to 0.
                AutoBackupTimerCount++;
                //프로젝트 자동 백업
                if (main.CONFIG.UseProjectAutoBackup)
                {
                    if (AutoBackupTimerCount >= main.CONFIG.ProjectAutoBackupInterval)
                    {
                        // The recovery list is rebuilt from scratch each backup, so it names only
                        // the projects open at this moment.
                        main.CONFIG.AbnormalProjectList.Clear();
                        foreach (ProjectData projdata in ALLPROJECT)
                        {
                            // Each project is copied first, and the copy is saved on the UI thread
                            // through the dispatcher.
                            ProjectData copy = iasm.Convert.CopyHwCommStruct<ProjectData>(projdata);
                            // Reset before every save, so the path appended afterwards belongs to
                            // this save, or is empty if the save set nothing.
                            BackupSaveFilePath = string.Empty;
                            base.Dispatcher.Invoke(new Action(() =>
                            {
                                SaveProjectProcess(copy, false, false, false, ProjectSaveType.None, false);
                            }));
                            main.CONFIG.AbnormalProjectList.Add(BackupSaveFilePath?.Trim());
                        }
                        // Config is saved after all backups so the recovery list on disk matches
                        // them.
                        main.SaveConfig(false);

                        AutoBackupTimerCount = 0;
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBoxEx.Show(exception.Message + "\r\n위치 : AutoSaveTask\r\n" + exception.StackTrace);
            }

        }

        #endregion

        #region UI

        /// <summary>
        /// Each IsShow property follows one pattern: store the flag, show or hide its docking
        /// panel, then raise the change notification for bindings.
        /// </summary>
        public bool IsShowProject
        {
            get { return isShowProject; }
            set
            {
                isShowProject = value;
                SetLayoutPanelShow(isShowProject, TreeLayOutPanel);
                NotifyPropertyChanged("IsShowProject");
            }
        }

        public bool IsShowToolbar
        {
            get { return isShowToolbar; }
            set
            {
                isShowToolbar = value;
                SetLayoutPanelShow(isShowToolbar, ToolBarLayoutPanel);
                NotifyPropertyChanged("IsShowToolbar");
            }
        }

        public bool IsShowOutput
        {
            get { return isShowOutput; }
            set
            {
                isShowOutput = value;
                SetLayoutPanelShow(isShowOutput, BottomOutputLayoutPanel);
                NotifyPropertyChanged("IsShowOutput");
            }
        }

        public bool IsShowError
        {
            get { return isShowError; }
            set
            {
                isShowError = value;
                SetLayoutPanelShow(isShowError, BottomErrorLayoutPanel);
                NotifyPropertyChanged("IsShowError");
            }
        }
        public bool IsShowSearchResult1
        {
            get { return isShowSearchResult1; }
            set
            {
                isShowSearchResult1 = value;
                SetLayoutPanelShow(isShowSearchResult1, BottomSearch1LayoutPanel);
                NotifyPropertyChanged("IsShowSearchResult1");
            }
        }
        public bool IsShowSearchResult2
        {
            get { return isShowSearchResult2; }
            set
            {
                isShowSearchResult2 = value;
                SetLayoutPanelShow(isShowSearchResult2, BottomSearch2LayoutPanel);
                NotifyPropertyChanged("IsShowSearchResult2");
            }
        }
        /// <summary>
        /// This flag drives BottomSearchLayoutPanel, a panel separate from the two search result
        /// panels above.
        /// </summary>
        public bool IsShowPanelAddress
        {
            get { return isShowPanelAddress; }
            set
            {
                isShowPanelAddress = value;
                SetLayoutPanelShow(isShowPanelAddress, BottomSearchLayoutPanel);
                NotifyPropertyChanged("IsShowPanelAddress");
            }
        }


        #endregion

    }
}
