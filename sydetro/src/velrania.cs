/*
 * Holds process-wide settings and helper objects for a Windows Forms or WPF program, all as static
 * members of one class. The static constructor runs on first access. It copies platform-specific
 * files from an OSBitSelect folder next to the executable, prepares nine shared text-alignment
 * formats and records the current thread's ID. SetProgram fills the shared ProgramInfo and then
 * calls RegistFonts. SetLanguage and ChangeLanguage set the thread culture through the Language
 * property and merge strings from resource assemblies into the RESOURCES dictionary. Callers
 * should call SetProgram and SetLanguage at startup, before other code reads PGMINFO or RESOURCES.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Text;

using System.Windows.Forms;
using System.Drawing;
using sydetro.Base.Functions;
using sydetro.Type;
using sydetro.Base.Debug;

using System.Threading;
using System.Resources;
using System.Resources.Tools;
using System.IO;
using System.Globalization;
using System.Threading.Tasks;
using sydetro.Auth;

namespace sydetro
{
    /// <summary>
    /// Static container for settings, helper instances and small utilities. Field initializers run
    /// in textual order before the static constructor body, so Module and File exist when that body
    /// uses them.
    /// </summary>
    public static class iasm
    {
        /// <summary>
        /// Set when iasm is first initialized, not when the process starts.
        /// </summary>
        public static DateTime INITTime = DateTime.Now;

        public static int mainThreadId = 0; //STA Main쓰레드 ID

        /// <summary>
        /// 델파이에서 Halt를 지원하지 않으므로, Terminated 변수를 지원하여 현재 과정 중지시 True Setting하여 사용함.
        ///  폼은 Visible=False를 자동지원함
        /// </summary>
        public static Boolean Terminated = false;

        /// <summary>
        /// 인터넷에 연결되지 않은 PC에서만 사용되면 True
        /// </summary>
        public static Boolean isOffLineOnly = false;

        /// <summary>
        /// 프로그램 리소스 모드
        /// </summary>
        public static sydetro.Type.ResourceMode PGMResourceMode = sydetro.Type.ResourceMode.WinForm;

        /// <summary>
        /// WPF Resource Manager 로 설정, 프로젝트가 WPF인경우에는 아래에 자동으로 Setting됨(SetLanguage)
        /// </summary>
        public static ResourceManager LibraryResourceManager = null;

        /// <summary>
        /// Windows Default 언어 코드
        /// </summary>
        public static string BaseLanguage = "";
        
        /// <summary>
        /// 개발자가 메시지를 남길수 있도록 Callback생성
        /// </summary>
        public static Action<String, Color> DebugMessage = null;

        /// <summary>
        /// WPF전용 Resource Sorted
        /// </summary>
        public static SortedList<String, object> RESOURCES = new SortedList<string, object>(); //다국어지원방식2

        /// <summary>
        /// 프로그램 정보
        /// </summary>
        public static ProgramInfo PGMINFO = new ProgramInfo();

        /// <summary>
        /// 실행 모드
        /// </summary>
        public static CLASSTYPE Mode = CLASSTYPE.Win;
        /// <summary>
        /// 실행 언어
        /// </summary>
        public static String LanguageText = "";
        /// <summary>
        /// Backing field for the Language property; the getter and setter both overwrite it.
        /// </summary>
        private static String m_Language = "";
        /// <summary>
        /// Backing fields for the resource-type properties below; each setter also forwards the new
        /// value to Module.
        /// </summary>
        private static System.Type m_AppResource = null;
        private static System.Type m_AppProjectResource = null;
        private static System.Type m_AppGlobalResource = null;
        private static System.Type m_GridResource = null;

        /// <summary>
        /// Public object offered as a lock; no member of this class locks on it.
        /// </summary>
        public static Object LockObj = new Object();
        /// <summary>
        /// Counts DoEvents calls that pass its thread check, so the message pump runs only on every
        /// fifth call.
        /// </summary>
        private static int ideventss = 0; //원도우 Receive 횟수를 줄여서 퍼포먼스 증가 시킴
        #region ====== Initialize ...
        /// <summary>
        /// Helper instances shared by the whole program. Inside this class, the name File refers to
        /// this field rather than System.IO.File, so file-system calls here spell out
        /// System.IO.File.
        /// </summary>
        public static sydetro.Base.Functions.Api Api = new sydetro.Base.Functions.Api();
        public static sydetro.Base.Functions.Mail Mail = new sydetro.Base.Functions.Mail();
        public static sydetro.Base.Functions.Sms Sms = new sydetro.Base.Functions.Sms();
        public static sydetro.Base.Functions.Chart Chart = new sydetro.Base.Functions.Chart();
        public static sydetro.Base.Functions.Convert Convert = new sydetro.Base.Functions.Convert();
        public static sydetro.Base.Functions.Compair Compair = new sydetro.Base.Functions.Compair();
        public static sydetro.Base.Functions.Identify Identify = new sydetro.Base.Functions.Identify();
        public static sydetro.Base.Functions.Net Net = new sydetro.Base.Functions.Net();
        public static sydetro.Base.Functions.Html Html = new sydetro.Base.Functions.Html();
        public static sydetro.Base.Functions.File File = new sydetro.Base.Functions.File();
        public static sydetro.Base.Functions.Version Version = new sydetro.Base.Functions.Version();
        public static sydetro.Base.Functions.ComputerInfo ComputerInfo = new sydetro.Base.Functions.ComputerInfo();
        public static sydetro.Base.Functions.Picture Picture = new sydetro.Base.Functions.Picture();
        public static sydetro.Base.Functions.Process Process = new sydetro.Base.Functions.Process();
        public static sydetro.Base.Functions.MathEx MathEx = new sydetro.Base.Functions.MathEx();
        public static sydetro.Base.Functions.Mathe Mathe = new sydetro.Base.Functions.Mathe();
        public static sydetro.Base.Functions.Matlab Matlab = new sydetro.Base.Functions.Matlab();
        public static sydetro.Base.Functions.Registry Registry = new sydetro.Base.Functions.Registry();
        public static sydetro.Base.Functions.Xml Xml = new sydetro.Base.Functions.Xml();
        public static sydetro.Base.Functions.Zip Zip = new sydetro.Base.Functions.Zip();
        public static CDebug Debug = new sydetro.Base.Debug.CDebug();
        public static sydetro.Base.Functions.Module Module = new sydetro.Base.Functions.Module();
        public static sydetro.Base.Functions.PerfCounter PerfCounter = new sydetro.Base.Functions.PerfCounter();
        public static sydetro.Base.Functions.CBitOperation BitOperation = new sydetro.Base.Functions.CBitOperation();
        public static sydetro.Base.Functions.TimeChecker TimeChecker = new sydetro.Base.Functions.TimeChecker();
        public static sydetro.Base.Functions.Location Location = new sydetro.Base.Functions.Location();
        public static sydetro.Base.Functions.IIS IIS = new sydetro.Base.Functions.IIS();
        public static sydetro.Base.Functions.Project Project = new sydetro.Base.Functions.Project();
        public static sydetro.Base.Functions.CompressFnc Compress = new sydetro.Base.Functions.CompressFnc();
        public static sydetro.Base.Functions.Graphic Graphic = new sydetro.Base.Functions.Graphic();
        public static sydetro.Base.Functions.Usb Usb = new sydetro.Base.Functions.Usb();
        public static sydetro.Base.Functions.Forms Forms = new sydetro.Base.Functions.Forms();
        public static sydetro.Base.Functions.Win8Tile Win8Tile = new sydetro.Base.Functions.Win8Tile();
        public static sydetro.Base.Functions.ShortCut ShortCut = new sydetro.Base.Functions.ShortCut();
        public static sydetro.Base.Functions.WindowService WindowService = new sydetro.Base.Functions.WindowService();
        public static sydetro.Delegate Delegate = new sydetro.Delegate();
        #endregion

        /// <summary>
        /// Shared StringFormat instances for drawing text. The static constructor sets each one's
        /// vertical alignment (LineAlignment), horizontal alignment (Alignment) and ellipsis
        /// trimming.
        /// </summary>
        public static StringFormat AllCenterFormat = new StringFormat();
        public static StringFormat AllCenterTopFormat = new StringFormat();
        public static StringFormat AllCenterBottomFormat = new StringFormat();
        public static StringFormat AllLeftFormat = new StringFormat();
        public static StringFormat AllLeftTopFormat = new StringFormat();
        public static StringFormat AllLeftBottomFormat = new StringFormat();
        public static StringFormat AllRightFormat = new StringFormat();
        public static StringFormat AllRightBottomFormat = new StringFormat();
        public static StringFormat AllRightTopFormat = new StringFormat();

        /// <summary>
        /// Runs once, on the first access to any member of iasm, on whatever thread makes that
        /// access.
        /// </summary>
        static iasm()
        {
            #region " ※ 초기화 "
            #region " OS Bit 결정후 받은 Dll 파일 복사 작업"
            // Every step of the file copy is wrapped in a try, so a missing or locked folder can
            // never stop the class from initializing.
            try
            {
                // Builds a runtime tag from the major and minor version digits. For example,
                // Environment.Version 4.0.30319 gives "FX40".
                String netver = "FX" + System.Environment.Version.Major.ToString() + System.Environment.Version.Minor.ToString();
                String osBit = "";
                // This checks the bitness of the process, not of the OS. A 32-bit process on
                // 64-bit Windows still picks the X86 folder.
                if (System.Environment.Is64BitProcess)
                {
                    osBit = "X64";
                }
                else
                {
                    osBit = "X86";
                }
                // AppPath is joined with "OSBitSelect\\" without adding a separator, so the path
                // is only valid if AppPath() returns a value ending in a backslash.
                String rootPath = iasm.Module.AppPath();
                // Two source folders in order: the bitness folder, then its runtime-version
                // subfolder. The second is copied later, so its files overwrite files of the same
                // name from the first.
                String[] checkPath = new string[] {                    
                    rootPath + "OSBitSelect\\" + osBit + "\\",
                    rootPath + "OSBitSelect\\" + osBit + "\\" + netver + "\\"
                };
                
                // A folder that does not exist is skipped. Only top-level files are copied;
                // subfolders are ignored.
                for (int he = 0; he < (int)(checkPath.Length); ++he)
                {
                    if (System.IO.Directory.Exists(checkPath[he]))
                    {
                        String[] files = System.IO.Directory.GetFiles(checkPath[he]);
                        for (int i = 0; i < (int)files.Length; ++i)
                        {
                            String fn1 = files[i];
                            // Flattens the file into the application root under the same file
                            // name.
                            String fn2 = rootPath + File.GetFileName(fn1);
                            try
                            {
                                // Overwrite is true, so files chosen for the current bitness
                                // replace any existing copies on every start. A failure on one
                                // file is swallowed and the loop moves on to the next.
                                System.IO.File.Copy(fn1, fn2, true);
                            }
                            catch (System.Exception) { }
                        }
                    }
                }
                
                // Files in the Always folder are copied whatever the bitness, but never over a
                // file that already exists in the root.
                String AlwaysPath = rootPath + "OSBitSelect\\Always\\";
                if (System.IO.Directory.Exists(AlwaysPath))
                {                    
                    String[] files = System.IO.Directory.GetFiles(AlwaysPath);
                    for (int i = 0; i < (int)files.Length; ++i)
                    {
                        String fn1 = files[i];
                        String fn2 = rootPath + File.GetFileName(fn1);

                        // An existing target is left untouched, so a file once placed in the root
                        // is never refreshed from this folder.
                        if (File.FileExist(fn2, true))
                        {
                            //기존파일과 동일이름을 삭제하지 않고 넘어감
                        }
                        else
                        {
                            try
                            {
                                // The overwrite flag has no effect here, because this branch runs
                                // only when the target was not found.
                                System.IO.File.Copy(fn1, fn2, true);
                            }
                            catch (System.Exception) { }
                        }

                    }
                }
                
            }
            catch
            {
                
            }
            #endregion

            #region " StringFormat초기화 "
            // Center/Center puts text in the middle of the layout rectangle both ways.
            // EllipsisCharacter trims text that does not fit and ends it with "...".
            iasm.AllCenterFormat.LineAlignment = StringAlignment.Center;
            iasm.AllCenterFormat.Alignment = StringAlignment.Center;
            iasm.AllCenterFormat.Trimming = StringTrimming.EllipsisCharacter;

            // Near on LineAlignment means top and Far means bottom. On Alignment, Near is left and
            // Far is right for left-to-right text.
            iasm.AllCenterTopFormat.LineAlignment = StringAlignment.Near;
            iasm.AllCenterTopFormat.Alignment = StringAlignment.Center;
            iasm.AllCenterTopFormat.Trimming = StringTrimming.EllipsisCharacter;

            iasm.AllCenterBottomFormat.LineAlignment = StringAlignment.Far;
            iasm.AllCenterBottomFormat.Alignment = StringAlignment.Center;
            iasm.AllCenterBottomFormat.Trimming = StringTrimming.EllipsisCharacter;

            iasm.AllLeftFormat.LineAlignment = StringAlignment.Center;
            iasm.AllLeftFormat.Alignment = StringAlignment.Near;
            iasm.AllLeftFormat.Trimming = StringTrimming.EllipsisCharacter;

            iasm.AllLeftTopFormat.LineAlignment = StringAlignment.Near;
            iasm.AllLeftTopFormat.Alignment = StringAlignment.Near;
            iasm.AllLeftTopFormat.Trimming = StringTrimming.EllipsisCharacter;

            iasm.AllLeftBottomFormat.LineAlignment = StringAlignment.Far;
            iasm.AllLeftBottomFormat.Alignment = StringAlignment.Near;
            iasm.AllLeftBottomFormat.Trimming = StringTrimming.EllipsisCharacter;

            iasm.AllRightFormat.LineAlignment = StringAlignment.Center;
            iasm.AllRightFormat.Alignment = StringAlignment.Far;
            iasm.AllRightFormat.Trimming = StringTrimming.EllipsisCharacter;

            iasm.AllRightBottomFormat.LineAlignment = StringAlignment.Far;
            iasm.AllRightBottomFormat.Alignment = StringAlignment.Far;
            iasm.AllRightBottomFormat.Trimming = StringTrimming.EllipsisCharacter;

            iasm.AllRightTopFormat.LineAlignment = StringAlignment.Near;
            iasm.AllRightTopFormat.Alignment = StringAlignment.Far;
            iasm.AllRightTopFormat.Trimming = StringTrimming.EllipsisCharacter;
            #endregion

            // The ID is taken on the thread that first touches iasm. This is the STA main
            // thread only if that thread makes the first access.
            mainThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
            #endregion
        }
        /// <summary>
        /// Main 쓰레드에서 실행되었호출 했는지 확인하는 함수
        /// </summary>
        public static bool IsMainThread
        {
            // Returns true for any foreground thread. It does not compare the current thread with
            // mainThreadId, so a foreground worker thread also counts.
            get
            {
                return !System.Threading.Thread.CurrentThread.IsBackground;                
            }
        }

        /// <summary>
        ///WinForm에서 시스템 이벤트를 유지
        /// </summary>
        public static void TranslateMessage() //Application.DoEvents있는 WinProc는 응답 없음이 발생 됨..
        {
            // Pulls one message from the current thread's queue and dispatches it. This is a
            // single step of the message loop, not a full loop.
            MSG msg = new MSG(); ;
            sbyte intRetVal = sydetro.Type.API.GetMessage(out msg, IntPtr.Zero, 0, 0);
            // Only a positive return value leads to translate and dispatch; zero or negative
            // results are dropped.
            if (intRetVal > 0)
            {
                sydetro.Type.API.TranslateMessage(ref msg);
                sydetro.Type.API.DispatchMessage(ref msg);
            }
        }
        /// <summary>
        /// 윈도우 이벤트 처리..
        ///        '(성능향상) Ex버전은 사용하지 않게 함..
        ///        '윈도우 Receive 횟수를 줄여서 퍼포먼스 증가 시킴
        /// </summary>
        public static void DoEvents(bool Forced = false)
        {
            // Forced lets a background thread reach the pump too. Application.DoEvents processes
            // only the calling thread's messages.
            if ((IsMainThread) || (Forced))
            {
                ideventss++;
                // Throttle: calls 1 to 4 do nothing and call 5 pumps messages. For example, ten
                // qualifying calls give two pumps.
                if (ideventss % 5 == 0)
                {
                    try
                    {
                        Application.DoEvents();                            
                    }                        
                    catch
                    {
                        // If DoEvents throws, the counter is not reset and stays at 5. The next
                        // pump then happens at 10 instead of after five more calls.
                        return;
                    }
                    // Reset after a successful pump, so the counter stays between 0 and 4 between
                    // pumps.
                    ideventss = 0;
                }                    
            }
        }
        /// <summary>
        /// 프로그램 기본정보를 초기화 한다
        /// </summary>
        public static Boolean SetProgram(String SiteKey, String CompanyID, String CompanyName, String CompanyHomepage
            , String ProgramID, String AppID, String AppName
            , String AppPath, String AppDataRoot, String AppDataPath, String AppDataOffLinePath, Boolean isFenbemexDeveloper
            , StringCollection UsingTables, Boolean ShowMessage = false)
        {
            // Always returns true. Exceptions are swallowed, and the result of RegistFonts is
            // ignored.
            Boolean result = true;
            try
            {
                // Replaces the whole ProgramInfo, so values set by an earlier call do not carry
                // over.
                PGMINFO = new ProgramInfo();
                PGMINFO.SiteKey = SiteKey;
                PGMINFO.CompanyID = CompanyID;
                PGMINFO.CompanyName = CompanyName;
                PGMINFO.CompanyHomepage = CompanyHomepage;

                PGMINFO.ProgramID = ProgramID;
                PGMINFO.AppID = AppID;
                PGMINFO.AppName = AppName;

                PGMINFO.AppPath = AppPath;
                PGMINFO.AppDataRoot = AppDataRoot;
                PGMINFO.AppDataPath = AppDataPath;
                PGMINFO.AppDataOffLinePath = AppDataOffLinePath;
                PGMINFO.isFenbemexDeveloper = isFenbemexDeveloper;
                // The collection is stored by reference, so later changes by the caller show up in
                // PGMINFO.
                PGMINFO.UsingTables = UsingTables;

                //실행폴더에 Font 폴더에 있는 폰트를 자동등록한다.
                RegistFonts(PGMINFO.AppDataOffLinePath, ShowMessage);
            }
            catch { }
            // Callers cannot use this value to detect failure or the need for a restart. They must
            // call RegistFonts themselves for that.
            return result;
        }
        /// <summary>
        /// 프로그램 기본정보를 초기화 한다
        /// </summary>
        public static Boolean SetProgram(String SiteKey, String ProgramID, String AppID, String AppName
            , String AppPath, String AppDataRoot, Boolean isFenbemexDeveloper, Boolean ShowMessage = false)
        {
            // Short overload: only the site, program, app and path values are taken. Company
            // fields and UsingTables keep their ProgramInfo defaults.
            Boolean result = true;
            try
            {
                // Starts from a fresh ProgramInfo, as the longer overload does.
                PGMINFO = new ProgramInfo();
                PGMINFO.SiteKey = SiteKey;

                PGMINFO.ProgramID = ProgramID;
                PGMINFO.AppID = AppID;
                PGMINFO.AppName = AppName;

                PGMINFO.AppPath = AppPath;
                PGMINFO.AppDataRoot = AppDataRoot;

                // The data folder is derived, for example AppDataRoot "D:\\Root\\" gives
                // "D:\\Root\\DATA\\". No separator is inserted, so the root must end with a
                // backslash.
                String appdata = AppDataRoot + "DATA\\";
                PGMINFO.AppDataPath = appdata;

                // The offline data folder is based on the executable path, not on AppDataRoot. The
                // Font folder under it is what RegistFonts scans.
                String appoffline = AppPath + "DATA\\";
                PGMINFO.AppDataOffLinePath = appoffline;
                PGMINFO.isFenbemexDeveloper = isFenbemexDeveloper;

                //실행폴더에 Font 폴더에 있는 폰트를 자동등록한다.
                RegistFonts(PGMINFO.AppDataOffLinePath, ShowMessage);
            }
            catch { }
            // Always true; exceptions thrown while filling PGMINFO or registering fonts are
            // swallowed.
            return result;
        }        

        /// <summary>
        /// Font폴더에 폰트를 등록합니다.
        /// </summary>
        /// <returns>
        /// 폰트등록 결과 반환, 폰트 등록 성공시True
        /// </returns>
        public static Boolean RegistFonts(String AppDataOffLinePath, bool ShowMessage)
        {
            // Stays true unless a font was newly registered, the system font check fails and the
            // process runs as administrator.
            Boolean result = true;

            //실행폴더에 Font폴더에 있는 폰트를 읽어들여서 폰트를 등록한다.
            RegistFontResult regNanumGothic = RegistFontResult.NoFile;
            // Each font starts as NoFile, so a file that is missing never counts as a successful
            // registration.
            RegistFontResult regNanumGothicBold = RegistFontResult.NoFile;
            RegistFontResult regNanumGothicExtraBold = RegistFontResult.NoFile;
            RegistFontResult regNanumMyeongjo = RegistFontResult.NoFile;
            RegistFontResult regNanumMyeongjoBold = RegistFontResult.NoFile;
            RegistFontResult regNanumMyeongjoExtraBold = RegistFontResult.NoFile;
            RegistFontResult regNanumPen = RegistFontResult.NoFile;
            RegistFontResult regFontAwesome = RegistFontResult.NoFile;

            // Each of the eight fixed file names under Font\\ is registered only if it exists.
            // Module.FontRegist reports whether that registration succeeded.
            if (iasm.File.FileExist(AppDataOffLinePath + "Font\\NANUMGOTHIC.TTF",true)) regNanumGothic = Module.FontRegist(AppDataOffLinePath + "Font\\NANUMGOTHIC.TTF");               
            if (iasm.File.FileExist(AppDataOffLinePath + "Font\\NANUMGOTHICBOLD.TTF", true)) regNanumGothicBold = Module.FontRegist(AppDataOffLinePath + "Font\\NANUMGOTHICBOLD.TTF");
            if (iasm.File.FileExist(AppDataOffLinePath + "Font\\NANUMGOTHICEXTRABOLD.TTF", true)) regNanumGothicExtraBold = Module.FontRegist(AppDataOffLinePath + "Font\\NANUMGOTHICEXTRABOLD.TTF");
            if (iasm.File.FileExist(AppDataOffLinePath + "Font\\NANUMMYEONGJO.TTF", true)) regNanumMyeongjo = Module.FontRegist(AppDataOffLinePath + "Font\\NANUMMYEONGJO.TTF");
            if (iasm.File.FileExist(AppDataOffLinePath + "Font\\NANUMMYEONGJOBOLD.TTF", true)) regNanumMyeongjoBold = Module.FontRegist(AppDataOffLinePath + "Font\\NANUMMYEONGJOBOLD.TTF");
            if (iasm.File.FileExist(AppDataOffLinePath + "Font\\NANUMMYEONGJOEXTRABOLD.TTF", true)) regNanumMyeongjoExtraBold = Module.FontRegist(AppDataOffLinePath + "Font\\NANUMMYEONGJOEXTRABOLD.TTF");
            if (iasm.File.FileExist(AppDataOffLinePath + "Font\\NANUMPEN.TTF", true)) regNanumPen = Module.FontRegist(AppDataOffLinePath + "Font\\NANUMPEN.TTF");
            if (iasm.File.FileExist(AppDataOffLinePath + "Font\\fontawesome-webfont.ttf", true)) regFontAwesome = Module.FontRegist(AppDataOffLinePath + "Font\\fontawesome-webfont.ttf");

            //폰트를 등록하였는지 확인
            if ((regNanumGothic == RegistFontResult.RegistSuccess) || (regNanumGothicBold == RegistFontResult.RegistSuccess) || (regNanumGothicExtraBold == RegistFontResult.RegistSuccess) ||
                (regNanumMyeongjo == RegistFontResult.RegistSuccess) || (regNanumMyeongjoBold == RegistFontResult.RegistSuccess) || (regNanumMyeongjoExtraBold == RegistFontResult.RegistSuccess) ||
                (regNanumPen == RegistFontResult.RegistSuccess) || (regFontAwesome == RegistFontResult.RegistSuccess))
            {
                //폰트를 설치완료한 후 재 실행했을 경우 다시 설치완료 메시지가 보여지는 문제.
                System.Drawing.Text.PrivateFontCollection pfc = new System.Drawing.Text.PrivateFontCollection();
                // Loads two of the files into a private collection. Only the first family's name
                // is used as the expected name. Both AddFontFile calls run even if only another
                // file was registered.
                pfc.AddFontFile(AppDataOffLinePath + "Font\\NANUMGOTHIC.TTF");
                pfc.AddFontFile(AppDataOffLinePath + "Font\\fontawesome-webfont.ttf");
                String sPrivateFontName = pfc.Families[0].Name;
                // If no font with that family name is available to GDI+, Font falls back to
                // another family. Its Name then differs from the requested name.
                System.Drawing.Font NanumGothicFont = new System.Drawing.Font(sPrivateFontName, 9);

                // Matching names mean the family is already usable in this process, so no restart
                // notice is needed.
                if(NanumGothicFont.Name.ToTrimLower() == sPrivateFontName.ToTrimLower())
                {
                    //진행하지 않음.
                }
                else
                {
                    //폰트가 등록되었음을 알림
                    if (ComputerInfo.IsAdministrator())
                    {
                        // A false result signals that the program should restart to pick up the
                        // fonts. Non-administrators keep true and see no message.
                        result = false;
                        if (ShowMessage)
                        {
                            // An empty Language means the Korean default (see the Language
                            // getter), so the Korean message is shown. Any other value shows the
                            // English message.
                            if (Language == "")
                            {
                                //실행폴더에서 폰트설치여부 확인
                                MessageBox.Show("폰트가 설치되었습니다. 프로그램을 다시 구동하시기 바랍니다.", "Restart", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                // The message is shown only when ShowMessage is true, but result
                                // is set to false either way.
                                MessageBox.Show("Application Font Install Complete. Please Execute Program Again.. ", "Restart", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }               
                }
            }

            // True means nothing more is needed. False means the fonts were registered and a
            // restart is expected.
            return result;
        }
        /// <summary>
        /// 첫번째 띄워진 폼을 찾아 반환한다
        /// </summary>
        public static Form MainForm
        {
            // Returns the first entry in Application.OpenForms, or null when no form is open.
            // OpenForms lists forms in the order they were opened and drops forms once they close.
            get
            {
                Form result = null;
                // For example, if the first form has closed while a second stays open, the second
                // is returned.
                if (Application.OpenForms.Count > 0) return Application.OpenForms[0];
                return result;
            }
        }

        //다국어 지원 
        //Language = value는 PGM창에서 강제로 변경시 "ko-KR"를 입력해야함. 그래야 Applciation 변경됨...
        public static void SetLanguage(String tLanguage, System.Type tAppResource, System.Type tAppGlobalResource, System.Type tAppProjectResource, System.Type tGridResource = null)
        {
            // Runs the Language setter, which lowercases the value and sets the thread's culture
            // and UI culture. An empty string becomes ko-kr.
            Language = tLanguage;
            // Reads through the Language getter, which removes "ko-kr". The next line also clears
            // it in any casing, so Korean is always stored as "".
            LanguageText = Language;
            if (LanguageText.ToTrimLower() == "ko-kr") LanguageText = "";
            // Each resource-type setter also passes the type to Module. Passing null for
            // tGridResource forwards null.
            AppResource = tAppResource;
            AppGlobalResource = tAppGlobalResource;
            AppProjectResource = tAppProjectResource;
            GridResource = tGridResource;
            // Marks the program as using resource types (WinForm mode) rather than the merged
            // RESOURCES dictionary.
            PGMResourceMode = sydetro.Type.ResourceMode.WinForm;            
        }

        /// <summary>
        /// WPF setup. When useMultiLang is false, Language, LanguageText and BaseLanguage are left
        /// as they are, but ChangeLanguage still runs with tLanguage.
        /// </summary>
        public static void SetLanguage(bool useMultiLang, String tLanguage, String tBaseLanguage, ResourceManager m_LibraryResourceManager)
        {
            // Same culture handling as the WinForm overload; BaseLanguage is also stored for the
            // fallback in ChangeLanguage.
            if (useMultiLang)
            {
                Language = tLanguage;
                LanguageText = Language;
                if (LanguageText.ToTrimLower() == "ko-kr") LanguageText = "";
                BaseLanguage = tBaseLanguage;                
            }
            PGMResourceMode = sydetro.Type.ResourceMode.WpfForm;
            LibraryResourceManager = m_LibraryResourceManager;
            // The library manager's strings are merged first with doDispose false, because the
            // shared manager stays in LibraryResourceManager.
            if (LibraryResourceManager != null) SetWpfResource(LibraryResourceManager, tLanguage, false);
            // after=false is passed, but ChangeLanguage does not read that parameter.
            ChangeLanguage(tLanguage, false);
        }

        //다국어 지원 
        public static void ChangeLanguage(String culture, bool after = true)
        {
            // tolang is taken before any fallback, so it keeps the requested name even if the
            // culture is replaced by the base language below.
            String baselang = BaseLanguage;
            String tolang = culture.ToLower();
            // Falls back to the base language when no satellite file exists. For example, "fr-FR"
            // with no "fr-FR" folder becomes BaseLanguage.
            if (HaveResxFile(culture) == false) culture = baselang;

            // Sets the thread culture through the Language setter; Korean is stored in
            // LanguageText as "".
            Language = culture;
            LanguageText = culture;
            if (LanguageText.ToTrimLower() == "ko-kr") LanguageText = "";
            // For a non-base request, the base strings are loaded first and the culture strings
            // after them. RESOURCES uses indexer assignment, so culture values overwrite base
            // values and base keys fill any gaps.
            if (tolang != baselang.ToLower())
            {
                LoadWpfResxFile(baselang);
            }
            // Always loads the chosen culture. When the request equals the base language, only
            // this one load happens.
            LoadWpfResxFile(culture);
        }

        /// <summary>
        /// Reports whether the resource file for a language exists on disk, using the same path
        /// rules as LoadWpfResxFile.
        /// </summary>
        private static bool HaveResxFile(String LangName)
        {
            String baselang = BaseLanguage;
            // An empty name means the base language, so it checks the base file instead.
            if (LangName == "") LangName = baselang; //Base의 Name으로 한다.
            Boolean isBaseLang = (LangName.ToTrimLower() == baselang.ToTrimLower());

            String appfile = iasm.Module.AppFile();
            String asmPath = System.IO.Path.GetDirectoryName(appfile);
            String asmName = System.IO.Path.GetFileNameWithoutExtension(appfile);

            // Non-base path: "<exe folder>\\<LangName>\\SmartDesignerLibrary.resources.dll", the
            // usual layout of a .NET satellite assembly.
            String LibFile = String.Format(CultureInfo.InvariantCulture
                  , "{0}\\{1}\\{2}.resources.dll", asmPath, LangName, "SmartDesignerLibrary");
            // The base language has no satellite file. Its strings are in the main library file,
            // found by removing a fixed ending from the executable path and adding the library
            // file name.
            if(isBaseLang) LibFile = ExtensionString.RemoveRight(appfile, "atDesigner.exe") + "SmartDesignerLibrary.dll";
                
            return System.IO.File.Exists(LibFile); ;
        }

        /// <summary>
        /// Loads a resource assembly from disk and merges three resource groups from it into
        /// RESOURCES. If the file is missing or has no resources, nothing happens.
        /// </summary>
        private static void LoadWpfResxFile(String LangName)
        {
            String baselang = BaseLanguage;
            if (LangName == "") LangName = baselang; //Base의 Name으로 한다.
            Boolean isBaseLang = (LangName.ToTrimLower() == baselang.ToTrimLower());

            String appfile = iasm.Module.AppFile();
            String asmPath = System.IO.Path.GetDirectoryName(appfile);
            String asmName = System.IO.Path.GetFileNameWithoutExtension(appfile);

            String LibFile = String.Format(CultureInfo.InvariantCulture
                  , "{0}\\{1}\\{2}.resources.dll", asmPath, LangName, "SmartDesignerLibrary");
            // Same path rules as HaveResxFile, so a language that passes that check resolves to
            // the same file here.
            if (isBaseLang) LibFile = ExtensionString.RemoveRight(appfile, "atDesigner.exe") + "SmartDesignerLibrary.dll";

            FileInfo fileinfo = new FileInfo(LibFile);
            if (fileinfo.Exists)
            {
                // Assembly.LoadFrom cannot unload an assembly, so it stays loaded for the life of
                // the process even after the language changes.
                System.Reflection.Assembly satelliteAssembly = System.Reflection.Assembly.LoadFrom(fileinfo.FullName);

                String[] s = satelliteAssembly.GetManifestResourceNames();
                // An assembly with no manifest resources is skipped without error.
                if (s.Length == 0)
                {
                }
                else
                {
                    // Non-base languages get a culture suffix on the base name. For example,
                    // "en-US" gives "LibrarySolution.Resources.App.AppResources.en-US".
                    String resourceName = "LibrarySolution.Resources.App.AppResources" + (isBaseLang ? "" : "." + LangName);
                    ResourceManager rmAppResource = new ResourceManager(resourceName, satelliteAssembly);
                    // These managers are temporary, so their resource sets are closed after
                    // merging (doDispose true).
                    SetWpfResource(rmAppResource, LangName, true);

                    resourceName = "LibrarySolution.Resources.Global.GlobalResources" + (isBaseLang ? "" : "." + LangName);
                    ResourceManager rmGlobalResource = new ResourceManager(resourceName, satelliteAssembly);
                    SetWpfResource(rmGlobalResource, LangName, true);

                    resourceName = "LibrarySolution.Resources.Project.ProjectResources" + (isBaseLang ? "" : "." + LangName);
                    ResourceManager rmProjectResource = new ResourceManager(resourceName, satelliteAssembly);
                    SetWpfResource(rmProjectResource, LangName, true);
                }
            }
        }

        /// <summary>
        /// Copies every entry of one resource set into RESOURCES. A later call replaces values for
        /// keys that are already present.
        /// </summary>
        private static void SetWpfResource(ResourceManager resourceManager, String LangName, Boolean doDispose)
        {
            // A null manager adds nothing.
            if (resourceManager == null) return;    //널인경우에는 처리하지 안음

            String baselang = BaseLanguage;
            if (LangName == "") LangName = baselang; //Base의 Name으로 한다.
            // The set is chosen by the thread's CurrentCulture, not by LangName, so the Language
            // setter must have run first. Arguments true, true create the set if needed and fall
            // back to parent cultures.
            ResourceSet resourceSet = resourceManager.GetResourceSet(System.Threading.Thread.CurrentThread.CurrentCulture, true, true);
            // No set for the culture means nothing is merged.
            if (resourceSet == null) return;

            var reader = resourceSet.GetEnumerator();
            while (reader.MoveNext())
            {
                // Keys are normalized with ToTrim before storing, so keys that differ only in
                // surrounding spaces share one entry.
                string resourceKey = ExtensionObject.ToTrim(reader.Key);
                object resource = reader.Value;
                RESOURCES[resourceKey] = resource;
            }

            if (doDispose)
            {
                // Only temporary managers close their sets. The set of the shared library manager
                // is left open.
                resourceSet.Close();
                resourceSet.Dispose();
                resourceSet = null;
            }
        }

        /// <summary>
        /// 현재 언어 구함
        /// </summary>
        public static String Language
        {
            // Each read compares the thread's current language (from Module.GetLanguage) with
            // LanguageText and resets the thread culture if they differ.
            get
            {
                String currentCulture = Module.GetLanguage();
                m_Language = LanguageText;

                // "ko-kr" is removed from both sides first, so "ko-KR" and "" count as the same
                // language. For example, a thread on "ko-KR" with LanguageText "en-us" differs, so
                // the thread switches to en-US.
                if (currentCulture.ToTrimLower().Replace("ko-kr", "") != LanguageText.ToTrimLower().Replace("ko-kr", ""))
                {
                    // When LanguageText is "" here, new CultureInfo("") gives the invariant
                    // culture, not Korean.
                    CultureInfo ci = new CultureInfo(LanguageText);
                    System.Threading.Thread.CurrentThread.CurrentCulture = ci;
                    System.Threading.Thread.CurrentThread.CurrentUICulture = ci;
                }
                // Returns LanguageText with "ko-kr" removed, so Korean is read back as "".
                return m_Language.ReplaceEx("ko-kr", "");
            }
            set
            {
                // Normalized to lower case with ToTrimLower, so for example "EN-US" is stored as
                // "en-us".
                m_Language = value;
                m_Language = m_Language.ToTrimLower();
                LanguageText = m_Language;

                String currentCulture = m_Language;
                // An empty value is mapped to Korean for the thread culture, but LanguageText
                // stays "".
                if (currentCulture == "") currentCulture = "ko-kr";
                // Throws CultureNotFoundException for a name that is not a valid culture.
                // LanguageText has already changed at that point.
                CultureInfo ci = new CultureInfo(currentCulture);
                System.Threading.Thread.CurrentThread.CurrentCulture = ci;
                System.Threading.Thread.CurrentThread.CurrentUICulture = ci;
            }
        }
        /// <summary>
        /// Each resource-type property stores its value and also passes it to Module through the
        /// matching Set method, so the two stay in sync only if assignment goes through the
        /// property.
        /// </summary>
        public static System.Type AppResource
        {
            get
            {
                return m_AppResource;
            }
            set
            {
                m_AppResource = value;
                Module.SetAppResource(m_AppResource);
            }
        }
        public static System.Type AppProjectResource
        {
            get
            {
                return m_AppProjectResource;
            }
            set
            {
                m_AppProjectResource = value;
                Module.SetAppProjectResource(m_AppProjectResource);
            }
        }
        public static System.Type AppGlobalResource
        {
            get
            {
                return m_AppGlobalResource;
            }
            set
            {
                m_AppGlobalResource = value;
                Module.SetAppGlobalResource(m_AppGlobalResource);
            }
        }
        public static System.Type GridResource
        {
            get
            {
                return m_GridResource;
            }
            set
            {
                m_GridResource = value;
                Module.SetGridResource(m_GridResource);
            }
        }
        /// <summary>
        /// 공통으로 사용되는 CSS 경로
        /// </summary>
        public static String CommonStyle
        {
            get
            {
                // Returns a string from the project's generated resources; the summary above says
                // it is the shared CSS path.
                return sydetro.Properties.Resources.CommonStyle;
            }
        }
        /// <summary>
        /// 0이면 ifZeroValue를 반환한다.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="ifZeroValue"></param>
        /// <returns></returns>
        public static int iifZero(int source, int ifZeroValue)
        {
            // For example, iifZero(0, 10) returns 10 and iifZero(3, 10) returns 3.
            if (source == 0)
            {
                return ifZeroValue;
            }
            else
            {
                return source;
            }
        }
        /// <summary>
        /// String form of the ternary operator. falseStr defaults to "", so iif(flag, "X") gives ""
        /// when flag is false.
        /// </summary>
        public static string iif(bool isTrue, string trueStr, string falseStr = "")
        {
            if (isTrue)
            {
                return trueStr;
            }
            else
            {
                return falseStr;
            }
        }
        /// <summary>
        /// Picks one of three strings by index 0, 1 or 2. Any other value, including negatives,
        /// returns "".
        /// </summary>
        public static string iif(int isTrue, string if0Str, string if1Str, string if2Str)
        {
            if (isTrue == 0)
            {
                return if0Str;
            }
            else if (isTrue == 1)
            {
                return if1Str;
            }
            else if (isTrue == 2)
            {
                return if2Str;
            }
            else return "";
        }
        /// <summary>
        /// Shows the exception, its stack trace and source in an error box. Nothing is shown when
        /// Module.isWebApp() is true.
        /// </summary>
        public static void ProcessRestException(Exception e)
        {
            if (!Module.isWebApp()) MessageBox.Show(e.ToTrim() + "\r\n" + e.StackTrace + "\r\n" + e.Source, "ProcessRestException", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// Flattens nested AggregateExceptions and writes one line per inner exception.
        /// </summary>
        public static AggregateException ProcessAggregateException(AggregateException e)
        {
            StringWriter sw = new StringWriter();
            try
            {
                foreach (System.Exception fe in e.Flatten().InnerExceptions)
                {
                    // Each line pairs the inner exception's text with the outer exception's
                    // StackTrace, not the inner one.
                    sw.WriteLine(fe.ToTrim() + "\r\n" + e.StackTrace);
                }
            }
            catch
            {
                // If the flattening loop throws, only the outer exception is written.
                sw.WriteLine(e.ToTrim() + "\r\n" + e.StackTrace);
            }
            // In a web app the text is built but never shown. The same exception is returned so
            // the caller can rethrow it or inspect it.
            if(!Module.isWebApp()) MessageBox.Show(sw.ToTrim(), "ProcessAggregateException!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return e;
        }
        public static Task TaskEx(Action function, AggregateExceptionHandle Handle = AggregateExceptionHandle.MessageBox)
        {
            // Wraps NormalTask with null as the first argument. By default (MessageBox) errors are
            // reported through a message box, as the parameter name says.
            return ExtensionControl.NormalTask(null, function, Handle);
        }        
        public static Task<TResult> TaskEx<TResult>(Func<TResult> function, AggregateExceptionHandle Handle = AggregateExceptionHandle.MessageBox)
        {
            // Generic form: the Task result is the function's return value.
            return ExtensionControl.NormalTask(null, function, Handle);
        }
            /// <summary>
        /// 응용 프로그램 자원(GetAppResource) 의 필드 이름
        /// </summary>
        public static class Langs
        {
            /// <summary>
            /// Resource lookup keys. Each constant's value equals its own name, so a key can be
            /// used directly as a RESOURCES key or resource field name.
            /// </summary>
            public static class KEY
            {
                /// <summary>
                /// Key names come in groups by prefix (K_, SYSTEM_, S_). Adding a constant does not
                /// add a string; the resource files must contain the same key.
                /// </summary>
                public const string DATA_KEY_NOT_CONTAINS = "DATA_KEY_NOT_CONTAINS";
                public const string K_LANGUAGE_SET_CHOICE = "K_LANGUAGE_SET_CHOICE";
                public const string K_LANGUAGE_SET_FONT_EDIT = "K_LANGUAGE_SET_FONT_EDIT";
                public const string K_SET = "K_SET";
                public const string SYSTEM_COLOR = "SYSTEM_COLOR";
                public const string SYSTEM_DASH = "SYSTEM_DASH";
                public const string SYSTEM_FONT = "SYSTEM_FONT";
                public const string SYSTEM_LANGUAGE = "SYSTEM_LANGUAGE";
                public const string SYSTEM_NAME = "SYSTEM_NAME";
                public const string SYSTEM_NONE_SELECT = "SYSTEM_NONE_SELECT";
                public const string SYSTEM_SIZE = "SYSTEM_SIZE";
                public const string SYSTEM_USED_YN = "SYSTEM_USED_YN";
                public const string SYSTEM_WIDTH = "SYSTEM_WIDTH";
                public const string S_CANCEL = "S_CANCEL";
                public const string S_FORMAT = "S_FORMAT";
                public const string S_FORMAT_LINE = "S_FORMAT_LINE";
                public const string S_FORMAT_POINT = "S_FORMAT_POINT";
                /// <summary>
                /// Key for the OK label, paired with S_CANCEL above.
                /// </summary>
                public const string S_OK = "S_OK";
            }
        }
    }
}
