/*
 * Holds the main client window's state and its constructor, which drives start-up. The fields hold
 * ribbon item identifiers, the current and copied tree selections, communication objects and
 * options, tray and timer state, and tree icons. Field initializers run before the constructor
 * body, so all of these exist even when construction stops early. The constructor stores the app,
 * loader and configuration, checks for a changed ClickOnce version and asks for login in default
 * connect mode. It then loads the XAML, builds the optional tray icon, syncs help, initialises the
 * client, restores the window and builds menus and help, and each early exit sets CreateSuccess to
 * false.
 */
using DevExpress.Xpf.Ribbon;
using sydetro;
using sydetro.Base.Extension;
using sydetro.Base.Socket;
using sydetro.Type;
using sydetro.Win.Extension;
using sydetro.Wpf.Extension;
using sydetro.Wpf.MarkupExtensions;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using ContextMenu = System.Windows.Controls.ContextMenu;
using Control = System.Windows.Controls.Control;
using Image = System.Windows.Controls.Image;
using MenuItem = System.Windows.Controls.MenuItem;
using Point = System.Windows.Point;
using Screen = System.Windows.Forms.Screen;
using TextBox = System.Windows.Controls.TextBox;

namespace ClientSolution
{
    public partial class MainWindow : DXRibbonWindow, INotifyPropertyChanged
    {
        #region 벨류;

        /// <summary>
        /// Filled once per window, while fields are initialised, by looking up resource key
        /// "__SYS_0557" with Korean default text as the fallback; later changes to the resource
        /// language do not update this string.
        /// </summary>
        private String Text_BitmapFontTable = iasm.Module.GetAppResource("__SYS_0557", "비트맵폰트테이블", "", "", "");

        /// <summary>
        /// Stays null until some other code opens the device view; check for null before using it.
        /// </summary>
        private FrmDeviceView FrmView = null;


        /// <summary>
        /// String identifiers for double-click targets. The spellings are kept exactly as written,
        /// with mixed case here and for ProjectSetting and lower case for the rest, so any code
        /// comparing against them must use these same literals.
        /// </summary>
        private String MouseDoubleClick_Link = "LinkDevice";


        private String MouseDoubleClick_FlowAlarm = "flowalarm";


        private String MouseDoubleClick_Histroy = "histroy";

        private String MouseDoubleClick_Scheduler = "scheduler";

        private String MouseDoubleClick_Recipe = "recipe";

        private String MouseDoubleClick_Logging = "logging";

        private String MouseDoubleClick_Tag = "tag";

        private String MouseDoubleClick_Scirpt = "scirpt";

        private String MouseDoubleClick_SystemLogging = "systemlogging";
        /// <summary>
        /// Mixed case like MouseDoubleClick_Link, so a case-sensitive comparison with a lower-case
        /// "projectsetting" would not match.
        /// </summary>
        private String MouseDoubleClick_ProjectSetting = "ProjectSetting";

        #endregion

        #region 오른쪽 Bar를 누르면 나오는 Editor 리스트
        /// <summary>
        /// Each RBn field names a group and each RBn_m field names an item code within it, mostly
        /// "R" plus a number. These are readonly instance fields, not const, so they cannot be used
        /// as switch case labels or attribute arguments, and each window holds its own copy.
        /// Declaration order does not follow the numbering, so look values up by field name rather
        /// than by position.
        /// </summary>
        public readonly string RB2 = "RTProjectCurrent";
        /// <summary>
        /// The items of the RB2 group come first here and their codes start at R1, so their
        /// numbering does not line up with the group number.
        /// </summary>
        public readonly string RB2_0 = "R1";
        public readonly string RB1_2 = "R2";
        public readonly string RB2_1 = "R10";
        public readonly string RB2_2 = "R11";
        public readonly string RB2_8 = "R17";
        public readonly string RB1_3 = "R3";
        public readonly string RB1_5 = "R5";
        public readonly string RB1 = "RTProjectBase";
        public readonly string RB1_6 = "R6";
        public readonly string RB1_7 = "R7";
        public readonly string RB1_8 = "R8";
        public readonly string RB2_7 = "R16";
        public readonly string RB2_6 = "R15";
        public readonly string RB2_4 = "R13";
        public readonly string RB1_4 = "R4";
        public readonly string RB1_9 = "R9";
        /// <summary>
        /// From this group on, most item codes follow 10 × (group + 2) + (item − 1). For example
        /// RB7_1 gives 10 × 9 + 0 = 90, so "R90", and RB10_1 gives 10 × 12 + 0 = 120, so "R120".
        /// </summary>
        public readonly string RB7 = "RBEditorEditBase";
        public readonly string RB7_1 = "R90";
        public readonly string RB7_2 = "R91";
        /// <summary>
        /// This is an item of group RB19 (R235), declared in the middle of the RB7 group. Its code
        /// fits the RB19 series R230 to R239.
        /// </summary>
        public readonly string RB19_6 = "R235";
        public readonly string RB8 = "RBEditorEditCopy";
        public readonly string RB8_1 = "R100";
        public readonly string RB8_2 = "R101";
        public readonly string RB8_3 = "R102";
        public readonly string RB8_5 = "R104";
        public readonly string RB8_4 = "R103";
        public readonly string RB7_3 = "R92";
        public readonly string RB7_4 = "R93";
        public readonly string RB7_5 = "R94";
        public readonly string RB8_6 = "R106";
        public readonly string RB9 = "RBEditorEditMove";
        public readonly string RB9_1 = "R110";
        public readonly string RB9_2 = "R111";
        public readonly string RB10 = "RBEditorEditRotation";
        public readonly string RB10_1 = "R120";
        public readonly string RB10_2 = "R121";
        public readonly string RB10_3 = "R122";
        public readonly string RB10_4 = "R123";
        public readonly string RB11 = "RBEditorEditAlign";
        public readonly string RB11_1 = "R130";
        public readonly string RB11_2 = "R131";
        public readonly string RB11_3 = "R132";
        public readonly string RB11_4 = "R133";
        public readonly string RB11_5 = "R134";
        public readonly string RB11_6 = "R135";
        public readonly string RB11_7 = "R136";
        public readonly string RB11_8 = "R137";
        public readonly string RB11_9 = "R138";
        /// <summary>
        /// RB11 has more than ten items, so its codes run on past R139. RB11_11 is R140, and
        /// RB11_15 is R144. RB12 therefore starts at R150, not R140, and codes R140 to R146 still
        /// belong to RB11.
        /// </summary>
        public readonly string RB11_10 = "R139";
        public readonly string RB11_11 = "R140";
        public readonly string RB11_12 = "R141";
        public readonly string RB11_13 = "R142";
        public readonly string RB11_14 = "R143";
        public readonly string RB11_15 = "R144";
        /// <summary>
        /// This is a group name placed among the RB11 items. Its items RB11_16 and RB11_17 continue
        /// the RB11 code series as R145 and R146.
        /// </summary>
        public readonly string RB11_Interval = "RBEditorEditInterval";
        public readonly string RB11_16 = "R145";
        public readonly string RB11_17 = "R146";
        public readonly string RB12 = "RBEditorEditOrder";
        public readonly string RB12_1 = "R150";
        public readonly string RB12_2 = "R151";
        public readonly string RB12_3 = "R152";
        public readonly string RB12_4 = "R153";
        public readonly string RB5 = "RBEditorEditSelect";
        public readonly string RB5_1 = "R70";
        public readonly string RB5_2 = "R71";
        public readonly string RB6 = "RBEditorEditConditionSelect";
        public readonly string RB6_1 = "R80";
        public readonly string RB6_2 = "R81";
        public readonly string RB13 = "RBEditorEditEtc";
        public readonly string RB13_1 = "R160";
        public readonly string RB13_2 = "R161";
        public readonly string RB13_3 = "R162";
        public readonly string RB13_4 = "R163";
        public readonly string RB14 = "RBViewBase";
        public readonly string RB14_1 = "R170";
        public readonly string RB14_2 = "R171";
        public readonly string RB14_3 = "R172";
        public readonly string RB14_4 = "R173";
        public readonly string RB15 = "RBViewZoom";
        public readonly string RB15_1 = "R180";
        public readonly string RB15_2 = "R181";
        /// <summary>
        /// This is a descriptive identifier rather than an "R" code, unlike its neighbours RB15_2
        /// (R181) and RB15_4 (R183). Code R182 does not appear in this group.
        /// </summary>
        public readonly string RB15_3 = "ZoomPercentDirect";
        public readonly string RB15_4 = "R183";
        public readonly string RB15_5 = "R184";
        public readonly string RB15_6 = "R185";
        public readonly string RB15_7 = "R186";
        public readonly string RB15_8 = "R187";
        public readonly string RB15_9 = "R188";
        public readonly string RB15_10 = "R189";
        public readonly string RB16 = "RBViewObjectView";
        public readonly string RB16_1 = "R190";
        public readonly string RB16_2 = "R191";
        public readonly string RB16_3 = "R192";
        public readonly string RB17 = "RBViewPreviewItem";
        public readonly string RB17_1 = "R200";
        public readonly string RB17_2 = "R201";
        public readonly string RB17_3 = "R202";
        public readonly string RB17_4 = "R203";
        public readonly string RB20 = "RBLibraryBase";
        public readonly string RB20_1 = "R240";
        public readonly string RB20_2 = "R241";
        public readonly string RB20_3 = "R242";
        public readonly string RB20_4 = "R243";
        public readonly string RB20_5 = "R244";
        public readonly string RB26 = "RBLanguageBase";
        public readonly string RB18 = "RBCommonBase";
        /// <summary>
        /// This is a second common-group name that sits next to RB18 ("RBCommonBase"). The two are
        /// separate strings, so code matching one does not match the other.
        /// </summary>
        public readonly string RB18_new = "RBCommonBaseGlobal";
        public readonly string RB18_2 = "R211";
        public readonly string RB18_4 = "R213";
        public readonly string RB18_5 = "R214";
        public readonly string RB18_6 = "R215";
        public readonly string RB18_7 = "R216";
        public readonly string RB18_8 = "R217";
        public readonly string RB18_9 = "R218";
        public readonly string RB18_11 = "R220";
        public readonly string RB18_1 = "R210";
        public readonly string RB18_3 = "R212";
        public readonly string RB18_10 = "R219";
        public readonly string RB18_12 = "R221";
        public readonly string RB19 = "RBUtilitynBase";
        public readonly string RB19_1 = "R230";
        public readonly string RB19_2 = "R231";
        public readonly string RB19_3 = "R232";
        public readonly string RB19_4 = "R233";
        public readonly string RB19_5 = "R234";
        public readonly string RB19_7 = "R236";
        public readonly string RB19_8 = "R237";
        public readonly string RB19_10 = "R239";
        /// <summary>
        /// The code "R2310" continues RB19 after R239 by appending digits, so it does not follow
        /// the 10 × (group + 2) pattern used by its neighbours.
        /// </summary>
        public readonly string RB19_11 = "R2310";
        public readonly string RB19_9 = "R238";
        public readonly string RB21 = "RBCommBase";
        public readonly string RB21_1 = "R250";
        public readonly string RB21_2 = "R251";
        public readonly string RB21_3 = "R252";
        public readonly string RB21_4 = "R253";
        public readonly string RB21_6 = "R255";
        public readonly string RB21_5 = "R254";
        public readonly string RB22 = "RBWindowProgramBase";
        public readonly string RB22_2 = "R261";
        public readonly string RB22_3 = "R262";
        public readonly string RB22_1 = "R260";
        public readonly string RB23 = "RBWindowProgramAlign";
        public readonly string RB23_1 = "R270";
        public readonly string RB23_2 = "R271";
        public readonly string RB23_3 = "R272";
        public readonly string RB24 = "RBMDILayout";
        public readonly string RB24_1 = "R280";
        public readonly string RB24_2 = "R281";
        public readonly string RB25 = "RBWindowProgramLayout";
        public readonly string RB25_2 = "R291";
        public readonly string RB25_3 = "R292";
        public readonly string RB25_4 = "R293";
        public readonly string RB25_5 = "R294";
        public readonly string RB25_6 = "R295";
        public readonly string RB25_7 = "R296";
        public readonly string RB25_8 = "R297";
        public readonly string RB25_9 = "R298";
        public readonly string RB25_10 = "R299";
        public readonly string RB25_1 = "R290";
        public readonly string RB27 = "RBHelpBase";
        /// <summary>
        /// The help entries use descriptive field names but keep the numeric scheme: RB27 has R300
        /// and R301, and RB28 has R310. UpdateCheck has R311 even though it is declared after the
        /// RB29 group name.
        /// </summary>
        public readonly string RBHelp_RBHelpBase_StartScreen = "R300";
        public readonly string RBHelp_RBHelpBase_HelpAbout = "R301";
        public readonly string RB28 = "RBHelpHelps";
        public readonly string RBHelp_RBHelpHelps_HelpShow = "R310";
        public readonly string RB29 = "RBHelpManual";
        public readonly string RBHelp_RBHelpHelps_UpdateCheck = "R311";
        /// <summary>
        /// Fields ending in an extra "_1" pair an existing code with a "_1" suffix, for example R10
        /// and R10_1. They are distinct strings, so exact comparisons treat them as different
        /// items.
        /// </summary>
        public readonly string RB2_1_1 = "R10_1";
        public readonly string RB2_2_1 = "R11_1";
        public readonly string RB2_3 = "R12";
        public readonly string RB2_7_1 = "R16_1";
        public readonly string RB2_6_1 = "R15_1";
        public readonly string RB21_5_1 = "R254_1";
        public readonly string RB19_5_1 = "R234_1";
        public readonly string RB2_5 = "R14";
        public readonly string RB2_8_1 = "R17_1";
        /// <summary>
        /// The RB3 and RB4 groups use the "ScreenBase" names. Their codes start at R20 and R40, not
        /// at values from the 10 × (group + 2) pattern.
        /// </summary>
        public readonly string RB3 = "ScreenBasePart";
        public readonly string RB3_1 = "R20";
        public readonly string RB3_2 = "R21";
        public readonly string RB3_3 = "R22";
        public readonly string RB3_4 = "R23";
        public readonly string RB3_5 = "R24";
        public readonly string RB3_6 = "R25";
        public readonly string RB4 = "ScreenBaseCurrent";
        public readonly string RB4_1 = "R40";
        public readonly string RB4_2 = "R41";
        public readonly string RB4_3 = "R42";
        public readonly string RB4_4 = "R43";
        public readonly string RB4_5 = "R44";
        public readonly string RB4_6 = "R45";
        public readonly string RB4_7 = "R46";
        public readonly string RB4_8 = "R47";
        public readonly string RB4_9 = "R48";
        public readonly string RB4_10 = "R49";
        public readonly string RB4_11 = "R50";
        public readonly string RB4_12 = "R51";
        public readonly string RB4_13 = "R52";
        public readonly string RB4_14 = "R53";
        public readonly string RB4_15 = "R54";
        public readonly string RB4_16 = "R55";
        public readonly string RB4_17 = "R56";
        public readonly string RB4_18 = "R57";
        public readonly string RB4_19 = "R58";
        public readonly string RB4_20 = "R59";
        public readonly string RB4_21 = "R60";
        public readonly string RB4_22 = "R61";
        public readonly string RB4_25 = "R64";
        public readonly string RB4_23 = "R62";
        /// <summary>
        /// The value starts with "RB" rather than "R", unlike the other RB4 items. Code that builds
        /// or parses these strings by prefix has to treat it as written.
        /// </summary>
        public readonly string RB4_24 = "RB63";
        public readonly string RB30_1 = "R320";
        public readonly string RB30_2 = "R321";
        public readonly string RB31_1 = "R330";
        public readonly string RB31_2 = "R331";
        public readonly string RB31_3 = "R332";
        public readonly string RB31_4 = "R333";
        public readonly string RB34_1 = "R380";
        public readonly string RB34_2 = "R381";
        public readonly string RB34_3 = "R382";
        public readonly string RB34_4 = "R383";
        public readonly string RB34_5 = "R384";
        public readonly string RB34_6 = "R385";
        public readonly string RB34_7 = "R386";
        public readonly string RB34_8 = "R387";
        public readonly string RB34_9 = "R388";
        public readonly string RB34_10 = "R389";
        public readonly string RB34_11 = "R390";
        public readonly string RB34_12 = "R391";
        public readonly string RB34_13 = "R392";
        public readonly string RB34_14 = "R393";
        public readonly string RB34_15 = "R394";
        public readonly string RB34_16 = "R395";
        public readonly string RB34_17 = "R396";
        public readonly string RB34_18 = "R397";
        public readonly string RB35_1 = "R400";
        public readonly string RB35_2 = "R401";
        public readonly string RB35_3 = "R402";
        public readonly string RB35_4 = "R403";
        public readonly string RB36_1 = "R410";
        public readonly string RB36_2 = "R411";
        public readonly string RB36_3 = "R412";
        public readonly string RB36_4 = "R413";
        public readonly string RB36_5 = "R414";
        public readonly string RB36_6 = "R415";
        public readonly string RB36_7 = "R416";
        public readonly string RB36_8 = "R417";
        public readonly string RB36_9 = "R418";
        public readonly string RB36_10 = "R419";
        public readonly string RB36_11 = "R420";
        public readonly string RB36_12 = "R421";
        public readonly string RB36_13 = "R422";
        public readonly string RB36_14 = "R423";
        public readonly string RB36_15 = "R424";
        public readonly string RB38 = "RBLoggingBase";
        public readonly string RB38_1 = "R440";
        public readonly string RB38_2 = "R441";
        public readonly string RB38_3 = "R442";
        public readonly string RB38_4 = "R443";
        public readonly string RB41_1 = "R472";
        public readonly string RB42_2 = "R473";
        public readonly string RB32_1 = "R340";
        /// <summary>
        /// The value starts with "RR" and is used as written.
        /// </summary>
        public readonly string RB32_2 = "RR341";
        public readonly string RB32_3 = "R342";
        public readonly string RB32_4 = "R343";
        public readonly string RB32_5 = "R344";
        public readonly string RB32_6 = "R345";
        public readonly string RB32_7 = "R346";
        public readonly string RB32_8 = "R347";
        public readonly string RB32_9 = "R348";
        public readonly string RB32_10 = "R349";
        public readonly string RB32_11 = "R350";
        public readonly string RB32_12 = "R351";
        public readonly string RB33_1 = "R360";
        public readonly string RB33_2 = "R361";
        public readonly string RB33_3 = "R362";
        public readonly string RB33_4 = "R363";
        public readonly string RB33_5 = "R364";
        public readonly string RB33_6 = "R365";
        public readonly string RB33_7 = "R366";
        public readonly string RB33_8 = "R367";
        public readonly string RB33_9 = "R368";
        public readonly string RB33_10 = "R369";
        public readonly string RB33_11 = "R370";
        public readonly string RB33_12 = "R371";
        public readonly string RB37_1 = "R430";
        public readonly string RB37_2 = "R431";
        public readonly string RB37_3 = "R432";
        public readonly string RB37_4 = "R433";
        public readonly string RB39 = "RBScriptitem";
        public readonly string RB39_1 = "R450";
        public readonly string RB39_2 = "R451";
        public readonly string RB39_3 = "R452";
        public readonly string RB39_4 = "R453";
        public readonly string RB39_5 = "R454";
        public readonly string RB39_6 = "R455";
        public readonly string RB39_7 = "R456";
        public readonly string RB39_8 = "R457";
        public readonly string RB39_9 = "R458";
        public readonly string RB39_10 = "R459";
        public readonly string RB39_11 = "R460";
        public readonly string RB39_12 = "R461";
        public readonly string RB39_13 = "R462";
        public readonly string RB39_14 = "R463";
        public readonly string RB40 = "RBSoundBase";
        public readonly string RB40_1 = "R470";
        public readonly string RB40_2 = "R471";
        #endregion
        /// <summary>
        /// A flag that other members of this class read and set around undo and redo. It starts
        /// false, so undo and redo are not blocked when the window opens.
        /// </summary>
        private Boolean BlockingUndoRedo = false;

        #region 복사 및 스크립트 관련
        /// <summary>
        /// Fixed names kept in readonly fields, so they cannot be reassigned after construction.
        /// Copy and paste code has to use the same strings when it reads data back.
        /// </summary>
        private readonly String CopyDataName = "MiledorCopyData";
        private readonly String CopyScreenDataName = "MiledorCopyScreenData";
        /// <summary>
        /// Resolved once per window from key "__SYS_0354", with Korean default text as the
        /// fallback, in the same way as Text_BitmapFontTable.
        /// </summary>
        private String Text_ResourceTable = iasm.Module.GetAppResource("__SYS_0354", "다국어테이블", "", "", "");
        /// <summary>
        /// One Lua instance is created for each window while fields are initialised. It exists even
        /// if the constructor returns early with CreateSuccess set to false.
        /// </summary>
        private Lua LUA = new Lua();
        private Boolean isScriptCreate = false;
        /// <summary>
        /// The script thread starts out null. The three flags after it start false and are set by
        /// the script code itself.
        /// </summary>
        private System.Threading.Thread scriptThread = null;
        private Boolean scriptThreadWorking = false;
        private Boolean scriptRunning = false;
        #endregion 복사 및 스크립트 관련

        #region 클라이언트를 시작하는 주요 정보를 가진 것

        /// <summary>
        /// Assigned from the constructor arguments. APP stays null if the constructor throws before
        /// its first statement finishes.
        /// </summary>
        public App APP = null;
        public string ConfigXML = "";
        /// <summary>
        /// The new ClientConfig made here is replaced in the constructor by the m_Config argument.
        /// Code should therefore rely only on the passed-in object.
        /// </summary>
        public LibrarySolution.ClientConfig CONFIG = new LibrarySolution.ClientConfig();
        public LibrarySolution.ClientRun RUN = new LibrarySolution.ClientRun();
        /// <summary>
        /// Created in the constructor only after the version check passes. It stays null when
        /// construction returns early on the upgrade path.
        /// </summary>
        public FormFlags FFLAG = null;
        public Loader Loader = null;

        #endregion 클라이언트를 시작하는 주요 정보를 가진 것

        #region 타이머 제어
        /// <summary>
        /// nint and IntPtr are the same type. The value stays IntPtr.Zero until other code assigns
        /// the window handle.
        /// </summary>
        public nint Handle = IntPtr.Zero;
        /// <summary>
        /// A System.Timers.Timer raises Elapsed on a thread-pool thread unless SynchronizingObject
        /// is set. Handlers that touch WPF controls must therefore go through the Dispatcher.
        /// </summary>
        public System.Timers.Timer BaseTimer = new System.Timers.Timer();
        /// <summary>
        /// Counters start at zero for each window and are advanced by the timer handling code.
        /// </summary>
        public int BaseTimerCount = 0;
        public int AutoBackupTimerCount = 0;
        #endregion 타이머 제어


        #region 프로그램 도움말 사용자 권한 기능 제어
        /// <summary>
        /// Help and authorisation data objects are created empty with the window and filled in
        /// later.
        /// </summary>
        public HelpData HELP = new HelpData();
        public AuthData AUTH = new AuthData();

        #endregion 프로그램 도움말 사용자 권한 기능 제어

        #region 셋업 관련
        public bool CreateSuccess = true; //초기 셋업시 문제가 발생하면 이것을 False로 바꾸고 종료되도록 루틴 만듬.
        /// <summary>
        /// Starts false, so by default the window is not treated as closed through a log-off from
        /// the menu.
        /// </summary>
        public bool LogoffFromMenu = false;

        #endregion 셋업 관련
        #region 기능 설정 관련
        public String LastTitle = "";
        /// <summary>
        /// Starts at 0 by 0 until a background size is known. Code dividing by its width or height
        /// has to handle the zero case.
        /// </summary>
        public System.Windows.Size BGIMSize = new System.Windows.Size(0, 0);
        /// <summary>
        /// Stays null until a splash is assigned elsewhere.
        /// </summary>
        public Splash MainPicture = null;

        #endregion 기능 설정 관련

        /// <summary>
        /// Starts null until a connection event stores its arguments here.
        /// </summary>
        public ConnectedEventArgs ConnectedEventArgument = null;
        #region 최소화시 트레이 아이노가 나타나도록 하기 위한것
        /// <summary>
        /// Starts at Normal. It holds a window state for the minimise-to-tray handling.
        /// </summary>
        public WindowState LastWindowState = WindowState.Normal;
        /// <summary>
        /// Created in the constructor only when PROJECTDEFINE.UseClientTray is true. Otherwise both
        /// tray fields stay null, and tray code must check them before use.
        /// </summary>
        public TaskbarIcon notifyIcon1 = null;
        public ContextMenu notifyIcon1ContextMenu = null;
        #endregion 최소화시 트레이 아이노가 나타나도록 하기 위한것
        #region 윈도우 AltF4를 누를때 종료명령에 의한 것인지 확인하기
        /// <summary>
        /// Starts false, so a close is not treated as an Alt+F4 close until this flag is set.
        /// </summary>
        public bool altF4Pressed = false;
        #endregion 윈도우 AltF4를 누를때 종료명령에 의한 것인지 확인하기

        #region 트레이 메세지 관련
        /// <summary>
        /// These are timing values in the same unit as each other. DisconMessageTime (5000) is
        /// larger than MessageClearSec (3000).
        /// </summary>
        public int DisconMessageTime = 5000;
        public int MessageClearSec = 3000;
        /// <summary>
        /// Set to the construction time rather than DateTime.MinValue, so elapsed-time checks
        /// against it start near zero instead of appearing long overdue.
        /// </summary>
        private DateTime LastMessageTime = DateTime.Now;
        private Boolean TrayBalloonShowned = false;
        private DateTime LastTrayBoolShown = DateTime.Now;
        #endregion 트레이 메세지 관련

        #region 통신 데이터 표시
        /// <summary>
        /// Time and flag pairs for send and receive. Each time is set when the window is
        /// constructed and each flag starts false.
        /// </summary>
        private DateTime beSendTime = DateTime.Now;
        private Boolean beSending = false;
        private DateTime beReceiveTime = DateTime.Now;
        private Boolean beReceiving = false;


        #endregion 통신 데이터 표시

        #region 다양한 데이터 관리
        /// <summary>
        /// These lists start empty and are filled after start-up. HwCommList is used for projects,
        /// models and devices.
        /// </summary>
        public HwCommList<ProjectData> ALLPROJECT = new HwCommList<ProjectData>();
        public HwCommList<ModelSetting> ALLMODELS = new HwCommList<ModelSetting>();
        public HwCommList<DeviceSetting> ALLDEVICES = new HwCommList<DeviceSetting>();
        /// <summary>
        /// A ScreenData object created with the window, private to this class.
        /// </summary>
        private ScreenData ALLBaseDefaultKey = new ScreenData();

        #endregion 다양한 데이터 관리

        #region 폰트 데이터 관리
        #endregion 폰트 데이터 관리

        #region 컬럼 세팅
        /// <summary>
        /// Starts false, so saving the layout is not skipped unless other code sets this flag.
        /// </summary>
        private Boolean SkipSaveLayout = false;
        #endregion 컬럼 세팅

        #region 통신 관련
        //통신 객체
        public HwComm SERIALCOMM = new HwComm(LibrarySolution.PROJECTDEFINE.AppIDS, CommHandlerType.SERIALCOMM);
        /// <summary>
        /// One HwComm object is created for each CommHandlerType, all with the same
        /// PROJECTDEFINE.AppIDS. All four are built while fields are initialised, before login or
        /// the version check can end construction.
        /// </summary>
        public HwComm TCPCOMM = new HwComm(LibrarySolution.PROJECTDEFINE.AppIDS, CommHandlerType.TCPCOMM);
        public HwComm UDPCOMM = new HwComm(LibrarySolution.PROJECTDEFINE.AppIDS, CommHandlerType.UDPCOMM);
        public HwComm USBCOMM = new HwComm(LibrarySolution.PROJECTDEFINE.AppIDS, CommHandlerType.USBCOMM);
        /// <summary>
        /// Starts false, so the window does not begin in simulation mode.
        /// </summary>
        private Boolean isSimulation = false;
        //통신 옵션
        public int cmm_TimeOutSeconds = 2000;
        /// <summary>
        /// Starts at 3 alongside a timeout value of 2000 on cmm_TimeOutSeconds. Both are public, so
        /// callers can change them.
        /// </summary>
        public int cmm_TimeOutCount = 3;
        /// <summary>
        /// 0x04 and 6 are the ASCII EOT and ACK control codes.
        /// </summary>
        public byte EOT = 0x04;
        public byte ACK = 6;
        //USB장치 관련
        public Boolean UsbisHID = true; //일반 USB가 아니라, HID인지 여부
        /// <summary>
        /// Starts at -1 and is changed by other code.
        /// </summary>
        public int OPERNO = -1;
        public int vid = 0x24A1; //PID Index
        public int pid = 4; //PID Subindex
        public int fbuffer = 0x40; //FeatureBufferLength
        /// <summary>
        /// Both forms stay null until they are opened elsewhere.
        /// </summary>
        public FrmUpload UploadFrm = null;
        public FrmMachineSetting MachineSettingFrm = null;

        #endregion 통신 관련


        #region 메모리 공간 관리
        /// <summary>
        /// SortedList keeps its keys sorted with the default string comparer. Add throws on a
        /// duplicate key, while the indexer overwrites an existing one.
        /// </summary>
        public SortedList<String, Object> MemoryMap = new SortedList<string, object>();
        #endregion 메모리 공간 관리

        #region 프로젝트 시작화면 관리

        /// <summary>
        /// Two separate start-screen controls exist for the Win7 and Win10 variants. Both start
        /// null.
        /// </summary>
        private UserStartScreenWin7 StartScreens7 = null;
        private UserStartScreenWin10 StartScreens10 = null;

        #endregion 프로젝트 시작화면 관리

        #region 스크립트 관련 설정
        /// <summary>
        /// Starts empty until script code stores an error message here.
        /// </summary>
        public String ScriptErrmeg = "";
        #endregion 스크립트 관련 설정

        #region 메뉴 관련 설정
        /// <summary>
        /// A fresh MenuItem is created with the window, so this field is never null at start-up.
        /// </summary>
        private MenuItem CurrentItem = new MenuItem();
        /// <summary>
        /// One ContextMenuEx field exists for each tree node kind. All start null and are filled
        /// after construction.
        /// </summary>
        private ContextMenuEx ContextProjectRoot = null;
        private ContextMenuEx ContextProject = null;
        private ContextMenuEx ContextProjectInfo = null;
        private ContextMenuEx ContextScreen = null;
        private ContextMenuEx ContextScreenBase = null;
        private ContextMenuEx ContextScreenItemBase = null;
        private ContextMenuEx ContextScreenItemWindows = null;
        private ContextMenuEx ContextScreenItemOverlap = null;
        private ContextMenuEx ContextScreenItemKey = null;
        private ContextMenuEx ContextTag = null;
        private ContextMenuEx ContextLogging = null;
        private ContextMenuEx ContextRessourceTable = null;
        private ContextMenuEx ContextRessourceTableItem = null;
        private ContextMenuEx ContextBmRessourceTable = null;
        private ContextMenuEx ContextBmRessourceTableItem = null;
        private ContextMenuEx ContextScript = null;
        private ContextMenuEx ContextScriptItem = null;
        private ContextMenuEx ContextLinkDevice = null;
        private ContextMenuEx ContextFlowAlram = null;
        private ContextMenuEx ContextHistoryAlram = null;
        private ContextMenuEx ContextHistoryAlramGroup = null;
        private ContextMenuEx ContextHistoryAlramGroupitem = null;
        private ContextMenuEx ContextScheduler = null;
        private ContextMenuEx ContextRecipe = null;
        private ContextMenuEx ContextRecipeItem = null;
        private ContextMenuEx ContextSound = null;
        private ContextMenuEx ContextSystemLogging = null;
        private ContextMenuEx ContextPLCData = null;
        private ContextMenuEx ContextPLCDataSub = null;

        /// <summary>
        /// A fixed Korean message held in a field.
        /// </summary>
        private String NotDevelop = "아직 해당 기능을 개발 중입니다.";
        #endregion 메뉴 관련 설정

        #region 현재 클릭된 정보
        /// <summary>
        /// Each Last* field starts null, so no project, screen or table is selected at start-up.
        /// LastScreenType defaults to OverlabData, so it is never null.
        /// </summary>
        public LibrarySolution.ProjectData StartProjectData = null;
        public LibrarySolution.ProjectData LastProjectData = null;
        public LibrarySolution.ScreenData LastScreenData = null;
        public ScreenType LastScreenType = ScreenType.OverlabData;
        public String LastNodeType = "";
        public ResouceTable LastResouceTableData = null;
        public ResouceTable LastBitmapTableData = null;
        public ScriptData LastScriptData = null;
        public HistoryAlarmGroup LastHistoryAlarmGroupData = null;
        public HistoryAlarmList LastHistoryAlarmListData = null;
        public PLCData LastPLCData = null;
        public RecipeItem LastRecipeItemData = null;

        #endregion 현재 클릭된 정보

        #region 트리뷰 정보
        /// <summary>
        /// Stays null until the tree is built. TreeDebug starts true.
        /// </summary>
        public TreeViewWithIcons ProjectRootNode = null;
        public Boolean TreeDebug = true;
        #endregion 트리뷰 정보

        #region 자동 백업 정보
        /// <summary>
        /// Starts empty and isSaveInProgress starts false, so no backup path or save is active when
        /// the window opens.
        /// </summary>
        public String BackupSaveFilePath = String.Empty;
        public Boolean isSaveInProgress = false;
        #endregion 자동 백업 정보

        #region 복사된 정보

        /// <summary>
        /// Each Copy* field holds the last copied object of its kind. Null means nothing of that
        /// kind has been copied yet.
        /// </summary>
        private ProjectData CopyProjectData = null;
        private ResouceTable CopyResouceTableData = null;
        private ResouceTable CopyBitmapFontTableData = null;
        private ScriptData CopyScriptData = null;
        private PLCData CopyPLCData = null;
        private HistoryAlarmGroup CopyHistoryAlarmGroupData = null;
        private HistoryAlarmList CopyHistoryAlarmListData = null;
        private RecipeItem CopyRecipeItemData = null;

        #endregion 복사된 정보
        #region 지침 추가
        /// <summary>
        /// Starts false and is changed by other code.
        /// </summary>
        private Boolean isSaveOkay = false;

        #endregion 지침 추가
        #region 다운로드 수행도중 파일명 처리
        /// <summary>
        /// Starts false, and ErrorMeg starts as an empty string.
        /// </summary>
        public Boolean isDownloadStart = false;
        private String ErrorMeg = "";
        #endregion 다운로드 수행도중 파일명 처리
        #region 트리뷰 이미지 경로 추가
        /// <summary>
        /// Each icon field builds its own BitmapImage from a relative URI during field
        /// initialisation, before the constructor body runs. The icons are therefore created even
        /// when construction later stops at the version check or login.
        /// </summary>
        public ImageSource prjimg_MainRoot = new BitmapImage(new Uri(@"/Resources/Icons/mainProject.ico", UriKind.Relative));
        public ImageSource prjimg_Project = new BitmapImage(new Uri(@"/Resources/Icons/Project.ico", UriKind.Relative));
        public ImageSource prjimg_ProjectEnable = new BitmapImage(new Uri(@"/Resources/Icons/ProjectEnable.ico", UriKind.Relative));
        public ImageSource prjimg_ProjectDisable = new BitmapImage(new Uri(@"/Resources/Icons/ProjectDisable.ico", UriKind.Relative));
        public ImageSource trimg_ProjectSetting = new BitmapImage(new Uri(@"/Resources/Icons/ProjectSetting.ico", UriKind.Relative));
        public ImageSource trimg_Screen = new BitmapImage(new Uri(@"/Resources/Icons/Screen.ico", UriKind.Relative));
        public ImageSource trimg_ScreenBase = new BitmapImage(new Uri(@"/Resources/Icons/ScreenBase.ico", UriKind.Relative));
        /// <summary>
        /// The letters G, O and K in these field names stand as written. The files they load are
        /// ScreenWindows, ScreenOverlab and ScreenKey.
        /// </summary>
        public ImageSource trimg_attributeG = new BitmapImage(new Uri(@"/Resources/Icons/ScreenWindows.ico", UriKind.Relative));
        public ImageSource trimg_attributeO = new BitmapImage(new Uri(@"/Resources/Icons/ScreenOverlab.ico", UriKind.Relative));
        public ImageSource trimg_attributeK = new BitmapImage(new Uri(@"/Resources/Icons/ScreenKey.ico", UriKind.Relative));
        public ImageSource trimg_VectorTable = new BitmapImage(new Uri(@"/Resources/Icons/Vector.ico", UriKind.Relative));
        public ImageSource trimg_BitmapTable = new BitmapImage(new Uri(@"/Resources/Icons/Bitmap.ico", UriKind.Relative));
        public ImageSource trimg_LinkDevice = new BitmapImage(new Uri(@"/Resources/Icons/link_device.ico", UriKind.Relative));
        public ImageSource trimg_AlarmFlow = new BitmapImage(new Uri(@"/Resources/Icons/Commom_alram_flow.ico", UriKind.Relative));
        public ImageSource trimg_AlarmHistory = new BitmapImage(new Uri(@"/Resources/Icons/Commom_alram_history.ico", UriKind.Relative));
        public ImageSource trimg_AlarmHistoryGroup = new BitmapImage(new Uri(@"/Resources/Icons/AlarmHistoryGroup.ico", UriKind.Relative));
        public ImageSource trimg_AlarmHistoryGroupList = new BitmapImage(new Uri(@"/Resources/Icons/AlarmHistoryGroupList.ico", UriKind.Relative));
        public ImageSource trimg_Schedule = new BitmapImage(new Uri(@"/Resources/Icons/Schedule.ico", UriKind.Relative));
        public ImageSource trimg_Recipe = new BitmapImage(new Uri(@"/Resources/Icons/Recipe.ico", UriKind.Relative));
        public ImageSource trimg_Logging = new BitmapImage(new Uri(@"/Resources/Icons/log_file_256.ico", UriKind.Relative));
        public ImageSource trimg_Tag = new BitmapImage(new Uri(@"/Resources/Icons/tag_256.ico", UriKind.Relative));
        public ImageSource trimg_Script = new BitmapImage(new Uri(@"/Resources/Icons/script.ico", UriKind.Relative));
        public ImageSource trimg_SystemLogging = new BitmapImage(new Uri(@"/Resources/Icons/system_log.ico", UriKind.Relative));
        public ImageSource trimg_Sound = new BitmapImage(new Uri(@"/Resources/Icons/Commom_Sound.ico", UriKind.Relative));
        public ImageSource trimg_PLC = new BitmapImage(new Uri(@"/Resources/Icons/Plc.ico", UriKind.Relative));
        public ImageSource trimg_baseOverLab = new BitmapImage(new Uri(@"/Resources/Icons/BaseOverLab.ico", UriKind.Relative));

        #endregion 트리뷰 이미지 경로 추가

        #region 예약화면 생성을 위한 것
        /// 예약화면에 값을 바로 쓰지 못할때, 시간이 지난 후 값을 쓰도록
        private System.Threading.AutoResetEvent autoEvent = null;
        #endregion 예약화면 생성을 위한 것

        #region 그리기 영역 생성 관련

        /// <summary>
        /// The keys are strings and the values are DevExpress NavBarItem objects, kept sorted by
        /// key. A duplicate key passed to Add throws.
        /// </summary>
        public SortedList<string, DevExpress.Xpf.NavBar.NavBarItem> TooltalData = new SortedList<string, DevExpress.Xpf.NavBar.NavBarItem>();
        #endregion

        #region 줌 처리 관련
        /// <summary>
        /// Starts false and is set by other code.
        /// </summary>
        public Boolean ZoomChangedByDrawPanel = false;
        #endregion 줌 처리 관련 
        #region Class Function        
        /// <summary>
        /// Runs after all field initialisers. Callers must check CreateSuccess afterwards, because
        /// both the upgrade check and a failed login return early with CreateSuccess set to false
        /// and the UI unbuilt.
        /// </summary>
        public MainWindow(App m_APP, Loader m_Loader, LibrarySolution.ClientConfig m_Config)
        {



            #region 전역 설정
            // Stores the arguments first. ConfigXML is formed by plain string concatenation of
            // ConfigPath and ConfigFIleName, so ConfigPath must already end with a separator.
            APP = m_APP;
            Loader = m_Loader;
            ConfigXML = PROJECTDEFINE.ConfigPath + PROJECTDEFINE.ConfigFIleName;
            // Replaces the ClientConfig instance created by the field initialiser.
            CONFIG = m_Config; //설정 매니저로 부터 설정 정보를 읽어들임.

            // The handler is attached before any later start-up step. It is attached on the
            // current Application each time a MainWindow is constructed.
            System.Windows.Application.Current.DispatcherUnhandledException += UnExcept;
            #endregion 전역 설정

            #region 프로그램 전역변수 설정
            // Published before the version check, so PROJECTDEFINE.ClientMain already points at
            // this window during CLIENT_ProgramUpgraded and on every early-return path.
            PROJECTDEFINE.ClientMain = this;

            #region 새 버전인지 여부 체크(업그레이드 완료후 실행인지 체크)
            PROJECTDEFINE.MessageTest("새 버전인지 여부 체크(업그레이드 완료후 실행인지 체크)");
            // An empty string skips the whole upgrade block, so start-up then goes straight on.
            PROJECTDEFINE.ClickOnceVersion = iasm.Module.GetClickOnceVersion();
            if (PROJECTDEFINE.ClickOnceVersion != "")
            {
                Boolean NextRun = true;//정상적인 경우 계속 진행

                // The stored registry value is read with an empty default. For example, stored "A"
                // and current "B" differ, so the upgrade path runs. Equal values skip it and leave
                // NextRun true.
                String ko = GetRegisty("ClickOnceVersion", ""); //이전 버전
                if (ko != PROJECTDEFINE.ClickOnceVersion) // 현재 버전과 이전버전이 다름.: 즉, 새 버전으로 설치되었움.
                {
                    PROJECTDEFINE.isNewVersion = true;

                    // The old and new version strings are passed to the upgrade handler. Its
                    // Boolean result decides whether start-up goes on.
                    NextRun = CLIENT_ProgramUpgraded(ko, PROJECTDEFINE.ClickOnceVersion); // 처리
                    // The stored value is overwritten with an empty string even when NextRun is
                    // false.
                    SetRegisty("ClickOnceVersion", ""); //값을 지움.

                }

                // Stopping here happens before InitializeComponent, before APP.main is set and
                // before FFLAG is created. Nothing after this point has run.
                if (NextRun == false)
                {
                    CreateSuccess = false;
                    return;
                }
            }
            #endregion 새 버전인지 여부 체크(업그레이드 완료후 실행인지 체크)

            // Set only after the version check passes. On the early-return path above, APP.main is
            // not linked to this window.
            APP.main = this; //클래스에 연동

           
            PROJECTDEFINE.MessageTest("폼 상태 관리기");
            // FormFlags receives this window while its XAML elements do not exist yet.
            FFLAG = new FormFlags(this);

            // Login is asked for only in the DEFAULT connect mode. Other modes go straight on to
            // building the UI.
            if (PROJECTDEFINE.ConnectMode == ClientConnectMode.DEFAULT)
            {
                // A return value of 0 sets CreateSuccess to false, closes the program and returns
                // before InitializeComponent. Anything on this path cannot use XAML-named
                // elements, because they have not been created yet.
                if (DoLogin() == 0) //로그인을 해야 함으로.
                {
                    CreateSuccess = false;
                    this.CloseProgram();
                    return;
                }
            }
            #endregion 프로그램 전역변수 설정

            #region 폼 초기화 작업
            //폼 초기화 작업
            PROJECTDEFINE.MessageTest("InitializeComponent");
            // XAML-named elements exist only from this point on. This is why the tray icon and
            // every later step come after it.
            InitializeComponent();

            if (PROJECTDEFINE.UseClientTray == true)
            {


                #region Tray 객체 만들기
                // This is called before notifyIcon1 is created, so it runs while the tray icon is
                // still null.
                Message("Making Tray Data..", BalloonIcon.Info, true);
                // The tray menu has two items, show and exit, with a separator between them. Their
                // headers come from global resources with Korean defaults.
                notifyIcon1ContextMenu = new ContextMenu();

                MenuItem mni0 = new MenuItem();
                mni0.Name = "Task_ShowProgram";
                // The statement ends with a double semicolon. The second one is just an empty
                // statement.
                mni0.Header = iasm.Module.GetAppGlobalResource("__GLO_0021", "프로그램 보이기"); ;
                mni0.Click += Task_ShowProgram_Click;
                mni0.Icon = IMGME.GetImageControl("btn_login.png", 16);
                notifyIcon1ContextMenu.Items.Add(mni0);


                notifyIcon1ContextMenu.Items.Add(new Separator());

                MenuItem mni1 = new MenuItem();
                mni1.Name = "Task_Exit";
                mni1.Header = iasm.Module.GetAppGlobalResource("__GLO_0022", "종료");
                mni1.Click += Task_Exit_Click;

                notifyIcon1ContextMenu.Items.Add(mni1);

                // One TrayMessageCommand instance serves both left click and double click. The
                // parameter "left" or "double" is what tells the two cases apart.
                var icvm = new TrayMessageCommand();
                // The tray icon uses whatever this.Icon holds after InitializeComponent, and its
                // tooltip is the application name.
                notifyIcon1 = new TaskbarIcon()
                {
                    Name = "notifyIcon1",
                    IconSource = this.Icon,
                    Visibility = System.Windows.Visibility.Visible,
                    ToolTipText = PROJECTDEFINE.AppName,
                    LeftClickCommand = icvm,
                    LeftClickCommandParameter = "left",
                    DoubleClickCommand = icvm,
                    DoubleClickCommandParameter = "double",
                    ContextMenu = notifyIcon1ContextMenu
                };
                #endregion Tray 객체 만들기
            }
            PROJECTDEFINE.MessageTest("HELP 다운로드 및 압축 해제");
            Message("Load Help Data..", BalloonIcon.Info, true);
            // Help files are synced before the client UI is initialised and before SaveHelp builds
            // the help data.
            PROJECTDEFINE.SyncHelpFile(); //헬프 파일의 최신화


            PROJECTDEFINE.MessageTest("CLIENT_InitializeComponent");
            CLIENT_InitializeComponent();

            PROJECTDEFINE.MessageTest("RefreshProgramConfig");
            // Program settings are refreshed after CLIENT_InitializeComponent, so the components
            // exist when the settings are applied.
            RefreshProgramConfig();

       
            // This runs only when a debugger is attached, so normal runs skip saving the
            // PROJECTDEFINE program info.
            if (System.Diagnostics.Debugger.IsAttached == true)
            {
                iasmSecurity.SaveProgramInfo(typeof(PROJECTDEFINE));  
            }


            PROJECTDEFINE.MessageTest("화면 환원");
            // Restores the saved window status for this application ID. The next line then forces
            // the window to Normal, whatever state the restore left.
            ixsaFen.Windows.AutoRestoreFormWindowStatus(LibrarySolution.PROJECTDEFINE.AppIDS, this);
            this.WindowState = WindowState.Normal;
            #endregion  폼 초기화 작업

            #region Default 도움말 만들기


            PROJECTDEFINE.MessageTest("Making Menu Data..");
            PROJECTDEFINE.MessageTest("Client UI Initalize..");

            Message("Making Menu Data..", BalloonIcon.Info, true);
            // Menus are built after the component and configuration steps, and help is saved last.
            CLIENT_MakeMenuData();
            PROJECTDEFINE.MessageTest("Making Help Data..");
            Message("Making Help Data..", BalloonIcon.Info, true);
            SaveHelp();


            // This message marks the end of construction. After this, CreateSuccess is still true
            // unless other code called from the constructor changed it.
            PROJECTDEFINE.MessageTest("Main Windows.. 시작");
            #endregion Default 도움말 만들기
        }

        #endregion Class Function

    }
}
