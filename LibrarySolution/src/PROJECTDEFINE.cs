/*
 * Keeps the application's settings in public static fields and provides static helpers that read
 * and change them. The static constructor runs after the field initializers, so its values win,
 * and it sets the site identity, the serial tables, the splash layout, the version history and the
 * packet settings. The helpers use this shared state to build SQL WHERE clauses, to make and check
 * serial numbers, and to unpack component and help archives only when their marker text changes.
 * They also pick a map provider, create preset WinForms controls and pass file-transfer packets
 * through the COMMDEFINE event. PATH starts as null and must be assigned before any of the file
 * helpers run.
 */
using System;
using System.IO;
using System.Text;
using System.Globalization;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

using sydetro;
using sydetro.Type;
using sydetro.Base.Socket;
using sydetro.Win.Tool.UI;
using iasm = sydetro.iasm;
using FontStyle = System.Drawing.FontStyle;

namespace LibrarySolution
{
    /// <summary>
    /// All members are static, so the whole process shares one copy of each field and any change is
    /// seen everywhere. The static constructor runs once, before the class is first used.
    /// </summary>
    public static class PROJECTDEFINE
    {
        #region 공용 배열
        /// <summary>
        /// Each key is a product ID and each value is its display name. GetDefaultAccountWhere
        /// turns the keys into an OR filter.
        /// </summary>
        public static System.Collections.Specialized.NameValueCollection ProductIDDatas = new System.Collections.Specialized.NameValueCollection(); //프로그램 목록
        /// <summary>
        /// Maps a member level number, as a string key, to a display name. The static constructor
        /// fills four levels.
        /// </summary>
        public static System.Collections.Specialized.NameValueCollection MemberLevelDatas = new System.Collections.Specialized.NameValueCollection();
        /// <summary>
        /// Holds sixteen keys, k11 to k44. MakeSerial reads each one as hexadecimal, with an
        /// optional "0x" prefix removed first.
        /// </summary>
        public static System.Collections.Specialized.NameValueCollection SerailTables = new System.Collections.Specialized.NameValueCollection(); //시리얼 테이블
        /// <summary>
        /// SkipAuthSetMenuCheck compares a menu ID with these entries after trimming and
        /// lowercasing both sides. A match greys out the tree node and unchecks it.
        /// </summary>
        public static StringCollection OnlyForHighAdmin = new StringCollection(); //최상급 관리자만 사용가능 메뉴권한
        public static StringCollection AutoClearTables = new StringCollection(); //자동 테이블 초기화 설정
        /// <summary>
        /// CheckAttachServer compares the caller's site key with these keys, ignoring case, and
        /// returns the value of the last match in place of the current server.
        /// </summary>
        public static NameValueCollection ServerPathTransTables = new NameValueCollection(); //서버 데이타 경로 치환
        public static StringCollection ServerTipDatas = new StringCollection(); //서버 개발자 도움말
        public static StringCollection ClientTipDatas = new StringCollection(); //클라이언트 개발자 도움말
        /// <summary>
        /// GlobalSetting passes every entry to the loader's history in list order when running as
        /// the server.
        /// </summary>
        public static List<VersionHistory> ServerVersions = new List<VersionHistory>(); //서버 버전 이력(초기 프로그람 부터 수정이력까지 모든 내역)
        public static List<VersionHistory> ClientVersions = new List<VersionHistory>(); //클라이언트 버전 이력(초기 프로그람 부터 수정이력까지 모든 내역)
        /// <summary>
        /// Text builds up through WriteLine calls. GlobalSetting shows the whole buffer only when
        /// the server is a demo version.
        /// </summary>
        public static StringWriter ServerRemainWork = new StringWriter(); //서버 남은 작업 컬랙션(서버 도움말 버전이력 마지막에 표시된다)
        public static StringWriter ClientRemainWork = new StringWriter(); //클라이언트 남은 작업 컬랙션(서버 도움말 버전이력 마지막에 표시된다)
        #endregion

        #region 컨피그/경로 변수
        /// <summary>
        /// The flags and names in this region start empty or false and are filled in at run time by
        /// code outside this class.
        /// </summary>
        public static bool isFenbemexDeveloper = false;
        public static string UseCompanyName = "";
        public static string ConfigPath = "";
        /// <summary>
        /// This field and PATH have the same type. The helpers in this class read only PATH.
        /// </summary>
        public static GlobalPathData PathData = null;
        public static string ConfigFIleName = "";
        /// <summary>
        /// ReadSerialFile joins this name to PATH.AppDataPath. Because it starts empty, it must be
        /// assigned before the serial helpers can find a file.
        /// </summary>
        public static string SerialFileName = "";
        public static string PwdlFileName = "";
        public static string HelpFIleName = "Help.xml";
        public static string AppName = "";
        public static string AppID = "";
        public static string AppIDS = ""; //솔류션아이디도 포함된 결과
        /// <summary>
        /// DefaultInstall, ReadSerialFile, both DownloadSystemFile overloads and SyncHelpFile read
        /// folders from this object. It stays null until something assigns it, so those calls fail
        /// before then.
        /// </summary>
        public static GlobalPathData PATH = null; //프로그람 패스 정보
        public static string MachineKey = "";
        #endregion

        #region 스플레시 인터페이스
        /// <summary>
        /// These generic splash fields start empty. The server-specific and client-specific splash
        /// values live in a separate region further down.
        /// </summary>
        public static string BackIMG = "";
        public static string SplashIMG = "";
        public static Point Splash_Version_Location = new Point();
        public static Size Splash_Version_Size = new Size();
        public static Color Splash_Version_Color = new Color();
        public static ContentAlignment Splash_Version_Align = ContentAlignment.MiddleCenter;
        public static Point Splash_Message_Location = new Point();
        public static Size Splash_Message_Size = new Size();
        public static Color Splash_Message_Color = new Color();
        public static ContentAlignment Splash_Message_Align = ContentAlignment.MiddleCenter;
        #endregion

        #region 클라이언트 전용
        /// <summary>
        /// 시뮬레이션모드만 사용시 로긴폼이 필요없을시 FALSE 로 실행
        /// </summary>
        public static bool isShowLoginForm = false;
        /// <summary>
        /// Holds the connected client sockets. CurrentSocket falls back to the first entry when
        /// SelSocket is null, and AnyConnected scans every entry.
        /// </summary>
        public static List<ClientSockets> SOCKET = new List<ClientSockets>();
        public static ClientSockets SelSocket = null;
        public static string ClickOnceVersion = "";
        public static bool isNewVersion = false;
        public static bool NeedRestart = false;
        /// <summary>
        /// This is an interval value in minutes, going by its name. The code shown here does not
        /// read it.
        /// </summary>
        public static int UpgradeCheckMin = 10;
        #endregion

        #region 공용 데이타

        /// <summary>
        /// A WPF window reference kept next to the WinForms members. It stays null until assigned
        /// elsewhere.
        /// </summary>
        public static System.Windows.Window ClientMain = null;

        public static string FENBEMEXH = "FenbeMex"; //개발사 프로그램 고유네임

        /// <summary>
        /// DEFKEY puts this value, with quotes escaped, into every site filter it builds. The
        /// static constructor sets it.
        /// </summary>
        public static string SiteKey = ""; //프로그램 설치경로의 최하위 폴더 이름
        public static string SiteKey2 = ""; //프로그램 설치경로의 최하위 폴더 이름
        public static string CompanyID = "";
        public static string CompanyName = "";
        public static string CompanyHomepage = "";
        public static string ProgramID = "";

        /// <summary>
        /// These suffixes are joined to ProgramID to form product IDs. For example, ProgramID plus
        /// SolutionClientAppID is the default ID used by GetPacketConfig and by the PacketConfig
        /// that the static constructor adds.
        /// </summary>
        public static string SolutionClientAppID = "Client";
        public static string SolutionKioskAppID = "Kiosk";
        public static string SolutionServerAppID = "Server";
        public static string SolutionLibraryAppID = "Library";

        /// <summary>
        /// When this is false, DEFKEY leaves out the ServiceKey condition. The static constructor
        /// sets it to false, which overrides the initializer.
        /// </summary>
        public static bool UseServiceKey = true; //서비스키 사용유무

        public static bool useMultiLang = false; // 다국어 사용유무
        /// <summary>
        /// The static constructor sets this to two culture names, "ko-KR" and "en-US", and turns
        /// useMultiLang on.
        /// </summary>
        public static string[] MultiLangNation = null; //다국어 국가셋 설정

        public static bool useSerialNo = true; //시리얼넘버 사용유무
        public static bool useMenuAuth = true; //메뉴 권한 사용유무
        public static bool useFenbemexDeveloper = true; //제품 개발자 사용유무
        public static bool useUSBLockServer = false;
        public static bool useUSBLockClient = false;
        public static bool useUSBSerialCheck = true;
        public static bool usePcLicenseServer = false;
        public static bool usePcLicenseClient = false;

        /// <summary>
        /// Lists the product IDs that GetDefaultAccountWhere may include. When it is null, every
        /// key in ProductIDDatas is included.
        /// </summary>
        public static string [] ServerAcMemberLevel = null;
        public static string [] ServerAcProductID = null;
        public static bool ServerAccountUseAutoRest = false;

        /// <summary>
        /// The static constructor replaces this port with 1093.
        /// </summary>
        public static int ServerInitPort = 3366;
        public static bool ServerPortFix = true;

        #region 서버전용
        /// <summary>
        /// 서버전용: 서버 데모프로그램 여부
        /// </summary>
        public static bool isServerDemoVersion = true;
        /// <summary>
        /// 서버전용: 개발자 데이타베이스 서버 정보
        /// </summary>
        public static string FENBEMEX_DBADDR = "db.vendor.example,1162";
        /// <summary>
        /// 서버전용: 개발자 데이타베이스 서버 정보
        /// </summary>
        public static string FENBEMEX_DBNAME = "FENBEMEX";
        /// <summary>
        /// 서버전용: 개발자 데이타베이스 서버 정보
        /// </summary>
        public static string FENBEMEX_DB_ID = "demo";
        /// <summary>
        /// 서버전용: 개발자 데이타베이스 서버 정보
        /// </summary>
        public static string FENBEMEX_DB_ENC_PWD_SA = "<DB_PASSWORD>"; //실제 데이타베이스 암호가 들어감
        #endregion

        #region 클라이언트전용
        /// <summary>
        /// 클라이언트전용: 클라이언트 데모프로그램 여부
        /// </summary>
        public static bool isClientDemoVersion = true;
        /// <summary>
        /// ArrangeMDI sizes a form to MDIWidth minus MDIHSpace by MDIHeight minus MDIVSpace. With
        /// these values that is 1132 by 804.
        /// </summary>
        public static int MDIWidth = 1152;
        public static int MDIHeight = 844;
        public static int MDIHSpace = 20;
        public static int MDIVSpace = 40;
        #endregion

        #endregion

        #region 프로그램 라이센스
        #region 기본 암호 설정키
        /// <summary>
        /// Sets the serial prefix length. MakeSerial reads exactly this many characters,
        /// ReadMachineKey cuts to it, and CheckSerial passes this many leading characters to
        /// MakeSerial.
        /// </summary>
        public static int MachineKeyLen = 8;
        public static string SimplePassPassChar = "<SIMPLE_PASS_CHAR_TABLE>";
        public static string PassPhrase = "<PASS_PHRASE>";          // can be any string
        public static string SaltValue = "<SALT_VALUE>";             // can be any string
        /// <summary>
        /// These values are password-derivation settings that the static constructor assigns again
        /// with the same contents.
        /// </summary>
        public static string HashAlgorithm = "SHA1";
        public static int PasswordIterations = 3;                                    // can be any number
        public static string InitVector = "<INIT_VECTOR_16>"; // must be 16 bytes
        public static int KeySize = 256;
        #endregion
        /// <summary>
        /// 라이센스 규칙
        /// </summary>
        public static object[] ProductLicense = null;

        public static string[] ProductFileEnc1 = null;

        public static string[] ProductFileEnc2 = null;

        public static string[] ProductFileEnc3 = null;
        #endregion

        #region 사이트 정보
        public static string AppWebProduct = "http://product.vendor.example/";
        public static string AppWebProgram = "http://www.vendor.example/";
        /// <summary>
        /// When this is false, each download helper forces DontDownload to true, so files come only
        /// from local copies.
        /// </summary>
        public static bool UseProductServer = true; //제품의 서버를 사용하는지(개발/임페 사이트) 지정키 생성시 제품 판다가 다르다
        public static string ServerWorkURL = "";
        public static string ConfigFIleName_Pure = "Config.xml";
        public static string SerialFileName_Pure = "SystemInfo.dat";
        public static string PwdlFileName_Pure = "SystemPD.dat";
        public static int ServerListenPortCount = 1;
        /// <summary>
        /// The static constructor changes this from Multi to Single.
        /// </summary>
        public static ClientConnectMode ConnectMode = ClientConnectMode.Multi;
        public static bool UseClientMutex = true;
        public static int MaxClientCount = 0;
        public static bool UseServerMutex = true;
        public static bool useServerWizard = true; //서버 전용기본 설정 마법사사를 출력할지(서버MDI) 

        public static bool useClientWizard = true; //클라이언트 전용기본 설정 마법사사를 출력할지(클라이언트MDI)

        public static bool showWizardStep = false; //설정 마법사 단계 표시 여부
        public static string GKeyFixName = "";
        public static bool canEditAddress = true;
        /// <summary>
        /// CheckMapSetting reads this value and also writes it. It replaces MapCompany and
        /// MapCompanyAuto with MapCompanyHYUNDAI, and a matching user license can set it to
        /// MapCompanyAuto, so later calls see the changed value.
        /// </summary>
        public static MapCompanySetting MapCompany = MapCompanySetting.MapCompany;
        public static SetupManagerMode useSetupManager = SetupManagerMode.None;
        public static ServerMapLocation UseServerMapConfig = ServerMapLocation.None;
        /// <summary>
        /// The file names in this region are bare names. Callers join them to folders taken from
        /// PATH or from the path fields further down.
        /// </summary>
        public static string ServerSetupManagerFileName = "SetupManager.dat";
        public static string ServerBackIMG = "ServerBack.png";
        public static string ServerSplashIMG = "ServerSplash.png";
        public static string ClientBackIMG = "ClientBack.png";
        public static string ClientSplashIMG = "ClientSplash.png";
        public static string ClientLoginIMG = "ClientLogin.png";
        public static string ServerListFileName = "Servers.dat";
        public static string ToolTipFileName = "ToolTip.dat";
        public static string VersionHistoryFileName = "VersionInfo.dat";
        /// <summary>
        /// This array and ClientManualFileDisp are parallel. The entry at each index is the display
        /// text for the file at the same index.
        /// </summary>
        public static string[] ClientManualFileName = new string[] { "Client_Manual.pdf" };
        public static string[] ClientManualFileDisp = new string[] { "사용자 메뉴얼" };
        public static string[] ServerManualFileName = new string[] { "Server_Manual.pdf" };
        public static string[] ServerManualFileDisp = new string[] { "사용자 메뉴얼" };
        public static string DataSetupZip = "DataSetup.Zip";
        public static string RootDataSetupZip = "RootDataSetup.Zip";
        public static string ServerPWD = "";
        public static bool ServerDBTypeFix = true;
        public static DataBaseType ServerFixedDBType = DataBaseType.MsSql;
        public static SqlExpressType MSSQLisExpress = SqlExpressType.Express;
        public static string startScreenProjectIMG = "ic_project.png";
        public static string startScreenWebIMG = "ic_web.png";
        public static string startScreenLibIMG = "ic_library.png";
        public static string startScreenYoutubeIMG = "ic_youtube.png";
        #endregion

        #region 서버/클라이언트 스플레시
        /// <summary>
        /// These server and client splash values are overwritten in the static constructor, so only
        /// the constructor's numbers take effect.
        /// </summary>
        public static Point ServerSplash_Version_Location = new Point(22, 153);
        public static Size ServerSplash_Version_Size = new Size(126, 14);
        public static Color ServerSplash_Version_Color = Color.White;
        public static ContentAlignment ServerSplash_Version_Align = ContentAlignment.TopLeft;
        public static Point ServerSplash_Message_Location = new Point(34, 191);
        public static Size ServerSplash_Message_Size = new Size(430, 50);
        public static Color ServerSplash_Message_Color = Color.Black;
        public static ContentAlignment ServerSplash_Message_Align = ContentAlignment.MiddleLeft;
        public static Point ClientSplash_Version_Location = new Point(22, 153);
        public static Size ClientSplash_Version_Size = new Size(126, 14);
        public static Color ClientSplash_Version_Color = Color.White;
        public static ContentAlignment ClientSplash_Version_Align = ContentAlignment.TopCenter;
        public static Point ClientSplash_Message_Location = new Point(34, 191);
        public static Size ClientSplash_Message_Size = new Size(430, 50);
        public static Color ClientSplash_Message_Color = Color.White;
        public static ContentAlignment ClientSplash_Message_Align = ContentAlignment.MiddleLeft;
        public static bool UseClientTimeOsBoot = false;
        public static bool UseServerTray = true;
        public static bool UseClientTray = true;
        public static bool ClientCloseToTray = true;
        #endregion

        #region 통신/파일 설정
        /// <summary>
        /// GetPacketConfig searches this list by product ID. The static constructor adds one entry
        /// for ProgramID plus the client suffix.
        /// </summary>
        public static List<PacketConfig> PacketCONF = new List<PacketConfig>();
        public static byte[] CompressHeader = new byte[] { 2, 255, 254, 3 };
        public static byte[] FirmwareCompressHeader = new byte[] { 2, 255, 254, 4 };
        /// <summary>
        /// These are file extensions without a leading dot. Callers decide how to join them to file
        /// names.
        /// </summary>
        public static string ProjectExt = "smd";
        public static string ScriptExt = "SCT";
        public static string FlowAlarmExt = "FAL";
        public static string HistoryAlarmExt = "HAL";
        public static string ScreenExt = "SCR";
        public static string SchedulerExt = "SCD";
        public static string LoggingExt = "LGG";
        public static string ObjectLibraryExt = "OBJ";
        public static string ScreenbaseExt = "BSC";
        public static string ScreenwinExt = "WSC";
        public static string ScreenkeyExt = "KSC";
        public static string ScreenoverlabExt = "OSC";
        public static string SettingExt = "SET";
        public static string HwDeviceExt = "INF";
        public static string LibExt = "LIB";
        public static string BinaryExt = "BIN";
        /// <summary>
        /// The static constructor creates this value and marks it visible and enabled for the
        /// Advanced, Beginners and Intermediate user levels.
        /// </summary>
        public static ReferenceStruct DefaultReferenceStruct;
        #endregion

        #region 폴더/경로
        /// <summary>
        /// The App*Root and App*Path fields in this region start empty. Each FolderName_* next to
        /// them holds the folder name that other code joins under a root.
        /// </summary>
        public static string AppPath = "";
        public static string AppDataRoot = "";
        public static string AppTempRoot = "";
        public static string FolderName_Temp = "Temp";
        public static string LibraryTempFileName = "CopyLibData.bin";
        public static string LibraryTempVersionName = "CopyLibVersion.txt";
        public static string ImageFolderName = "IMAGE";
        public static string ObjectFolderName = "OBJECT";
        public static string KeyFolderName = "KEY";
        public static string PartFolderName = "PART";
        public static string WindowsFolderName = "WINDOWS";
        public static string DefaultKeyWindowsFolderName = "DefaultKeyWindows";
        public static string AppLibraryRoot = "";
        public static string FolderName_Library = "Library";
        public static string LibraryDataImage = "Images";
        public static string LibraryDataImageinfo = "imageinfo.bin";
        public static string Libraryinfo = "info.bin";
        public static bool projectisProto = true;
        public static string AppObjectLibraryRoot = "";
        public static string FolderName_ObjectLibrary = "ObjectLibrary";
        public static string ObjectLibraryFileListName = "ObjList.bin";
        public static ObjectLibraryTreeview ObjectLibraryInfos;
        public static string AppPartLibraryRoot = "";
        public static string FolderName_PartLibrary = "PartLibrary";
        public static string PartLibraryFileListName = "PartList.bin";
        public static ObjectLibraryTreeview PartLibraryInfos;
        public static string AppKeyLibraryRoot = "";
        public static string FolderName_KeyLibrary = "KeyLibrary";
        public static string KeyLibraryFileListName = "KeyList.bin";
        public static ObjectLibraryTreeview KeyLibraryInfos;
        public static string AppBaseScreenLibraryRoot = "";
        public static string FolderName_BaseScreenLibrary = "BaseScreenLibrary";
        public static string BaseScreenLibraryFileListName = "BaseScreenList.bin";
        public static ObjectLibraryTreeview BaseScreenLibraryInfos;
        /// <summary>
        /// Starts as an empty Hashtable. What goes in its keys and values is decided outside this
        /// class.
        /// </summary>
        public static Hashtable ImageLibraryFileListData = new Hashtable();
        public static string AppImageLibraryRoot = "";
        public static string FolderName_ImageLibrary = "ImageLibrary";
        public static string ImageLibraryFileListName = "ImageLibrary.bin";
        public static ObjectLibraryTreeview ImageLibraryInfos;
        /// <summary>
        /// Remains null until assigned elsewhere.
        /// </summary>
        public static List<string[]> CopyKeyWindowsLibPaths;
        public static string AppModelRoot = "";
        public static string FolderName_Model = "Model";
        public static string AppScriptRoot = "";
        public static string FolderName_Script = "Script";
        public static string AppModelDataRoot = "";
        public static string FolderName_ModelData = "ModelData";
        public static string AppModelImageDataRoot = "";
        public static string FolderName_ModelImageData = "ModelImage";
        public static string AppDeviceDataRoot = "";
        public static string FolderName_DeviceData = "DeviceList";
        public static string AppDeviceDLLPath = "";
        public static string FolderName_DeviceDLL = "PlcModules";
        public static string AppDeviceDLLPath_Old = "";
        public static string FolderName_DeviceDLL_Old = "PlcModules_Old";
        public static string AppPlcModuleName = "";
        public static string AppPlcModuleName_Old = "";
        public static string FolderName_PlcModuleName = "PlcModuleName";
        public static string AppProtocolModuleName = "";
        public static string AppProtocolModuleName_Old = "";
        public static string FolderName_ProtocolModuleName = "ProtocolModuleName";
        public static string AppPortModuleName = "";
        public static string AppPortModuleName_Old = "";
        public static string FolderName_PortModuleName = "PortModuleName";
        public static string AppSystemTagPath = "";
        public static string FolderName_SystemTag = "SystemTag";
        public static string AppSystemDevicePath = "";
        public static string FolderName_SystemDevice = "SystemDevice";
        public static string AppCommonPath = "";
        public static string FolderName_Common = "Common";
        public static string AppVectorFontPath = "";
        public static string FolderName_VectorFont = "VectorFont";
        public static string AppBitmapFontPath = "";
        public static string FolderName_BitmapFont = "BitmapFont";
        public static string AppDefaultKeyWindowsPath = "";
        public static string FolderName_DefaultKeyWindows = "DefaultKeyWindows";
        public static string AppSimulationPath = "";
        public static string FolderName_Simulation = "Simulation";
        public static string AppSimulationFilesPath = "images\\PROJECT\\GP\\";
        /// <summary>
        /// Either of the two candidate folders, joined with DirFileName, gives a full path to an
        /// executable. The result is meant to be stored in FontForgePath.
        /// </summary>
        public static string DirXpWin7 = "C:\\Program Files (x86)\\FontForgeBuilds";
        public static string DirWin8 = "C:\\Program Files\\FontForgeBuilds";
        public static string DirFileName = "\\bin\\fontforge.exe";
        public static string FontForgePath = "";
        #endregion

        #region 편집기 상태
        /// <summary>
        /// WPF cursors that start as null. They are loaded outside this class.
        /// </summary>
        public static System.Windows.Input.Cursor LockCusor = null;
        public static System.Windows.Input.Cursor SpCusor = null;
        public static bool isFixPinShow = false;
        public static bool ShowSupportLine = false;
        public static bool ALLONOFF = false;
        public static bool ALLisObjectAddress = false;
        public static bool ALLisObjectVisable = false;
        public static int ALLIndex = 0;
        public static int ThumbZoom = 3;
        /// <summary>
        /// Built once, when the class is initialized, from the ThumbZoom value at that moment,
        /// which gives "thumb3@". Changing ThumbZoom later does not update this string.
        /// </summary>
        public static string ThumbString = "thumb" + ThumbZoom.ToString() + "@";
        public static int ThumbQuality = 20;
        public static BitmapFontinfo BitmapFontInfo = null;
        public static ConfigInfo ObjectCONFIG = null;
        public static double OutLineSelectedRange = 3d;
        public static double PointDefaultSize = 10d;
        public static bool ShowGridLine = true;
        public static bool isShowSupportLine = false;
        public static bool isSelectedObejct = true;
        public static bool isSelectedShape = true;
        #endregion

        #region 속성 탭 번호
        /// <summary>
        /// Shape tab IDs stay below 200 and object tab IDs run from 200 to 218, so no two constants
        /// share a value.
        /// </summary>
        public static readonly int ShapeTab_BASE = 0;
        public static readonly int ShapeTab_BACK = 2;
        public static readonly int ShapeTab_CHAR = 3;
        public static readonly int ShapeTab_FILL = 4;
        public static readonly int ShapeTab_COMMOM = 100;
        public static readonly int ShapeTab_ANIMATION = 101;
        public static readonly int ObjectTab_BASE = 200;
        public static readonly int ObjectTab_GRAPH = 201;
        public static readonly int ObjectTab_TABLE = 202;
        public static readonly int ObjectTab_DISPLAY = 203;
        public static readonly int ObjectTab_CHAR = 204;
        public static readonly int ObjectTab_REFERLINE = 205;
        public static readonly int ObjectTab_SECURITY = 206;
        public static readonly int ObjectTab_INTERLOCK = 207;
        public static readonly int ObjectTab_OFFSET = 208;
        public static readonly int ObjectTab_STATE = 209;
        public static readonly int ObjectTab_SCRIPT = 210;
        public static readonly int ObjectTab_SWLAYOUT = 211;
        public static readonly int ObjectTab_CONDITIONDISPLAY = 212;
        public static readonly int ObjectTab_KEYPAD = 213;
        public static readonly int ObjectTab_RULLERSETTING = 214;
        public static readonly int ObjectTab_CURSOR = 215;
        public static readonly int ObjectTab_COMMOMEFFECT = 216;
        public static readonly int ObjectTab_COMMOMSET = 217;
        public static readonly int ObjectTab_BACK = 218;
        #endregion

        /// <summary>
        /// Created once as a field initializer and shared by every caller.
        /// </summary>
        public static SimulationFunc SimulationManage = new SimulationFunc();
        public static byte[] BRODCASTDATA = null;
        public static byte[] BRODCASTDATAR = null;
        public static bool ZipisMiledor = true;

        /// <summary>
        /// Runs once, after all the field initializers, and overrides many of their defaults.
        /// Examples are the service key flag, the connect mode, the server port, the tray flags and
        /// every splash position, size, color and alignment.
        /// </summary>
        static PROJECTDEFINE()
        {
            SiteKey = "SmartDesigner";
            CompanyID = "Miledor";
            CompanyName = "예제고객사";
            CompanyHomepage = "http://www.customer.example/";
            ProgramID = "SmartDesigner";
            UseServiceKey = false;
            useMultiLang = true;
            MultiLangNation = new string[] { "ko-KR", "en-US" };
            isServerDemoVersion = true;
            isClientDemoVersion = true;
            AppWebProduct = "http://product.vendor.example/";
            AppWebProgram = "http://www.vendor.example/";
            ServerWorkURL = "http://blog.vendor.example/2012/10/blog-post_22.html";
            UseProductServer = true;
            // This key is the only product ID, so GetDefaultAccountWhere's filter lists just this
            // one product unless ServerAcProductID excludes it.
            ProductIDDatas.Set("SmartDesignerClient", "UI Program");
            AutoClearTables.Add("SystemLoginHistory");
            // CheckAttachServer finds this entry when it is given the site key "SiteKey" in any
            // letter case. It then returns this data path.
            ServerPathTransTables.Set("SiteKey", "c:\\FenbeMex\\SmartDesigner\\Server\\Data\\");
            SimplePassPassChar = "<SIMPLE_PASS_CHAR_TABLE>";
            PassPhrase = "<PASS_PHRASE>";
            SaltValue = "<SALT_VALUE>";
            HashAlgorithm = "SHA1";
            PasswordIterations = 3;
            InitVector = "<INIT_VECTOR_16>";
            KeySize = 256;
            ProductLicense = new object[] { "FENBEMEX", false, false, "", 0, false, false, true, true, false, false, false, true, 0, true, "", new string[] { "0|개발사", "1|예제개발사 개발자" }, "<DOC_PASSWORD>" };
            ProductFileEnc1 = null;
            ProductFileEnc2 = null;
            ProductFileEnc3 = null;
            // The keys are stored in lowercase, but MakeSerial reads "K11" to "K44". A
            // NameValueCollection built with the default constructor compares keys without regard
            // to case, so those lookups still find these entries.
            SerailTables.Set("k11", "<SERIAL_K11>");
            SerailTables.Set("k12", "<SERIAL_K12>");
            SerailTables.Set("k13", "<SERIAL_K13>");
            SerailTables.Set("k14", "<SERIAL_K14>");
            SerailTables.Set("k21", "<SERIAL_K21>");
            SerailTables.Set("k22", "<SERIAL_K22>");
            SerailTables.Set("k23", "<SERIAL_K23>");
            SerailTables.Set("k24", "<SERIAL_K24>");
            SerailTables.Set("k31", "<SERIAL_K31>");
            SerailTables.Set("k32", "<SERIAL_K32>");
            SerailTables.Set("k33", "<SERIAL_K33>");
            SerailTables.Set("k34", "<SERIAL_K34>");
            SerailTables.Set("k41", "<SERIAL_K41>");
            SerailTables.Set("k42", "<SERIAL_K42>");
            SerailTables.Set("k43", "<SERIAL_K43>");
            SerailTables.Set("k44", "<SERIAL_K44>");
            // Adds an empty entry, so a menu ID that is empty after trimming matches it in
            // SkipAuthSetMenuCheck.
            OnlyForHighAdmin.Add("");
            MemberLevelDatas.Set("1", "FenbeMex Administrator");
            MemberLevelDatas.Set("10", "Setup administrator");
            MemberLevelDatas.Set("11", "Top administrator");
            MemberLevelDatas.Set("12", "Administrator");
            // Each VersionHistory receives version, release date, title and description, in the
            // order GlobalSetting passes them to Loader.AddHistory.
            ServerVersions.Add(new VersionHistory("1.0.0.*", "2012-11-01", "v1 시작 Release", "초기 작업"));
            ServerTipDatas.Add("서버는 Socket Server기능과 DB기능, 하드웨어 관련작업을 수행하는 프로그램 입니다.");
            ServerRemainWork.WriteLine("전체 작업");
            ClientVersions.Add(new VersionHistory("1.0.0.*", "2012-11-01", "v1 시작 Release", "초기 작업"));
            ClientVersions.Add(new VersionHistory("1.0.86.*", "2016-09-23", "버그 패치", "1. (SmartDesinger Bug #2016.09.23.01#) 워드메세지 오브젝트 비트맵문자 설정 오류"));
            ClientTipDatas.Add("정의된 기능을 수행하는 Client 프로그램 입니다.");
            // Overrides the Multi default and caps the client count at 5 a few steps later.
            ConnectMode = ClientConnectMode.Single;
            useSerialNo = false;
            useMenuAuth = true;
            useFenbemexDeveloper = true;
            useUSBLockServer = false;
            useUSBLockClient = false;
            useUSBSerialCheck = true;
            usePcLicenseServer = false;
            usePcLicenseClient = false;
            UseClientMutex = false;
            MaxClientCount = 5;
            UseServerMutex = true;
            ServerInitPort = 1093;
            ServerPortFix = true;
            ServerSplash_Version_Location = new Point(383, 151);
            ServerSplash_Version_Size = new Size(156, 14);
            ServerSplash_Version_Color = Color.White;
            ServerSplash_Version_Align = ContentAlignment.TopRight;
            ServerSplash_Message_Location = new Point(30, 253);
            ServerSplash_Message_Size = new Size(480, 50);
            ServerSplash_Message_Color = Color.White;
            ServerSplash_Message_Align = ContentAlignment.MiddleCenter;
            ClientSplash_Version_Location = new Point(93, 311);
            ClientSplash_Version_Size = new Size(156, 14);
            ClientSplash_Version_Color = Color.Black;
            ClientSplash_Version_Align = ContentAlignment.TopLeft;
            ClientSplash_Message_Location = new Point(4, 391);
            ClientSplash_Message_Size = new Size(1035, 60);
            ClientSplash_Message_Color = Color.White;
            ClientSplash_Message_Align = ContentAlignment.MiddleCenter;
            ClientBackIMG = "";
            UseClientTimeOsBoot = true;
            UseClientTray = false;
            ClientCloseToTray = false;
            // Both broadcast arrays are the UTF-8 bytes of fixed marker strings. Code outside this
            // class uses them for search and for replies.
            BRODCASTDATA = Encoding.UTF8.GetBytes("__MILEDOR_GP_LP_SEARCH__");
            BRODCASTDATAR = Encoding.UTF8.GetBytes("__MILEDOR_GP_LP_SERIES__");
            // The product ID is ProgramID plus SolutionClientAppID, the same ID that
            // GetPacketConfig searches for when it gets no argument.
            PacketCONF.Add(new PacketConfig(ProgramID + SolutionClientAppID, false, false, false, false, true, true, true, true, true));
            DefaultReferenceStruct = new ReferenceStruct();
            DefaultReferenceStruct.IsVisble = true;
            DefaultReferenceStruct.IsEnable = true;
            DefaultReferenceStruct.UserAuth.Add(AuthUser.Advanced);
            DefaultReferenceStruct.UserAuth.Add(AuthUser.Beginners);
            DefaultReferenceStruct.UserAuth.Add(AuthUser.Intermediate);
        }

        #region 네이밍 변환
        /// <summary>
        /// 사이트키/서비스키 조회 조건
        /// </summary>
        public static string DEFKEY(string MachineKey, string AddMore = "", string TableHeader = "")
        {
            // A non-empty header goes through AddRight(".") and is then put in front of each
            // column name, so a header of "t" produces t.SiteKey and t.ServiceKey.
            if (TableHeader != "") TableHeader = TableHeader.AddRight(".");
            // A null SiteKey is treated as empty, which gives SiteKey=''.
            string ret = TableHeader + "SiteKey='" + (SiteKey ?? "").Replace("'", "''") + "'";
            if (UseServiceKey)
            {
                // A null MachineKey passes the != "" test, and the ?? then turns it into an empty
                // ServiceKey value.
                if (MachineKey != "") ret = ret + " and " + TableHeader + "ServiceKey='" + (MachineKey ?? "").Replace("'", "''") + "'";
            }
            if (AddMore != "") ret = ret + " and " + AddMore;
            return ret;
        }

        /// <summary>
        /// Joins the product IDs that pass the filter into a parenthesized OR list. For one key A
        /// the result is "( ProductID = 'A' )". When no key qualifies, it returns an empty string,
        /// so callers must check for empty before adding AND.
        /// </summary>
        public static string GetDefaultAccountWhere()
        {
            string ret = "";
            for (int i = 0; i < ProductIDDatas.Count; i++)
            {
                string productID = ProductIDDatas.GetKey(i);

                // The key is trimmed and lowercased before the lookup, so the entries in
                // ServerAcProductID must match that form.
                if (ServerAcProductID != null && !iasm.Identify.isExistInArray(ServerAcProductID, productID.ToTrimLower())) continue;

                if (productID != null && productID != "") 
                {
                    // Each term ends in "or", and the RemoveRight call below strips it from the
                    // last one.
                    ret += " ProductID = '" + productID.Replace("'", "''") + "' or";
                }
            }
            if (ret == "") return ret;
            else return "(" + ret.RemoveRight("or") + ")";
        }
        #endregion


        #region 윈도우창 적용
        /// <summary>
        /// 폼 위치 정리하기
        /// </summary>
        /// <param name="frm"></param>
        public static void ArrangeMDI(System.Windows.Forms.Form frm, bool ChangeMDIWIDTH)
        {
            // When the flag is set, the form first takes the default size from the MDI fields,
            // 1132 by 804, and is then checked against the screen.
            if (ChangeMDIWIDTH)
            {
                frm.Width = MDIWidth - MDIHSpace;
                frm.Height = MDIHeight - MDIVSpace;
            }

            // Uses the screen that holds the form, so on several monitors the form stays on its
            // current display.
            Screen screen = Screen.FromControl(frm);

            // If either side is too large, both sides are set to the working area minus the
            // spacing. On a 1024 by 728 area this gives 1004 by 688, placed 10 from the left and
            // 20 from the top.
            if (frm.Width > screen.WorkingArea.Width || frm.Height > screen.WorkingArea.Height)
            {
                frm.Width = screen.WorkingArea.Width - MDIHSpace;
                frm.Height = screen.WorkingArea.Height - MDIVSpace;
                frm.Left = screen.WorkingArea.Left + (int)((screen.WorkingArea.Width - frm.Width) / 2);
                frm.Top = screen.WorkingArea.Top + (int)((screen.WorkingArea.Height - frm.Height) / 2);
            }
            else
            {
                // Centers the form in the working area with integer division. For a 1132 by 804
                // form on a 1920 by 1040 area at the origin, Left is 394 and Top is 118.
                frm.Left = screen.WorkingArea.Left + (int)((screen.WorkingArea.Width - frm.Width) / 2);
                frm.Top = screen.WorkingArea.Top + (int)((screen.WorkingArea.Height - frm.Height) / 2);
            }
        }
        #endregion

        #region 메뉴/서버 권한

        /// <summary>
        /// 최상급 관리자 전용 메뉴로 인한 접근거부
        /// </summary>
        /// <param name="MenuID"></param>
        /// <param name="node"></param>
        /// <returns></returns>
        public static bool SkipAuthSetMenuCheck(string MenuID, System.Windows.Forms.TreeNode node = null)
        {
            MenuID = MenuID.ToTrimLower();
            bool ret = true;
            if (node != null)
            {
                for (int i = 0; i < OnlyForHighAdmin.Count; i++)
                {
                    if (OnlyForHighAdmin[i].ToTrimLower() == MenuID)
                    {
                        node.ForeColor = Color.Gray;
                        node.Checked = false;
                        ret = false;
                        break;
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// 주직원이 부직원 서버를 바따보는 권한이 있을때 부지원 서버에 연결하도록 한다
        /// </summary>
        /// <param name="curServer"></param>
        /// <returns></returns>
        public static string CheckAttachServer(string curServer, string wSiteKey)
        {
            wSiteKey = wSiteKey.ToTrimLower();
            for (int i = 0; i < ServerPathTransTables.Count; i++)
            {
                if (ServerPathTransTables.GetKey(i).ToTrimLower() == wSiteKey)
                {
                    curServer = ServerPathTransTables.Get(i);
                }
            }
            return curServer;
        }

        #endregion
        #region 클라이언트 소켓

        /// <summary>
        /// 현재 선택된 소켓
        /// </summary>
        public static ClientSockets CurrentSocket
        {
            get
            {

                ClientSockets cSck = SelSocket;
                if (cSck == null)
                {
                    if (SOCKET.Count > 0) cSck = SOCKET[0];
                }
                return cSck;
            }
        }

        /// <summary>
        /// Casts each socket to GlobalSockets and returns true at the first whose client data
        /// reports a connection. An empty list gives false.
        /// </summary>
        public static bool AnyConnected
        {
            get
            {
                bool isConnect = false;
                for (int i = 0; i < SOCKET.Count; i++)
                {
                    if (((GlobalSockets)SOCKET[i]).m_Client.DATA.isConnected)
                    {
                        isConnect = true;
                        break;
                    }
                }
                return isConnect;
            }
        }

        /// <summary>
        /// Returns the first socket in Target whose m_Client equals data under the == operator, or
        /// null if none does.
        /// </summary>
        public static ClientSockets FindSockets(List<ClientSockets> Target, SocketClient data)
        {
            ClientSockets selClient = null;
            for (int i = 0; i < Target.Count; i++)
            {
                ClientSockets wclient = Target[i];
                if (((GlobalSockets)wclient).m_Client == data)
                {
                    selClient = wclient;
                    break;
                }
            }
            return selClient;
        }
        #endregion
        #region 일반 함수
        /// <summary>
        /// Returns false without copying anything when the CheckProgramRun check fails. Otherwise
        /// it copies two DLLs and unpacks the web and cache archives as needed, then returns true.
        /// </summary>
        public static bool DefaultInstall(bool isServer, Func<bool> FlashInstalled = null)
        {
            bool ret = false;
            
            if (!iasm.Process.CheckProgramRun(PATH.AppDataOffLinePath, WebComponentExecute.Default, FlashInstalled)) return ret;
            
            // A DLL is copied only when it is missing beside the application and present in the
            // offline component folder, so an existing copy is never overwritten.
            if (!iasm.File.FileExist(PATH.AppPath + "PureDLL.dll", true) && iasm.File.FileExist(PATH.AppDataOffLinePath + @"Component\PureDLL.dll", true))
                iasm.File.CopyFile(PATH.AppDataOffLinePath + @"Component\PureDLL.dll", PATH.AppPath + "PureDLL.dll", true);

            if (!iasm.File.FileExist(PATH.AppPath + "HWPFilePathCheckerModule.dll", true) && iasm.File.FileExist(PATH.AppDataOffLinePath + @"Component\HWPFilePathCheckerModule.dll", true))
                iasm.File.CopyFile(PATH.AppDataOffLinePath + @"Component\HWPFilePathCheckerModule.dll", PATH.AppPath + "HWPFilePathCheckerModule.dll", true);

            string SourceZip = PATH.AppDataOffLinePath + @"Component\Web.Zip";
            //c:\FenbeMex\Web : 웹 컨텐츠
            if (iasm.File.FileExist(SourceZip, true))
            {
                string webpath = "c:\\Fenbemex\\Web\\";
                //압축해제
                string newSourceD = iasm.File.OpenText(SourceZip + ".txt");
                string oldSourceD = iasm.File.OpenText(webpath + "web.zip.txt");
                if (newSourceD != oldSourceD)
                {
                    iasm.File.CreateDirectory(webpath);
                    iasm.Zip.UnZip(SourceZip, webpath, true);
                    // The marker is saved only after UnZip returns. If unpacking throws, the old
                    // marker stays, so the next call tries again.
                    iasm.File.SaveText(webpath + "web.zip.txt", newSourceD);
                }
            }

            SourceZip = PATH.AppDataOffLinePath + @"Component\cache.Zip";

            if (iasm.File.FileExist(SourceZip, true))
            {
                //압축해제
                string newSourceD = iasm.File.OpenText(SourceZip + ".txt");
                // The cache archive follows the same marker rule, with the marker kept in
                // PATH.AppCachePath.
                string oldSourceD = iasm.File.OpenText(PATH.AppCachePath + "cache.zip.txt");
                if (newSourceD != oldSourceD)
                {
                    iasm.Zip.UnZip(SourceZip, PATH.AppCachePath, true);
                    iasm.File.SaveText(PATH.AppCachePath + "cache.zip.txt", newSourceD);
                }
            }

            ret = true;
            return ret;
        }

        /// <summary>
        /// 라이센스 파일을 문자열로 돌린다
        /// </summary>
        /// <returns></returns>
        public static string[] ReadSerialFile()
        {
            string SerialFilePath = PATH.AppDataPath + SerialFileName;
            if (iasm.File.FileExist(SerialFilePath, true))
            {
                string CompanyD = sydetro.iasmSecurity.Cryptography.DecryptTextFileToString(SerialFilePath).ToTrimLower();
                string[] cArr = CompanyD.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                return cArr;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 시리얼 파일에서 자체 기기 유니크 키 읽기
        /// </summary>
        /// <returns></returns>
        public static string ReadMachineKey()
        {
            string mKey = "";
            string[] cArr = ReadSerialFile();
            if (cArr != null)
            {
                if (cArr.Length > 1) mKey = cArr[1].ToTrim().Replace("-", "").Left(MachineKeyLen).ToUpper();
            }
            return mKey;
        }
        /// <summary>
        /// 시리얼 파일에서 회사명 읽기
        /// </summary>
        /// <returns></returns>
        public static string ReadSerialComapny()
        {
            string mKey = "";
            string[] cArr = ReadSerialFile();
            if (cArr != null)
            {
                if (cArr.Length > 0) mKey = cArr[0].ToTrim();
            }
            return mKey;
        }
        /// <summary>
        /// 시리얼 파일에서 Serial번호 읽기
        /// </summary>
        /// <param name="includeDot"></param>
        /// <returns></returns>
        public static string ReadSerialNo(bool includeDot = true)
        {
            string sKey = "";
            string[] cArr = ReadSerialFile();
            if (cArr != null)
            {
                if (cArr.Length > 1)
                {
                    if (includeDot) { sKey = cArr[1].ToTrim().ToUpper(); }
                    else { sKey = cArr[1].ToTrim().Replace("-", "").ToUpper(); }
                }
            }
            return sKey;
        }
        /// <summary>
        /// 공용 라이센스키 체크 함수
        /// </summary>
        /// <returns></returns>
        public static bool CheckSerial(string comName, string serialNo)
        {
            bool certifyOk = false; //시리얼키 점검 상태

            if (serialNo.Length != 19) //19자가 아닐 경우
            {
                return certifyOk;
            }
            string serialNoD = serialNo.Replace("-", "").ToUpper();
            string serialNoD2 = MakeSerial(serialNoD.Left(MachineKeyLen), false);
            if (serialNoD == serialNoD2)
                certifyOk = true;

            return certifyOk;
        }
        /// <summary>
        /// 시리얼키 생성 공용 함수
        /// </summary>
        /// <returns></returns>
        public static string MakeSerial(string MachineKey, bool insertMinus = false)
        {
            string rt = "";

            if (MachineKey.Length < MachineKeyLen) return rt;

            //옵션 상수
            int K11 = int.Parse(SerailTables.Get("K11").RemoveLeft("0x"), NumberStyles.AllowHexSpecifier);
            int K12 = int.Parse(SerailTables.Get("K12").RemoveLeft("0x"), NumberStyles.AllowHexSpecifier);
            int K13 = int.Parse(SerailTables.Get("K13").RemoveLeft("0x"), NumberStyles.AllowHexSpecifier);
            int K14 = int.Parse(SerailTables.Get("K14").RemoveLeft("0x"), NumberStyles.AllowHexSpecifier);
            int K21 = int.Parse(SerailTables.Get("K21").RemoveLeft("0x"), NumberStyles.AllowHexSpecifier);
            int K22 = int.Parse(SerailTables.Get("K22").RemoveLeft("0x"), NumberStyles.AllowHexSpecifier);
            int K23 = int.Parse(SerailTables.Get("K23").RemoveLeft("0x"), NumberStyles.AllowHexSpecifier);
            int K24 = int.Parse(SerailTables.Get("K24").RemoveLeft("0x"), NumberStyles.AllowHexSpecifier);
            int K31 = int.Parse(SerailTables.Get("K31").RemoveLeft("0x"), NumberStyles.AllowHexSpecifier);
            int K32 = int.Parse(SerailTables.Get("K32").RemoveLeft("0x"), NumberStyles.AllowHexSpecifier);
            int K33 = int.Parse(SerailTables.Get("K33").RemoveLeft("0x"), NumberStyles.AllowHexSpecifier);
            int K34 = int.Parse(SerailTables.Get("K34").RemoveLeft("0x"), NumberStyles.AllowHexSpecifier);
            int K41 = int.Parse(SerailTables.Get("K41").RemoveLeft("0x"), NumberStyles.AllowHexSpecifier);
            int K42 = int.Parse(SerailTables.Get("K42").RemoveLeft("0x"), NumberStyles.AllowHexSpecifier);
            int K43 = int.Parse(SerailTables.Get("K43").RemoveLeft("0x"), NumberStyles.AllowHexSpecifier);
            int K44 = int.Parse(SerailTables.Get("K44").RemoveLeft("0x"), NumberStyles.AllowHexSpecifier);

            //키의 전체 합 4자리 만들기 V1~V8을 말함
            int V1 = Encoding.ASCII.GetBytes(MachineKey.Substring(0, 1))[0]; //1번
            int V2 = Encoding.ASCII.GetBytes(MachineKey.Substring(1, 1))[0];//2번
            int V3 = Encoding.ASCII.GetBytes(MachineKey.Substring(2, 1))[0];
            int V4 = Encoding.ASCII.GetBytes(MachineKey.Substring(3, 1))[0];
            int V5 = Encoding.ASCII.GetBytes(MachineKey.Substring(4, 1))[0];
            int V6 = Encoding.ASCII.GetBytes(MachineKey.Substring(5, 1))[0];
            int V7 = Encoding.ASCII.GetBytes(MachineKey.Substring(6, 1))[0];
            int V8 = Encoding.ASCII.GetBytes(MachineKey.Substring(7, 1))[0];//8번

            //위에 합친걸 키로
            int M1 = ((V1 ^ K11) + (V3 ^ K12) + (V5 ^ K13) + (V7 ^ K14) + 1) & 0xff;
            int M2 = ((V2 ^ K21) + (V4 ^ K22) + (V6 ^ K23) + (V8 ^ K24) + 1) & 0xff;
            int M3 = ((V1 ^ K31) + (V2 ^ K32) + (V3 ^ K33) + (V4 ^ K34) + 1) & 0xff;
            int M4 = ((V5 ^ K41) + (V6 ^ K42) + (V7 ^ K43) + (V8 ^ K44) + 1) & 0xff;

            // The bytes are written as lowercase hex and joined after the key. The ToUpper at the
            // end makes the whole result uppercase, which matches the uppercase form that
            // CheckSerial compares against.
            rt = MachineKey + ((byte)M1).ToString("x").ToZeroString(2) + ((byte)M2).ToString("x").ToZeroString(2) + ((byte)M3).ToString("x").ToZeroString(2) + ((byte)M4).ToString("x").ToZeroString(2);

            if (insertMinus)
            {
                // For an eight-character key the string is 16 characters long and becomes four
                // groups of four joined by dashes, for example ABCD-1234-xxxx-xxxx. That is the
                // 19-character form CheckSerial expects.
                rt = rt.Substring(0, 4) + "-" + rt.Substring(4, 4) + "-" + rt.Substring(8, 4) + "-" + rt.Substring(12, 4);
            }

            return rt.ToUpper();

        }
        #endregion
        #region 도우미 함수
        /// <summary>
        /// Downloads from the product server into PATH.AppDataPath, with PATH.AppDataOffLinePath as
        /// the local source. The path of the result comes from DownloadProductFile.
        /// </summary>
        public static string DownloadSystemFile(string FileName, bool NeedSepLang, string GroupID, bool DontDownload = false, bool isOnlineCheck = true)
        {
            if (!UseProductServer) DontDownload = true;
            return iasm.Process.DownloadProductFile(CompanyID, ProgramID, AppID, GroupID, FileName, PATH.AppDataPath, PATH.AppDataOffLinePath, true, NeedSepLang, DontDownload, isOnlineCheck);
        }
        /// <summary>
        /// 지정 경로 아래의 시스템 파일 다운로드
        /// </summary>
        /// <returns></returns>
        public static string DownloadSystemFile(string rootdPath, string FileName, bool NeedSepLang, string GroupID, bool DontDownload = false)
        {
            if (!UseProductServer) DontDownload = true;

            // Leading and trailing backslashes are removed, so \Lang\ and Lang both become Lang
            // before a single backslash is added back below.
            rootdPath = rootdPath.RemoveLeft(@"\").RemoveRight(@"\");
            bool existPath = FileName.indexOfEx(@"\") >= 0;

            string zipSource = PATH.AppPath + rootdPath + @"\";

            // When FileName contains a folder, that folder replaces the default source under
            // AppPath and only the bare name is passed on. The target is still AppDataRoot plus
            // rootdPath.
            if (existPath)
            {
                zipSource = sydetro.iasm.File.GetFilePath(FileName);
                FileName = sydetro.iasm.File.GetFileName(FileName);
            }

            return iasm.Process.DownloadProductFile(CompanyID, ProgramID, AppID, GroupID, FileName, PATH.AppDataRoot + rootdPath + @"\", zipSource, true, NeedSepLang, DontDownload, true);
        }
        /// <summary>
        /// 도움말 싱크
        /// </summary>
        /// <returns></returns>
        public static bool SyncHelpFile()
        {
            bool ret = false;

            bool DontDownload = false;
            if (!UseProductServer) DontDownload = true;

            // Strips a trailing .xml or .dat and adds .zip, so Help.xml becomes Help.zip.
            string sHelpZipFileName = HelpFIleName.RemoveRight(".xml").RemoveRight(".dat") + ".zip";

            string outFile = iasm.Process.DownloadProductFile(CompanyID, ProgramID, AppID, "", sHelpZipFileName, PATH.AppDataPath, PATH.AppDataOffLinePath, false, false, DontDownload, true);

            if (iasm.File.FileExist(outFile, true))
            {
                string NewData = iasm.File.OpenText(outFile + ".txt");
                string OldData = iasm.File.OpenText(PATH.AppHelpPath + sHelpZipFileName + ".txt");
                if (NewData != OldData)
                {
                    iasm.File.CreateDirectory(PATH.AppHelpPath);
                    iasm.Zip.UnZip(outFile, PATH.AppHelpPath, true);

                    iasm.File.SaveText(PATH.AppHelpPath + sHelpZipFileName + ".txt", NewData);
                    ret = true;
                }
            }

            return ret;
        }
        #endregion

        #region 맵 설정
        public static bool CheckMapSetting(YMapConfig mapConfig, string sFile, ref bool NeedExit, bool ForecedSelect = false)
        {
            bool ret = false;

            //강제 정의 확인
            if (MapCompany == MapCompanySetting.MapCompany || MapCompany == MapCompanySetting.MapCompanyAuto) MapCompany = MapCompanySetting.MapCompanyHYUNDAI; //강제 변경
            if (MapCompany == MapCompanySetting.MapCompanyNone)
            {
                ret = false;
            }
            else if (MapCompany == MapCompanySetting.MapCompanyHYUNDAI)
            {
                mapConfig.Company = sydetro.Type.MapCompany.Naver;
                ret = true;
            }
            else if (MapCompany == MapCompanySetting.MapCompany)
            {
                mapConfig.Company = sydetro.Type.MapCompany.Kakao;
                ret = true;
            }
            else if (MapCompany == MapCompanySetting.MapCompanyUser)
            {
                //파일 라이센스를 불러와서 지도설정값을 확인하여 처리한다.
                string Company = "";
                if (iasm.File.FileExist(sFile, true))
                {
                    string CompanyD = sydetro.iasmSecurity.Cryptography.DecryptTextFileToString(sFile);
                    string[] cArr = CompanyD.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                    if (cArr.Length > 1)
                    {
                        string tCom = cArr[1];
                        Company = tCom.Replace("-", "");
                    }
                }
                // Takes the fifth character of the decrypted second line with dashes removed. The
                // line must be at least five characters long, or Substring throws. When the file
                // is missing, Company is empty and the call throws.
                string LSCom = Company.Replace("-", "").Substring(4, 1);
                byte bLSCom = Encoding.UTF8.GetBytes(LSCom)[0];
                bool b1 = bLSCom.GetBit(1);
                bool b2 = bLSCom.GetBit(2);
                bool b3 = bLSCom.GetBit(3);

                // Bits 1 to 3 of that character's byte, read by GetBit, choose Naver when all are
                // clear, Kakao when only bit 1 is set, and Auto when all are set. Any other
                // pattern leaves ret false.
                if (!b1 && !b2 && !b3)
                {
                    mapConfig.Company = sydetro.Type.MapCompany.Naver;
                    ret = true;
                }
                else if (b1 && !b2 && !b3)
                {
                    mapConfig.Company = sydetro.Type.MapCompany.Kakao;
                    ret = true;
                }
                else if (b1 & b2 & b3)
                {
                    // Changes the shared field to Auto, so this call and later ones fall into the
                    // user selection block.
                    MapCompany = MapCompanySetting.MapCompanyAuto;
                    ret = true;
                }
            }

            //사용자 선택
            if (MapCompany == MapCompanySetting.MapCompanyAuto)
            {
                // The dialog is shown when the caller forces it or when no provider has been
                // stored yet. Otherwise the stored SelectedCompany is used without asking.
                if (ForecedSelect || mapConfig.SelectedCompany == sydetro.Type.MapCompany.UnDefined)
                {
                    FrmMapSelect frm = new FrmMapSelect(mapConfig);
                    frm.ShowDialog();
                    if (frm.Selected == sydetro.Type.MapCompany.Naver)
                    {
                        mapConfig.Company = mapConfig.SelectedCompany = sydetro.Type.MapCompany.Naver;
                        ret = true;
                    }
                    else if (frm.Selected == sydetro.Type.MapCompany.Kakao)
                    {
                        mapConfig.Company = mapConfig.SelectedCompany = sydetro.Type.MapCompany.Kakao;
                        ret = true;
                    }
                    else
                    {
                        // When the dialog is closed without a choice, NeedExit is set. ret keeps
                        // any true value set earlier by the license-file branch.
                        NeedExit = true;
                    }
                }
                else if (mapConfig.SelectedCompany == sydetro.Type.MapCompany.Naver)
                {
                    mapConfig.Company = sydetro.Type.MapCompany.Naver;
                    ret = true;
                }
                else if (mapConfig.SelectedCompany == sydetro.Type.MapCompany.Kakao)
                {
                    mapConfig.Company = sydetro.Type.MapCompany.Kakao;
                    ret = true;
                }
            }

            return ret;
        }
        #endregion

        #region 컨트롤 생성기
        /// <summary>
        /// Returns a borderless, double-buffered header panel 1108 by 26 pixels in size, with white
        /// 8-point text indented by two leading spaces. The caller still has to add it to a parent.
        /// </summary>
        public static PanelEx MakeTopPanelEx(string xKey, string xTitle, Image imgBack)
        {
            PanelEx pan = new PanelEx();
            pan.BorderColorBottom = System.Drawing.Color.Empty;
            pan.BorderColorLeft = System.Drawing.Color.Empty;
            pan.BorderColorRight = System.Drawing.Color.Empty;
            pan.BorderColorTop = System.Drawing.Color.Empty;
            pan.BorderSetType = PanelBorderSetType.None;
            pan.BorderSize = new System.Windows.Forms.Padding(0);
            pan.DoubleBuffering = true;
            pan.Effect = ImageEffect.None;
            pan.FocusAble = false;
            pan.Font = new Font("나눔고딕", 8F);
            pan.ForeColor = System.Drawing.Color.White;
            pan.HueRotateStep = 5;
            pan.HueRotateTimer = 100;
            pan.IgnoreSetFocus = false;
            pan.ImageBack = imgBack;
            pan.ImageBottomPixel = 1;
            pan.ImageFore = null;
            pan.ImageLeftMargin = 0;
            pan.ImageRightPixel = 1;
            pan.ImageSizeFixed = false;
            pan.ImageTopMargin = 0;
            pan.Location = new Point(0, 0);
            pan.Name = xKey;
            pan.ScrollPosition = new Point(0, 0);
            pan.Size = new Size(1108, 26);
            pan.TabIndex = 123;
            pan.Text = "  " + xTitle;
            pan.TextAlign = ContentAlignment.MiddleLeft;
            pan.UseAntialias = true;
            return pan;
        }

        /// <summary>
        /// Returns a bullet-mode header label 1046 by 27 pixels in size, with bold white text and a
        /// steel-blue bullet. The title is indented by two spaces, as in the panel.
        /// </summary>
        public static LabelEx MakeTopLabelEx(string xKey, string xTitle, Image img)
        {
            LabelEx lab = new LabelEx();
            lab.BulletLeft = 0;
            lab.BulletLR = true;
            lab.BulletNo = 0;
            lab.BulletRight = 5;
            lab.BulletSize = 20;
            lab.Font = new Font("나눔고딕", 9F, System.Drawing.FontStyle.Bold);
            lab.ForeColor = System.Drawing.Color.White;
            lab.ImageBack = img;
            lab.ImageBottomPixel = 1;
            lab.ImageRightPixel = 1;
            lab.Location = new Point(0, 0);
            lab.Mode = LabelMode.Bullet;
            lab.Name = xKey;
            lab.Size = new Size(1046, 27);
            lab.TabIndex = 0;
            lab.Text = "  " + xTitle;
            lab.TextAlign = ContentAlignment.MiddleLeft;
            lab.TextColorBgLabel = System.Drawing.Color.White;
            lab.TextColorBullet = System.Drawing.Color.SteelBlue;

            return lab;
        }

        /// <summary>
        /// Returns a plain single-line string text box that selects all its text on focus and
        /// allows up to 32767 characters.
        /// </summary>
        public static TextBoxEx MakeTextBoxEx(string name)
        {
            TextBoxEx txt = new TextBoxEx();
            txt.AutoFocus = true;
            txt.AutoSelectAll = true;
            txt.BackColor = System.Drawing.Color.White;
            txt.DataType = typeof(string);
            txt.Mask = "";
            txt.MaxLength = 32767;
            txt.Multiline = false;
            txt.MustInput = false;
            txt.Name = name;
            txt.NumberMask = "";
            txt.ReadOnly = ReadOnlyMode.None;
            txt.ReadOnlyColor = System.Drawing.SystemColors.Control;
            txt.TextAlign = HorizontalAlignment.Left;
            txt.TextBoxLeftAdj = 0;
            txt.TextBoxTopAdj = 0;
            txt.TextMargin = 5;
            return txt;
        }

        /// <summary>
        /// The tall layout puts the image at the top and the text at the bottom of the button. The
        /// normal layout puts the image on the left and the text on the right.
        /// </summary>
        public static ButtonEx MakeButtonEx(string name, string title, bool isLongHeight = false)
        {
            ButtonEx btn = new ButtonEx();
            btn.Name = name;
            btn.Text = title;
            if (isLongHeight)
            {
                btn.BackgroundImage = global::LibrarySolution.Properties.Resources.btn_backlong;
                btn.ImageAlign = ContentAlignment.TopCenter;
                btn.TextAlign = ContentAlignment.BottomCenter;
            }
            else
            {
                btn.BackgroundImage = global::LibrarySolution.Properties.Resources.btn_back;
                btn.ImageAlign = ContentAlignment.MiddleLeft;
                btn.TextAlign = ContentAlignment.MiddleRight;
            }
            btn.UseVisualStyleBackColor = true;
            return btn;
        }

        /// <summary>
        /// Copies only the bullet, image and mode settings from the template. Font, colors, size
        /// and location stay at the new label's defaults.
        /// </summary>
        public static LabelEx MakeLabelEx(LabelEx CopyObj, string name, string title)
        {
            LabelEx lab = new LabelEx();
            lab.Name = name;
            lab.Text = title;
            lab.BulletLeft = CopyObj.BulletLeft;
            lab.BulletNo = CopyObj.BulletNo;
            lab.BulletRight = CopyObj.BulletRight;
            lab.BulletSize = CopyObj.BulletSize;
            lab.ImageBullet = CopyObj.ImageBullet;
            lab.ImageBullet1 = CopyObj.ImageBullet1;
            lab.ImageBullet2 = CopyObj.ImageBullet2;
            lab.ImageBack = CopyObj.ImageBack;
            lab.ImageBottomPixel = CopyObj.ImageBottomPixel;
            lab.ImageRightPixel = CopyObj.ImageRightPixel;
            lab.Mode = CopyObj.Mode;
            return lab;
        }
        public static System.Windows.Forms.DateTimePicker MakeDateTimePicker(string name)
        {
            System.Windows.Forms.DateTimePicker cd = new System.Windows.Forms.DateTimePicker();
            cd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            cd.Name = name;
            return cd;
        }
        /// <summary>
        /// Returns a fixed-size label 200 by 42 pixels in size, in bold 11-point text on white,
        /// with margins of 2, 5, 2 and 2.
        /// </summary>
        public static ToolStripLabel MakeToolLabel(string name, string text, int LeftMargin = 2, int RightMargin = 2)
        {
            ToolStripLabel lb = new ToolStripLabel();
            lb.AutoSize = false;
            lb.BackColor = System.Drawing.Color.White;
            lb.Font = new System.Drawing.Font("나눔고딕", 11F, FontStyle.Bold);
            lb.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            lb.Name = name;
            lb.Size = new System.Drawing.Size(200, 42);
            lb.Text = text;
            return lb;
        }
        #endregion

        #region IASM 전용 도우미 
        /// <summary>
        /// 제품아이디에 해당하는 패킷 설정 찾기
        /// </summary>
        /// <param name="ProductID"></param>
        /// <returns></returns>
        public static PacketConfig GetPacketConfig(string ProductID = "")
        {
            PacketConfig conf = null;
            if (ProductID == "") ProductID = ProgramID + SolutionClientAppID;
            ProductID = ProductID.ToTrimLower();
            for (int i = 0; i < PacketCONF.Count; i++)
            {
                if (PacketCONF[i].ProductID.ToTrimLower() == ProductID)
                {
                    conf = PacketCONF[i];
                    break;
                }
            }
            return conf;
        }

        public static DateTime ToDatetime(List<ushort> data)
        {
            // Reads the list in year, month, day, hour, minute, second order. It needs at least
            // six items holding a valid date, or the list index or the DateTime constructor
            // throws.
            return new DateTime(data[0], data[1], data[2], data[3], data[4], data[5]);
        }
        public static string ToText(EventMode mode)
        {
            // Each case gets localized text by resource key, with the Korean text as the fallback.
            // Modes not listed here return an empty string.
            string rt = "";
            switch (mode)
            {
                case EventMode.Add: rt = iasm.Module.GetAppResource("__SYS_0099", "추가"); break;
                case EventMode.Modify: rt = iasm.Module.GetAppResource("__SYS_0100", "수정"); break;
                case EventMode.Move: rt = iasm.Module.GetAppResource("__SYS_0101", "이동"); break;
                case EventMode.Delete: rt = iasm.Module.GetAppResource("__SYS_0102", "삭제"); break;
                case EventMode.SizeChange: rt = iasm.Module.GetAppResource("__SYS_0103", "크기변경"); break;
                case EventMode.AngleChange: rt = iasm.Module.GetAppResource("__SYS_0104", "각도병경"); break;
                case EventMode.Align: rt = iasm.Module.GetAppResource("__SYS_0105", "정렬"); break;
                case EventMode.Group: rt = iasm.Module.GetAppResource("__SYS_0014", "그룹"); break;
            }
            return rt;
        }
        #endregion

        /// <summary>
        /// 팁/버전이력 설정
        /// </summary>
        /// <param name="Loader"></param>
        /// <param name="isServer"></param>
        public static void GlobalSetting(sydetro.Win.Extension.Loader Loader, bool isServer)
        {
            // The server or client demo flag decides whether the remaining-work text is added to
            // the history below.
            bool isDemoVersion = false;
            if (isServer)
            {
                isDemoVersion = isServerDemoVersion; //서버 프로그람 정의 시 
            }
            else
            {
                isDemoVersion = isClientDemoVersion; //클라이언트 프로그램 정의시
            }

            if (isServer)
            {
                for (int i = 0; i < ServerTipDatas.Count; i++)
                    Loader.AddTipData("Server", ServerTipDatas[i]);
            }
            else
            {
                for (int i = 0; i < ClientTipDatas.Count; i++)
                    Loader.AddTipData("Client", ClientTipDatas[i]);
            }
            //도움말 추가
            if (isServer)
            {
                for (int i = 0; i < ServerVersions.Count; i++)
                    Loader.AddHistory(ServerVersions[i].Version, ServerVersions[i].ReleaseDate, ServerVersions[i].Title, ServerVersions[i].Desc);
            }
            else
            {
                for (int i = 0; i < ClientVersions.Count; i++)
                    Loader.AddHistory(ClientVersions[i].Version, ClientVersions[i].ReleaseDate, ClientVersions[i].Title, ClientVersions[i].Desc);
            }
            if (isDemoVersion)
            {
                if (isServer)
                {
                    Loader.AddHistoryRemain(ServerRemainWork.ToString());
                }
                else
                {
                    Loader.AddHistoryRemain(ClientRemainWork.ToString());
                }
            }
            // Runs after all tips and history entries are added, so the loader sees the full list.
            Loader.CheckHistory(false);
        }

        /// <summary>
        /// 메모리 파일 전송
        /// </summary>
        /// <param name="data"></param>
        /// <param name="EditByteFunction"></param>
        /// <param name="m_MoreData"></param>
        public static void Do_SW_SendFilePacket(Comm_SW_SendFilePacket data, Func<bool, byte[], byte[]> EditByteFunction = null, object m_MoreData = null)
        {
            // Converts the packet for the client send mode. If any field fails to convert, a
            // numbered list of field, display text and error is shown and nothing is sent.
            ToByteResultALL resbyte = data.ToBytes(CommWorkMode.Client_SendBox); //변환된 데이타
            if (resbyte.ErrorData.Count > 0) //오류 데이타 토해낸다
            {
                StringWriter sw = new StringWriter();
                for (int i = 0; i < resbyte.ErrorData.Count; i++)
                {
                    ToByteResult rpr = resbyte.ErrorData[i];
                    sw.WriteLine((i + 1) + ". " + rpr.PropertyData.Field + "(" + rpr.PropertyData.DisplayText + ") = " + rpr.ErrorMessage);
                }
                MessageBoxEx.Show(sw.ToString());
            }
            else
            {
                byte[] SendByte = resbyte.Result; //변환된 데이타
                if (EditByteFunction != null) //수동 데이타 가공
                {
                    // The callback gets true and the converted bytes. A null return keeps the
                    // original bytes.
                    byte[] EditData = EditByteFunction(true, SendByte);
                    if (EditData != null) SendByte = EditData;
                }
                // The values 108 and a reply list holding 109 are passed to CommCommandEventArgs
                // as given. The handler behind OnCommCommandEvent does the actual sending and
                // fills in the result flags.
                COMMDEFINE.CommCommandEventArgs ae = new COMMDEFINE.CommCommandEventArgs("SmartDesigner", data, HwCommType.Client, 108, SendByte, new ushort[] { 109 }, null, m_MoreData, data);
                COMMDEFINE.OnCommCommandEvent(ae);
                // Both the simulation case and the failure case end the method, and no result is
                // reported to the caller.
                if (ae.isSimulation) // 시뮬레이션 모드일 경우 종료
                {
                    return;
                }
                if (!ae.isSuccess) //실패시
                {
                    return;
                }
            }
        }

        /// <summary>
        /// 메모리 파일 전송후 확인
        /// </summary>
        /// <param name="PacketID"></param>
        /// <param name="Ack"></param>
        public static HwSendCommResult Do_HW_SendFileAck_StepRes(ushort PacketID, byte Ack)
        {
            // Sends no data bytes and passes Ack and PacketID to the event. The result counts as
            // success in simulation or when the handler succeeds. On failure only ErrorMessage is
            // copied, and isSuccess is left unset.
            HwSendCommResult rt = new HwSendCommResult(); //결과
            byte[] SendByte = null;
            rt.SendByte = SendByte;

            COMMDEFINE.CommCommandEventArgs ae = new COMMDEFINE.CommCommandEventArgs("SmartDesigner", null, HwCommType.Client, Ack, SendByte, null, null, PacketID, null);
            COMMDEFINE.OnCommCommandEvent(ae);
            if (ae.isSimulation) // 시뮬레이션 모드일 경우 종료
            {
                rt.isSuccess = true;
                return rt;
            }
            if (!ae.isSuccess) //실패시
            {
                rt.ErrorMessage = ae.ErrorMessage;
                return rt;
            }
            rt.isSuccess = true;
            return rt;
        }

        /// <summary>
        /// 메모리 파일 전송 완료
        /// </summary>
        /// <param name="PacketID"></param>
        /// <param name="Ack"></param>
        public static HwSendCommResult Do_Hw_OneFileReceiveComplete_StepRes(ushort PacketID, byte Ack)
        {
            // Builds its event and reads the result exactly as Do_HW_SendFileAck_StepRes does. The
            // Ack and PacketID values come from the caller.
            HwSendCommResult rt = new HwSendCommResult(); //결과
            byte[] SendByte = null;
            rt.SendByte = SendByte;
            COMMDEFINE.CommCommandEventArgs ae = new COMMDEFINE.CommCommandEventArgs("SmartDesigner", null, HwCommType.Client, Ack, SendByte, null, null, PacketID, null);
            COMMDEFINE.OnCommCommandEvent(ae);
            if (ae.isSimulation) // 시뮬레이션 모드일 경우 종료
            {
                rt.isSuccess = true;
                return rt;
            }
            if (!ae.isSuccess) //실패시
            {
                rt.ErrorMessage = ae.ErrorMessage;
                return rt;
            }
            rt.isSuccess = true;
            return rt;
        }

        /// <summary>
        /// 속도 테스트 샘플소스
        /// </summary>
        public static void MessageTest(string Text, bool isDelete = false)
        {
            // Appends a timestamped line to a fixed text file at the root of drive C. When
            // isDelete is true it deletes the file first, so the log starts fresh.
            string LogPath = @"c:\속도테스트.txt";
            if (isDelete) sydetro.iasm.File.DeleteFile(LogPath);
            sydetro.iasm.File.AppendText(LogPath, DateTime.Now.ToString() + " : " + Text + "\r\n");
        }
    }
}
