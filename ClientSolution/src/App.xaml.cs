/*
 * Runs the WPF client's startup sequence and its restart and exit handling. Application_Startup
 * moves through a fixed order: permission checks and self-elevation, theme and splash setup,
 * finding a `.smd` file argument, configuration paths and loading, argument handling, language and
 * program registration, a loop over `config.ini` and the machine key, an optional installer and
 * firewall step, and finally creating MainWindow. Most state is shared through static members of
 * PROJECTDEFINE, iasm and FrmSplash. Each step reads values that earlier steps set.
 * Application_Exit writes a `restart.txt` marker that the next startup waits on and deletes. Two
 * static helpers probe whether a form can be built and whether MSI product codes are installed.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using sydetro;
using sydetro.Base.Socket;
using sydetro.Type;
using sydetro.Win.Extension;
using IniParser;
using IniParser.Model;
using LibrarySolution;

namespace ClientSolution
{
    /// <summary>
    /// App.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Holds the main window once startup has created it; it stays null if startup returns
        /// early or the constructor throws.
        /// </summary>
        public MainWindow main = null;

        #region App 시작
        
        /// <summary>
        /// Maps the integer results returned by MsiQueryProductState, so that IsVCRedistInstalled
        /// can compare them by name.
        /// </summary>
        public enum INSTALLSTATE
        {
            INSTALLSTATE_NOTUSED = -7,  // component disabled
            INSTALLSTATE_BADCONFIG = -6,  // configuration data corrupt
            INSTALLSTATE_INCOMPLETE = -5,  // installation suspended or in progress
            INSTALLSTATE_SOURCEABSENT = -4,  // run from source, source is unavailable
            INSTALLSTATE_MOREDATA = -3,  // return buffer overflow
            INSTALLSTATE_INVALIDARG = -2,  // invalid function argument
            INSTALLSTATE_UNKNOWN = -1,  // unrecognized product or feature
            INSTALLSTATE_BROKEN = 0,  // broken
            INSTALLSTATE_ADVERTISED = 1,  // advertised feature
            /// <summary>
            /// INSTALLSTATE_ADVERTISED and INSTALLSTATE_REMOVED share the value 1, so a returned 1
            /// matches both names and the two cannot be told apart.
            /// </summary>
            INSTALLSTATE_REMOVED = 1,  // component being removed (action state, not settable)
            INSTALLSTATE_ABSENT = 2,  // uninstalled (or action state absent but clients remain)
            INSTALLSTATE_LOCAL = 3,  // installed on local drive
            INSTALLSTATE_SOURCE = 4,  // run from source, CD or net
            INSTALLSTATE_DEFAULT = 5,  // use default, local or source
        }
        /// <summary>
        /// MsiQueryProductState
        /// </summary>
        /// <param name="product"></param>
        /// <returns></returns>
        [DllImport("msi.dll")]
        private static extern INSTALLSTATE MsiQueryProductState(string product);

        /// <summary>
        /// Each failure branch below calls iasm.Module.Shutdown and returns, so nothing after the
        /// failing step runs. The outer catch only shows the exception text; it does not shut the
        /// application down.
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            try
            {
                PROJECTDEFINE.MessageTest("초기화 시작", true);

                // GetCommandLineArgs includes the executable path as its first element. This
                // differs from e.Args, which is used further down to find the file argument.
                string[] Args = Environment.GetCommandLineArgs();
                string MyExePath = System.Reflection.Assembly.GetExecutingAssembly().Location;

                #region 관리자 권한 상승
                PROJECTDEFINE.MessageTest("관리자 권한 상승");

                try
                {
                    // Any exception from SaveClickOnce ends startup at once.
                    iasm.Module.SaveClickOnce();
                }
                catch
                {
                    PROJECTDEFINE.MessageTest("관리자 권한 상승 - catch");
                    iasm.Module.Shutdown();
                    return;
                }

                if (iasm.Terminated)
                {
                    PROJECTDEFINE.MessageTest("iasm.Terminated 권한 없음 상태임");
                    iasm.Module.Shutdown();                                                     // OK
                    return;
                }

                // The argument set is built here, before the elevation check, because both
                // NeedAdministrator and the later ProcessArgument call read it.
                NameValueCollection mySet = iasm.Module.MakeArguments(Args, true);

                // When elevation is needed, this instance relaunches itself with the restart
                // arguments and then always exits. The elevated copy runs this method again from
                // the start.
                if (ClientSolution.MainWindow.NeedAdministrator(mySet) && !iasm.ComputerInfo.IsAdministrator())     // 관리자권한이 필요한데 관리자가 아닐때는
                {
                    PROJECTDEFINE.MessageTest("관리자 권한 상승 - 실행");

                    try
                    {
                        ProcessStartInfo startInfo = new ProcessStartInfo();
                        // Verb is honoured only when UseShellExecute is true, so both are needed
                        // for the "runas" elevation prompt.
                        startInfo.UseShellExecute = true;
                        startInfo.FileName = MyExePath;
                        startInfo.Arguments = iasm.Module.MakeArgumentsRestart(Args);
                        startInfo.WorkingDirectory = Environment.CurrentDirectory;
                        startInfo.Verb = "runas";

                        // If the user declines the elevation prompt, Process.Start throws. The
                        // catch shows the message, and the current instance still shuts down
                        // below.
                        Process.Start(startInfo);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                    }

                    iasm.Module.Shutdown();  // OK

                    return;
                }
                #endregion

                #region 프로그램 인잇시작

                Auto_Theme.InitTheme();

                PROJECTDEFINE.MessageTest("개발자 버전 설정", false);

                // This must run before the splash and program registration, because
                // isFenbemexDeveloper is passed to iasm.SetProgram later.
                PROJECTDEFINE.isFenbemexDeveloper = iasm.Module.CheckFenbemexDeveloper(PROJECTDEFINE.isClientDemoVersion);

                #region FrmSplash Class에서 쓸 동적 Variable 등록

                PROJECTDEFINE.MessageTest("LOAD SPLASH", false);
                // Copies the client-specific splash images and the text layout values into the
                // generic Splash_* fields before the splash is shown.
                PROJECTDEFINE.BackIMG = PROJECTDEFINE.ClientBackIMG;
                PROJECTDEFINE.SplashIMG = PROJECTDEFINE.ClientSplashIMG;

                // 클라이언트 버전 정보 표시 옵션
                PROJECTDEFINE.Splash_Version_Location = PROJECTDEFINE.ClientSplash_Version_Location;
                PROJECTDEFINE.Splash_Version_Size = PROJECTDEFINE.ClientSplash_Version_Size;
                PROJECTDEFINE.Splash_Version_Color = PROJECTDEFINE.ClientSplash_Version_Color;
                PROJECTDEFINE.Splash_Version_Align = PROJECTDEFINE.ClientSplash_Version_Align;

                // 클라이언트 상태 표시 옵션
                PROJECTDEFINE.Splash_Message_Location = PROJECTDEFINE.ClientSplash_Message_Location;
                PROJECTDEFINE.Splash_Message_Size = PROJECTDEFINE.ClientSplash_Message_Size;
                PROJECTDEFINE.Splash_Message_Color = PROJECTDEFINE.ClientSplash_Message_Color;
                PROJECTDEFINE.Splash_Message_Align = PROJECTDEFINE.ClientSplash_Message_Align;


                //클라이언트와 서버 Splash FirstTitle 통합으로 적용
                //스플래시폼 FirstTitle static 변수 초기화 코드 추가
                FrmSplash.FirstTitle = "atDesigner";
                // The FrmSplash static settings must be assigned before ShowSplashProgram, because
                // the splash reads them when it opens.
                FrmSplash.VersionFontSize = 12;
                FrmSplash.MessageFontSize = 18;
                FrmSplash.AboutFontSize = 11;

                FrmSplash.ShowSplashProgram(false);
                #endregion

                #region Argument Option값 처리(Client & Server Argument 처리 공통구간)

                // Setting File Association - After manager Authorized  파일연계를 위한 인수처리부분
                PROJECTDEFINE.MessageTest("확장자 파일 연결 - 관리자 권한을 준 다음에 해줘야 한다.", false);
                string DeFaultExtension = ".smd"; // .dll 파일과 .exe 파일은 안된다.
                string ArgumentFile = "";
                // Takes the first argument that contains ".smd" anywhere, not only at the end, and
                // strips the "-ad1:" prefix. For example, "-ad1:D:\work\a.smd" becomes
                // "D:\work\a.smd".
                if (e.Args != null)
                {
                    foreach (string sz in e.Args)
                    {
                        if (sz.Contains(DeFaultExtension) == true)
                        {
                            ArgumentFile = sz.ReplaceEx("-ad1:", "");
                            break;
                        }
                    }
                }

                // The ClickOnce activation data is scanned only when no command-line argument
                // matched. A match found there is kept as it is, without prefix stripping.
                if (string.IsNullOrEmpty(ArgumentFile))
                {
                    if (!iasm.File.FileExist(ArgumentFile))
                    {
                        if (AppDomain.CurrentDomain != null && AppDomain.CurrentDomain.SetupInformation != null && AppDomain.CurrentDomain.SetupInformation.ActivationArguments != null)
                        {
                            string[] strs = AppDomain.CurrentDomain.SetupInformation.ActivationArguments.ActivationData;
                            if (strs != null)
                            {
                                foreach (string sz in strs)
                                {
                                    if (sz != null)
                                        if (sz.Contains(DeFaultExtension) == true)
                                        {
                                            ArgumentFile = sz;
                                            break;
                                        }
                                }
                            }
                        }
                    }
                }
                #endregion

                //프로그램 기본 설정 정보
                PROJECTDEFINE.MessageTest("PROGRAM INIT", false);

                PROJECTDEFINE.AppID = PROJECTDEFINE.SolutionClientAppID;
                // AppIDS joins the two IDs with no separator and AppName joins them with a space.
                // For ProgramID "P" and AppID "C", this gives "PC" and "P C".
                PROJECTDEFINE.AppIDS = PROJECTDEFINE.ProgramID + PROJECTDEFINE.AppID;
                PROJECTDEFINE.AppName = PROJECTDEFINE.ProgramID + " " + PROJECTDEFINE.AppID;


                //프로그램 공통 초기화
                if (!ClientSolution.MainWindow.CLIENT_ProgramInit(this))
                {
                    // CLIENT_ProgramInit runs before any configuration path exists, so a failure
                    // here exits without creating the data folder.
                    PROJECTDEFINE.MessageTest("ClientSolution.MainWindow.CLIENT_ProgramInit(this)");
                    iasm.Module.Shutdown();
                    return;
                }



                // 대부분의 사용자 설정 항목 변수를 세팅

                PROJECTDEFINE.MessageTest("환경 설정 경로 세팅", false);


                //환경 설정 경로 변수 처리가 먼저임
                if (PROJECTDEFINE.ConfigPath == "")
                {
                    // A ConfigPath.txt file next to the executable can supply the configuration
                    // folder, but only when ConfigPath is still empty.
                    string nPath = iasm.File.OpenText(iasm.Module.AppPath() + @"ConfigPath.txt");
                    if (nPath != "")
                        PROJECTDEFINE.ConfigPath = nPath;
                }

                // The fallback folder is built from CompanyID, ProgramID and AppID under the C:
                // root, ending in a Data folder.
                if (PROJECTDEFINE.ConfigPath == "")
                    PROJECTDEFINE.ConfigPath = @"c:\" + PROJECTDEFINE.CompanyID + @"\" + PROJECTDEFINE.ProgramID  + @"\" + PROJECTDEFINE.AppID + @"\Data\";  //기본

                // The path is normalised with a trailing backslash and the folder is created
                // before any file name below is derived from it.
                PROJECTDEFINE.ConfigPath = PROJECTDEFINE.ConfigPath.AddRight("\\");
                iasm.File.CreateDirectory(PROJECTDEFINE.ConfigPath);

                //사용자폴더명_Local
                PROJECTDEFINE.ConfigFIleName = iasm.ComputerInfo.GetWindowUserFileName(PROJECTDEFINE.ConfigPath, PROJECTDEFINE.ConfigFIleName_Pure);
                // The config, serial and password file names are all derived from the same
                // ConfigPath, so ConfigPath must be final before these calls.
                PROJECTDEFINE.SerialFileName = iasm.ComputerInfo.GetWindowUserFileName(PROJECTDEFINE.ConfigPath, PROJECTDEFINE.SerialFileName_Pure);
                PROJECTDEFINE.PwdlFileName = iasm.ComputerInfo.GetWindowUserFileName(PROJECTDEFINE.ConfigPath, PROJECTDEFINE.PwdlFileName_Pure);


                PROJECTDEFINE.MessageTest("Setting For Server (해당 프로젝트의 서버 경로 설정)", false);
                // The Var web values are overridden only by non-empty project values; empty
                // strings leave the existing Var values in place.
                if (PROJECTDEFINE.AppWebProduct != "")
                    Var.AppWebProduct = PROJECTDEFINE.AppWebProduct;

                if (PROJECTDEFINE.AppWebProgram != "")
                    Var.AppWebProgram = PROJECTDEFINE.AppWebProgram;

                #endregion
                //환경설정 파일 읽어들임
                PROJECTDEFINE.MessageTest("환경 설정 로딩", false);
                // A null config is treated as fatal: a message is shown and the application shuts
                // down.
                ClientConfig myConfig = ClientSolution.MainWindow.LoadProgramConfig();
                if (myConfig == null)
                {
                    PROJECTDEFINE.MessageTest("Program Critical Error. Config file not Loaded.", false);
                    MessageBoxEx.Show("Program Critical Error. Config file not Loaded.",
                            MessageBoxButton.OK, MessageBoxImage.Hand);
                    iasm.Module.Shutdown();
                    return;
                }
                // PATH is copied into PROJECTDEFINE so that later steps, such as deleting the
                // serial file, use the loaded folder layout.
                PROJECTDEFINE.PATH = myConfig.PATH;

                //재시작 체크
                if (iasm.File.FileExist(iasm.Module.AppPath() + "restart.txt"))
                {
                    // The restart.txt marker is written by Application_Exit. The new instance
                    // waits 3000 ms before deleting it, which gives the previous process time to
                    // end.
                    PROJECTDEFINE.MessageTest("Restart Okay", false);
                    iasm.Process.Sleep(3000);
                    iasm.File.DeleteFile(iasm.Module.AppPath() + "restart.txt");
                }

                PROJECTDEFINE.MessageTest("서버 작업중 표시, 서버 작업중인경우 메세지 뿌리고 Close", false);

                #region 관리자 권한 상승시 반영되는 Arguments 강제 처리

                // Admin으로 프로그램이 재시작되면 성공했다고 판단하여 Argument처리를 하기위해 중복호출처리
                PROJECTDEFINE.MessageTest("ARGUMENT 처리", false);
                // When ProcessArgument returns true, the arguments were handled as a complete
                // action and startup ends. Running it here also covers the copy that was
                // relaunched with elevation.
                if (mySet.Count > 0)
                {
                    if (ClientSolution.MainWindow.ProcessArgument(mySet) == true)  // Argument 처리 재실행
                    {
                        iasm.Module.Shutdown();
                        return;
                    }
                }
                #endregion

                #region  PC독립형이 사용되면 PC License Client Program의 ICON을 만들어 준다.
                PROJECTDEFINE.MessageTest("라이센스 요청 아이콘 만들기 세팅", false);
                FrmSplash.MessageDot();
                // The shortcut is created only when usePcLicenseClient is set and
                // LicenseClient.exe exists in the application folder.
                if (PROJECTDEFINE.usePcLicenseClient)
                {
                    if (iasm.File.FileExist(PROJECTDEFINE.PathData.AppPath + "LicenseClient.exe"))
                        iasm.ShortCut.ProgramCreate(PROJECTDEFINE.CompanyID + "\\" + PROJECTDEFINE.ProgramID,
                                         PROJECTDEFINE.PathData.AppPath + "LicenseClient.exe",
                                        "PC License Request", "",
                                        "License Request Client Program",
                                        "",
                                        PROJECTDEFINE.PathData.AppPath + "LicenseClient.exe");
                }

                #endregion

                PROJECTDEFINE.MessageTest("다국어 설정", false);

                // This first language setting uses the saved config. The wizard loop below may
                // replace myConfig.Language and call SetLanguage again.
                iasm.SetLanguage(PROJECTDEFINE.useMultiLang, myConfig.Language, PROJECTDEFINE.MultiLangNation[0], LibrarySolution.Properties.Resources.ResourceManager);

                FrmSplash.MessageDot();

                //Server Listen Port값 가져오기
                PROJECTDEFINE.MessageTest("소켓수 설정", false);
                // The socket port count must be set before program registration and creation of
                // the Loader.
                SOCKETDEFINE.MultiPortCount = PROJECTDEFINE.ServerListenPortCount;


                #region 프로그램에서 쓰는 정보 CHECK
                PROJECTDEFINE.MessageTest("프로그램 정보 세팅", false);
                FrmSplash.MessageDot();
                // A false result from SetProgram restarts the application instead of continuing,
                // so the new process starts with the updated settings.
                if (!iasm.SetProgram(
                            PROJECTDEFINE.SiteKey,
                            PROJECTDEFINE.CompanyID, PROJECTDEFINE.CompanyName, PROJECTDEFINE.CompanyHomepage,
                            PROJECTDEFINE.ProgramID, PROJECTDEFINE.AppID, PROJECTDEFINE.AppName,
                            myConfig.PATH.AppPath, myConfig.PATH.AppDataRoot, myConfig.PATH.AppDataPath, myConfig.PATH.AppDataOffLinePath,
                            PROJECTDEFINE.isFenbemexDeveloper,
                            AUTOCREATE.DEFINE.UsingTables,
                            false))
                {
                    iasm.Module.ReStart();  //환경 변수가 변경되었음
                    return;
                }

                //Security & Transport
                iasmSecurity.SetProgram(iasm.PGMINFO, new LicenseBaseData(PROJECTDEFINE.SimplePassPassChar,
                                                                            PROJECTDEFINE.PassPhrase,
                                                                            PROJECTDEFINE.SaltValue,
                                                                            PROJECTDEFINE.HashAlgorithm,
                                                                            PROJECTDEFINE.PasswordIterations,
                                                                            PROJECTDEFINE.InitVector,
                                                                            PROJECTDEFINE.KeySize,
                                                                            PROJECTDEFINE.SerailTables,
                                                                            PROJECTDEFINE.MachineKeyLen,
                                                                                PROJECTDEFINE.ProductLicense,
                                                                                PROJECTDEFINE.ProductFileEnc1,
                                                                                PROJECTDEFINE.ProductFileEnc2,
                                                                                PROJECTDEFINE.ProductFileEnc3
                                                                                ));

                // ixsaFen and iasmSecurity both receive iasm.PGMINFO, which only has content once
                // SetProgram above has succeeded.
                ixsaFen.SetProgram(iasm.PGMINFO);

                #endregion
                FrmSplash.MessageDot();

                Var.MultiLangNation = PROJECTDEFINE.MultiLangNation;


                #region Loader Class (라이센스 & 프로그램 시작에 필요한 프로그램 모듈 제어 객체), [Setting: 3.Global Setting]
                PROJECTDEFINE.MessageTest("Loader 생성", false);
                FrmSplash.MessageDot();
                // The Loader depends on PGMINFO, so it must be created after SetProgram.
                // GlobalSetting then applies the project settings through this Loader.
                Loader loader = new sydetro.Win.Extension.Loader(iasm.PGMINFO, new sydetro.Win.Extension.Mutex(), LibrarySolution.Properties.Resources.default_titlebg);
                PROJECTDEFINE.GlobalSetting(loader, false);
                #endregion
                FrmSplash.MessageDot();

                // isFlashInstalled is passed as a method group, so the form probe runs only if
                // DefaultInstall calls it.
                PROJECTDEFINE.DefaultInstall(false, isFlashInstalled);

                // Program information is saved from PROJECTDEFINE only when a debugger is attached
                // and none is stored yet.
                if (Debugger.IsAttached && !iasmSecurity.HaveProgramInfo())
                    iasmSecurity.SaveProgramInfo(typeof(PROJECTDEFINE));

                // Each pass processes config.ini and then checks the machine key. The loop ends
                // when serial numbers are not in use or when ReadMachineKey returns a non-empty
                // key.
                while (true)
                {
                    #region wizard 메인 화면 (처음에 라이센스 설정) [Setting: 6.2 Wizard Page]
                    PROJECTDEFINE.MessageTest("Wizard", false);

                    //config.ini 파일이 있으면 읽어서 적용해준다.
                    //Language는 CurrentUICulture로 체크한 값으로 세팅하고,

                    string iniPath = iasm.Module.AppPath() + "config.ini";

                    // An existing ini file is read and written back. A missing one is created with
                    // default keys in the else branch.
                    if (System.IO.File.Exists(iniPath))
                    {
                        var parser = new FileIniDataParser();
                        IniData iniData = parser.ReadFile(iniPath);
                        string Language = iniData["Config"]["Language"];
                        string IsSetLanguage = iniData["Config"]["IsSetLanguage"];

                        // The ini language always replaces myConfig.Language in memory. A null
                        // value becomes "en-US", "Korean" becomes "ko-KR", and any other text such
                        // as "English" becomes "en-US".
                        if (Language == null)
                        {
                            myConfig.Language = "en-US";
                        }
                        else
                        {
                            if (Language.Equals("Korean"))
                            {
                                myConfig.Language = "ko-KR";
                            }
                            else
                            {
                                myConfig.Language = "en-US";

                            }
                        }

                        // The adjusted config is saved and applied only while IsSetLanguage is
                        // missing or "False". Setting the flag to "True" limits this to one run,
                        // although MainWindow still receives the in-memory value on every run.
                        if (IsSetLanguage == null || IsSetLanguage.Equals("False"))
                        {
                            ClientSolution.MainWindow.SaveProgramConfig(myConfig);
                            iasm.SetLanguage(PROJECTDEFINE.useMultiLang, myConfig.Language, PROJECTDEFINE.MultiLangNation[0], LibrarySolution.Properties.Resources.ResourceManager);
                            iniData["Config"]["IsSetLanguage"] = "True";
                        }

                        string IsSetLeadTools = iniData["Config"]["IsSetLeadTools"];

                        // The DLL copy and the "True" flag happen only in a 32-bit process. In a
                        // 64-bit process the flag stays unset and this check repeats on every
                        // launch without effect.
                        if (IsSetLeadTools == null || IsSetLeadTools.Equals("False"))
                        {
                            //LeadTools DLL 파일 32비트 환경에서 설치
                            if (!iasm.ComputerInfo.Is64BitProcess())
                            {
                                string myExePath = iasm.Module.AppPath();
                                PROJECTDEFINE.MessageTest("LeadTools DLL 설치 시작 x86", false);
                                string sourcePath = myExePath + @"Data\installData\leadtools\x86\";
                                // The contents of Data\installData\leadtools\x86 are copied into
                                // the executable's folder.
                                iasm.File.CopyDirectory(sourcePath, myExePath);

                                //혹시 모르니 100ms Sleep
                                Thread.Sleep(100);

                                PROJECTDEFINE.MessageTest("LeadTools DLL 설치 종료 x86", false);
                                iniData["Config"]["IsSetLeadTools"] = "True";
                            }
                        }

                        //config 파일에 프로젝트 자동 백업 설정 여부와 설정 주기 읽어오기
                        if (!bool.TryParse(iniData["Config"]["UseProjectAutoBackup"], out myConfig.UseProjectAutoBackup))
                        {
                            // A missing or unparsable UseProjectAutoBackup value leaves auto
                            // backup off.
                            myConfig.UseProjectAutoBackup = false;
                        }

                        if(!int.TryParse(iniData["Config"]["ProjectAutoBackupInterval"], out myConfig.ProjectAutoBackupInterval))
                        {
                            // A missing or non-integer interval falls back to 60.
                            myConfig.ProjectAutoBackupInterval = 60;
                        }

                        // Writing the file back stores any flags set above; it happens on every
                        // pass of the loop.
                        parser.WriteFile(iniPath, iniData);
                    }
                    else
                    {
                        string lang_temp = "";
                        IniData data = new IniData();
                        data.Sections.AddSection("Config");

                        //기본 OS_Language 체크
                        var ci = System.Globalization.CultureInfo.CurrentUICulture;
                        //다국어 기본 설정
                        myConfig.Language = ci.Name;

                        // The culture name is compared after trimming and lowercasing, so "ko-KR"
                        // gives "Korean". Any other culture, for example "fr-FR", writes "English"
                        // to the ini, while myConfig.Language keeps "fr-FR" itself.
                        if (ci.Name.ToTrimLower() == "ko-kr")
                        {
                            lang_temp = "Korean";
                        }
                        else
                        {
                            lang_temp = "English";
                        }

                        data["Config"].AddKey("Language", lang_temp);

                        // On first creation the config is always saved and the language applied,
                        // so IsSetLanguage can be written as "True" directly.
                        ClientSolution.MainWindow.SaveProgramConfig(myConfig);
                        iasm.SetLanguage(PROJECTDEFINE.useMultiLang, myConfig.Language, PROJECTDEFINE.MultiLangNation[0], LibrarySolution.Properties.Resources.ResourceManager);
                        data["Config"].AddKey("IsSetLanguage", "True");

                        //LeadTools DLL 파일 32비트 환경에서 설치
                        if (!iasm.ComputerInfo.Is64BitProcess())
                        {
                            string myExePath = iasm.Module.AppPath();
                            PROJECTDEFINE.MessageTest("LeadTools DLL 설치 시작 x86", false);
                            string sourcePath = myExePath + @"Data\installData\leadtools\x86\";
                            iasm.File.CopyDirectory(sourcePath, myExePath);

                            //혹시 모르니 100ms Sleep
                            Thread.Sleep(100);

                            PROJECTDEFINE.MessageTest("LeadTools DLL 설치 종료 x86", false);
                            data["Config"].AddKey("IsSetLeadTools", "True");
                        }

                        //프로젝트 자동 백업 사용 옵션 추가
                        data["Config"]["UseProjectAutoBackup"] = "False";
                        // The in-memory config gets the same defaults that are written to the new
                        // ini, so this run and the next run agree.
                        myConfig.UseProjectAutoBackup = false;

                        //프로젝트 자동 백업 사용 주기 설정
                        data["Config"]["ProjectAutoBackupInterval"] = "60";
                        myConfig.ProjectAutoBackupInterval = 60;

                        FileIniDataParser writeIni = new FileIniDataParser();
                        // A new parser writes the fresh ini, so the next pass or launch takes the
                        // existing-file branch.
                        writeIni.WriteFile(iniPath, data);
                    }

                    PROJECTDEFINE.MessageTest("장비번호 체크", false);
                    // Without serial numbers the loop runs exactly once.
                    if (!PROJECTDEFINE.useSerialNo)
                    {
                        break;
                    }
                    else
                    {
                        // Serial 불러오기 & 적용
                        PROJECTDEFINE.MachineKey = PROJECTDEFINE.ReadMachineKey();

                        // An empty machine key leads to deleting the serial file and running the
                        // loop again. The loop repeats until ReadMachineKey returns a non-empty
                        // key.
                        if (PROJECTDEFINE.MachineKey != "")
                            break;
                        else
                            iasm.File.DeleteFile(PROJECTDEFINE.PATH.AppDataPath + PROJECTDEFINE.SerialFileName); // 파일 손상	
                    }
                    #endregion
                }

                FrmSplash.MessageDot();
                #region 바로 파일 연결 저장
                PROJECTDEFINE.MessageTest("바로 파일 연결 저장", false);
                // The chosen .smd path is saved as text to a fixed file on the C: drive, but only
                // when one was found.
                if (!string.IsNullOrEmpty(ArgumentFile))
                    iasm.File.SaveText("C:\\atDesigner.txt", ArgumentFile);

                #endregion

                // Exceptions in the installer and firewall step only show a message with the stack
                // trace; startup continues and creates MainWindow.
                try
                {
                    PROJECTDEFINE.MessageTest("Font Forge 설치 / 방화벽 해제", false);
                    string fontForgeInstallFilePath = iasm.Module.AppPath() + "Data\\installData\\FontForge-2015-06-12-Windows.exe";
                    if (iasm.File.FileExist(fontForgeInstallFilePath))
                    {
                        bool isFontForgeInstalled = false;

                        // Either of the two known install folders counts as proof of an existing
                        // installation when it contains DirFileName.
                        if (iasm.File.DirectoryCheck(PROJECTDEFINE.DirXpWin7))
                        {
                            if (iasm.File.FileExist(PROJECTDEFINE.DirXpWin7 + PROJECTDEFINE.DirFileName))
                                isFontForgeInstalled = true;
                        }

                        if (iasm.File.DirectoryCheck(PROJECTDEFINE.DirWin8))
                        {
                            if (iasm.File.FileExist(PROJECTDEFINE.DirWin8 + PROJECTDEFINE.DirFileName))
                                isFontForgeInstalled = true;
                        }

                        if (!isFontForgeInstalled)
                        {
                            FrmSplash.Message("Install FontForge..");

                            Process installFontForge;
                            // The installer runs with "/silent" and is started again as long as it
                            // exits with code 5. WaitForExit must come first, or ExitCode would
                            // not be available.
                            do
                            {
                                installFontForge = new Process();
                                installFontForge.StartInfo.FileName = fontForgeInstallFilePath;
                                installFontForge.StartInfo.Arguments = "/silent";
                                installFontForge.Start();
                                installFontForge.WaitForExit();
                            }
                            while (installFontForge.ExitCode == 5);

                            // The install folders are checked again after installing. DirWin8 is
                            // checked second, so it wins when both folders contain the file.
                            if (iasm.File.DirectoryCheck(PROJECTDEFINE.DirXpWin7))
                            {
                                if (iasm.File.FileExist(PROJECTDEFINE.DirXpWin7 + PROJECTDEFINE.DirFileName))
                                    PROJECTDEFINE.FontForgePath = PROJECTDEFINE.DirXpWin7;
                            }

                            if (iasm.File.DirectoryCheck(PROJECTDEFINE.DirWin8))
                            {
                                if (iasm.File.FileExist(PROJECTDEFINE.DirWin8 + PROJECTDEFINE.DirFileName))
                                    PROJECTDEFINE.FontForgePath = PROJECTDEFINE.DirWin8;
                            }

                            //vcxsrv 방화벽 해제요청 코드 추가 (NetFwTypeLib참조 추가함)
                            Type tNetFwMgr = Type.GetTypeFromProgID("HNetCfg.FwMgr");
                            NetFwTypeLib.INetFwAuthorizedApplications fwApps;
                            // The firewall manager is created through COM from its ProgID, and its
                            // current profile supplies the list of authorized applications.
                            NetFwTypeLib.INetFwMgr fwMgr = (NetFwTypeLib.INetFwMgr)Activator.CreateInstance(tNetFwMgr);

                            //방화벽 응용 프로그램 목록 접근 및 서비스 응용 프로그램 추가
                            fwApps = fwMgr.LocalPolicy.CurrentProfile.AuthorizedApplications;
                            System.Collections.IEnumerator enu = fwApps.GetEnumerator();
                            bool exists = false;
                            // Every entry named exactly "vcxsrv" is updated in place, with Enabled
                            // set to false and scope set to all. The exists flag makes sure no
                            // second entry is added.
                            while (enu.MoveNext())
                            {
                                NetFwTypeLib.INetFwAuthorizedApplication cur = (NetFwTypeLib.INetFwAuthorizedApplication)enu.Current;

                                if (cur.Name == "vcxsrv")
                                {
                                    exists = true;
                                    if (cur.Enabled == true)
                                        cur.Enabled = false;

                                    cur.Scope = NetFwTypeLib.NET_FW_SCOPE_.NET_FW_SCOPE_ALL;
                                }
                            }
                            if (exists == false)
                            {
                                // The new entry's image path is built from FontForgePath as set
                                // just above. If neither folder was found, the earlier
                                // FontForgePath value is used.
                                NetFwTypeLib.INetFwAuthorizedApplication objFwAuthorizedApp = (System.Activator.CreateInstance(System.Type.GetTypeFromCLSID
                                           (new System.Guid("{EC9846B3-2762-4A6B-A214-6ACB603462D2}"))) as NetFwTypeLib.INetFwAuthorizedApplication);
                                objFwAuthorizedApp.Name = "vcxsrv";
                                objFwAuthorizedApp.ProcessImageFileName = PROJECTDEFINE.FontForgePath + "\\bin\\vcxsrv\\vcxsrv.exe";
                                objFwAuthorizedApp.Enabled = false;
                                objFwAuthorizedApp.Scope = NetFwTypeLib.NET_FW_SCOPE_.NET_FW_SCOPE_ALL;

                                fwApps.Add(objFwAuthorizedApp);
                            }
                        }

                        // This detection runs whether or not an install took place, so
                        // FontForgePath is set on every launch where the installer file is
                        // present.
                        if (iasm.File.DirectoryCheck(PROJECTDEFINE.DirXpWin7))
                        {
                            if (iasm.File.FileExist(PROJECTDEFINE.DirXpWin7 + PROJECTDEFINE.DirFileName))
                                PROJECTDEFINE.FontForgePath = PROJECTDEFINE.DirXpWin7;
                        }

                        if (iasm.File.DirectoryCheck(PROJECTDEFINE.DirWin8))
                        {
                            if (iasm.File.FileExist(PROJECTDEFINE.DirWin8 + PROJECTDEFINE.DirFileName))
                                PROJECTDEFINE.FontForgePath = PROJECTDEFINE.DirWin8;
                        }
                    }
                }
                catch (Exception ee)
                {
                    MessageBoxEx.Show("프로그램 초기화 실패\r\n" + ee.StackTrace, MessageBoxButton.OK, MessageBoxImage.Hand);
                }

                PROJECTDEFINE.MessageTest("Loader 생성", false);
                // MainWindow receives the Loader and myConfig, including the language and backup
                // values that the ini loop adjusted.
                main = new MainWindow(this, loader, myConfig);

                // The Closed handler is attached and the window is shown only when CreateSuccess
                // is true; otherwise neither happens.
                if (main.CreateSuccess)
                {
                    main.Closed += main_Closed;
                    main.Show();
                }
            }
            catch (Exception exception)
            {
                // Exceptions from any earlier step arrive here and are shown with their stack
                // trace.
                MessageBox.Show(exception.Message + "\r\n" + exception.StackTrace);
            }
        }

        /// <summary>
        /// 우측 상단 X버튼을 눌렀을 때 실행
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void main_Closed(object sender, EventArgs e)
        {
            // Closing the main window shuts the whole module down. If NeedRestart is set,
            // Application_Exit then handles the restart.
            iasm.Module.Shutdown();
        }

        /// <summary>
        /// 스플래시를 숨기고 창을 앞으로 가져옴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Wizard_Shown(object sender, EventArgs e)
        {
            // sender must be a WinForms Form, otherwise the cast throws InvalidCastException. The
            // splash is hidden before the form is brought to the foreground.
            FrmSplash.HideSplash();
            iasm.Process.ForegroundWindow((System.Windows.Forms.Form)sender);
        }

        private void Application_LoadCompleted(object sender, System.Windows.Navigation.NavigationEventArgs e)
        {

        }

        void Application_Exit(object sender, ExitEventArgs e)
        {
            // The marker file is written before restarting, so the next Application_Startup waits
            // 3000 ms and then deletes it. Any exception from ReStart is ignored.
            if (PROJECTDEFINE.NeedRestart)
            {
                iasm.File.SaveText(iasm.Module.AppPath() + "restart.txt", "Reboot");
                try
                {
                    iasm.Module.ReStart();    //단순 재실행
                }
                catch
                {
                }
            }
        }
        #endregion


        /// <summary>
        /// 플래쉬 버전 체크
        /// </summary>
        /// <returns></returns>
        public static bool isFlashInstalled()
        {
            // The probe succeeds when a FrmFlashCheckForm can be constructed. The form is only
            // created, never shown, and any exception from its constructor gives false.
            bool flash = true;

            try
            {
                FrmFlashCheckForm flashTest = new FrmFlashCheckForm();
            }
            catch
            {
                flash = false;
            }

            return flash;
        }

        /// <summary>
        ///C++와 .net 프레임워크 표준 템플릿 라이브러리
        /// </summary>
        /// <param name="Type"> Constant value will be 2010 or other of number</param>
        /// <returns></returns>
        public static bool IsVCRedistInstalled(int Type)
        {
            string[] strArray = null;
            // Only the value 2010 selects the first pair of product codes. Any other number, such
            // as 2012 or 0, selects the second pair.
            if (Type == 2010)
            {
                strArray = new string[] { "{196BB40D-1578-3D01-B289-BEFC77A11A1E}", "{DA5E371C-6333-3D8A-93A4-6FD5B20BCC6E}" };
            }
            else
            {
                strArray = new string[] { "{13A4EE12-23EA-3371-91EE-EFB36DDFFF3E}", "{A749D8E6-B613-3BE3-8F5F-045C84EBA29B}" };
            }

            // The method returns true at the first code whose state is INSTALLSTATE_LOCAL (3) or
            // INSTALLSTATE_DEFAULT (5). Any other state, such as ABSENT or UNKNOWN, moves on to
            // the next code, and false is returned after both codes fail.
            for (int i = 0; i < strArray.Length; ++i)
            {
                INSTALLSTATE state = MsiQueryProductState(strArray[i]);
                if (state == INSTALLSTATE.INSTALLSTATE_LOCAL || state == INSTALLSTATE.INSTALLSTATE_DEFAULT)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
