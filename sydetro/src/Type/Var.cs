/*
 * Holds process-wide settings as mutable static members: separator tokens, fixed paths, colour
 * palettes, rendering defaults and limits. Its methods supply a cryptographic random-number
 * helper, an online check cached in isOnlineResult and isOnlineChecked, and URL builders that
 * append numbered query parameters. It also offers a save-and-restore pair for Graphics rendering
 * settings that shares the six static rendering fields. The static constructor runs once before
 * the first use of any member.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Security.Cryptography;

namespace sydetro.Type
{
    //变量

    public static class Var
    {
        // Online Check
        public static string OnlineCheckSite = "http://www.google.co.kr/";
        /// <summary>
        /// Holds the outcome of the last connectivity check, written by both the isOnline getter
        /// and the CheckOnline task. isOnlineChecked becomes true only after a check has completed.
        /// </summary>
        private static bool isOnlineResult = false;
        public static bool isOnlineChecked = false;

        public static int COMMTIMEOUT = 30;

        // Init Time
        public static DateTime NoDate = DateTime.MinValue;

        public static string Company = @"ixnotec";
        /// <summary>
        /// These tokens are static fields rather than constants, so code can reassign them at run
        /// time. Any text built or split with them after such a change uses the new value.
        /// </summary>
        public static string spFileField = "\t\t",
            spFieldM = "#|",
            spFieldSimple = "|",
            spField = "||",
            spFieldEnc = "-|#|-",
            spFieldIn = "|@|",
            spFielddd = "#*@",
            spRecord = "\r\n",
            spRecord2 = "|#|\n",
            spRecordIn = "|r#r|",
            spRecordEnc = "|x@",
            NEWDATA = "[NEWDATA]",
            spRecordFile = "\t@|rnl#ine|@\t",
            spShortRecord = "\n",
            spDot = ".",
            spComa = ",",
            spgobangE = "@",
            spsame = "=",
            spSpace = " | ",
            AppWebProduct = "http://product.vendorsite.example/",
            AppWebProgram = @"http://app.vendorsite.example/",
            SecSite = "http://127.0.0.1:8055/",
            spLog1 = "\t@|@\t",
            spLog2 = "\t@,@\t",
            spLogLineEncRn = "\r\n",
            spLogLineDecRn = "@|rn|@",
            spLogLineEncn = "\n",
            spLogLineDecn = "@|n|@",
            spLogTextStart = "@|STX|@",
            WebDot = "_",
            StringLine = "-------------------------",
            infoData = System.Text.Encoding.UTF8.GetString(new Byte[] { 0x2, 0x3 }),
            infoDataEN = "@#E$\n",
            infoRecord = "[I#n@f#o]\r\n";

        public const string FenbemexWebProgram = "http://www.vendorsite.example/";

        /// <summary>
        /// ValidHpFirst is the list of three-digit prefixes that isValidHpFirst compares against,
        /// by exact string equality.
        /// </summary>
        public static string[] ExternIPAddress    = new string[] { "http://myexternalip.com/raw", "http://www.vendorsite.example/service/product/ip.aspx" },
            ValidHpFirst = new string[] { "010", "011", "012", "015", "016", "017", "018", "019" };

        public static Random RND = new Random();
        public static Random RND2 = new Random(DateTime.Now.Second);
        /// <summary>
        /// A single shared generator used by RndNext(minValue, maxValue). The parameterless RndNext
        /// creates its own instead.
        /// </summary>
        private static System.Security.Cryptography.RNGCryptoServiceProvider _rng = new RNGCryptoServiceProvider();

        public static bool SHOWDEVERROR = true;

        //-----------------------------------------------------------
        public static string LOADFILE = "loading.bin",
            RUNFILE = "run.bin",
            RUNTIMEFILE = "run.time";

        public static int RUNPOOLCHKSEC = 5000,
            PGM_LOADTIME = 120, // sec
            PGM_RUNCHECKTIME = 120;

        // Files
        public static string PathInfos = "C:\\FenbeMex\\DevData\\Info\\",
            PathProducts = "C:\\FenbeMex\\DevData\\Products\\";

        public const string PathFenbemexWeb = "C:\\FenbeMex\\Web\\";
        public const string PathFenbemexComponent = "C:\\FenbeMex\\Component\\";

        public static string SystemQueryStart = "@@";

        public static int MAX_BOARD_EXPORT = 10000;

        /// <summary>
        /// A semicolon-separated list read by isHighlevelDebugger. Blank pieces, such as the one
        /// after the trailing semicolon, are skipped there.
        /// </summary>
        public static string HighlevelDebugger = "1234567890123;";

        public static string[] ServiceList = new string[] { "board" };

        public static string[] QueryEnc = new string[] { "?", "+", "&" };

        /// <summary>
        /// QueryDec has one entry for each entry of QueryEnc, three each, at matching positions.
        /// </summary>
        public static string[] QueryDec = new string[] { "$@QU$", "$@PL$", "$@AND$" };

        public static Color AllowDBNullColor = Color.Black,
            MustInputColor = Color.SteelBlue,
            MustInputTitleColor = Color.White,
            EnterColor = Color.FromArgb(254, 255, 218),
            EnterColorHC = Color.Black;

        //-----

        public static int ByteDataDebugMax = 1000;

        public static string ByteLongText = "Too Long Bytes";

        /// <summary>
        /// These six rendering fields are the single slot that RenderTempData fills from a Graphics
        /// and RenderTempResetData writes back. The initial values apply if a reset runs before any
        /// save.
        /// </summary>
        public static CompositingMode CompositingMode = CompositingMode.SourceOver;

        public static CompositingQuality CompositingQuality = CompositingQuality.HighQuality;

        public static InterpolationMode InterpolationMode = InterpolationMode.High;

        public static PixelOffsetMode PixelOffsetMode = PixelOffsetMode.HighQuality;

        public static System.Drawing.Drawing2D.SmoothingMode SmoothingMode = SmoothingMode.AntiAlias;

        public static TextRenderingHint TextRenderingHint = TextRenderingHint.AntiAliasGridFit;

        public static int WaitOneProTime = 10;

        public static bool DiagnosticsWrite = false;

        public static int SeoMaxPage = 20;

        public static int DataManageMaxLength = 2000;

        public static string CacheImageExtension = ".jpg",
            CacheDefaultFile = "__cachethumbdefault" + CacheImageExtension,
            CacheDefaultFileA = "__cachethumbsubs" + CacheImageExtension,
            CacheMiddle = "_md_",
            MillisecondsFormat = "0.000000";

        public static int IMAGEQUAL = 95;

        /// <summary>
        /// The first string lists all 19 Hangul initial consonants. The second lists the 14 that
        /// remain after dropping the five doubled ones.
        /// </summary>
        public static readonly string Hangle_ChoSung_ALL = "ㄱㄲㄴㄷㄸㄹㅁㅂㅃㅅㅆㅇㅈㅉㅊㅋㅌㅍㅎ", // 초성/자음 19
            Hangle_ChoSung = "ㄱㄴㄷㄹㅁㅂㅅㅇㅈㅊㅋㅌㅍㅎ"; // 14

        /// <summary>
        /// Both stay null until some code assigns them, so readers must allow for null.
        /// </summary>
        public static string[] MultiLangNation = null;

        public static List<FontFamily> ALLFONTS = null;

        //-----------------------------------------------------------
        public static List<KnownColor> KColoritems = new List<KnownColor>()
        {
    KnownColor.Blue,
    KnownColor.Green , KnownColor.Red , KnownColor.Purple , KnownColor.Violet , KnownColor.Gray , KnownColor.Orange , KnownColor.YellowGreen , KnownColor.ForestGreen , KnownColor.Teal , KnownColor.DeepSkyBlue , KnownColor.Violet , KnownColor.Pink,
    KnownColor.Blue,
    KnownColor.Green , KnownColor.Red , KnownColor.Purple , KnownColor.Violet , KnownColor.Gray , KnownColor.Orange , KnownColor.YellowGreen , KnownColor.ForestGreen , KnownColor.Teal , KnownColor.DeepSkyBlue , KnownColor.Violet , KnownColor.Pink,
    KnownColor.Blue,
    KnownColor.Green , KnownColor.Red , KnownColor.Purple , KnownColor.Violet , KnownColor.Gray , KnownColor.Orange , KnownColor.YellowGreen , KnownColor.ForestGreen , KnownColor.Teal , KnownColor.DeepSkyBlue , KnownColor.Violet , KnownColor.Pink,
    KnownColor.Blue,
    KnownColor.Green , KnownColor.Red , KnownColor.Purple , KnownColor.Violet , KnownColor.Gray , KnownColor.Orange , KnownColor.YellowGreen , KnownColor.ForestGreen , KnownColor.Teal , KnownColor.DeepSkyBlue , KnownColor.Violet , KnownColor.Pink,
    KnownColor.Blue,
    KnownColor.Green , KnownColor.Red , KnownColor.Purple , KnownColor.Violet , KnownColor.Gray , KnownColor.Orange , KnownColor.YellowGreen , KnownColor.ForestGreen , KnownColor.Teal , KnownColor.DeepSkyBlue , KnownColor.Violet , KnownColor.Pink
        };

        /// <summary>
        /// Both palettes, this one and KColoritems above it, write out the same 13-colour sequence
        /// five times, for 65 entries each. Index 13 gives Blue again and index 64 gives Pink.
        /// </summary>
        public static List<Color> Coloritems = new List<Color>()
        {
          Color.Blue,

    Color.Green ,
    Color.Red,
    Color.Purple,
    Color.Violet,
    Color.Gray,
    Color.Orange,
    Color.YellowGreen,
    Color.ForestGreen,
    Color.Teal,
    Color.DeepSkyBlue,

    Color.Violet,
    Color.Pink,
    Color.Blue,

    Color.Green ,
    Color.Red,
    Color.Purple,
    Color.Violet,
    Color.Gray,
    Color.Orange,
    Color.YellowGreen,
    Color.ForestGreen,
    Color.Teal,
    Color.DeepSkyBlue,

    Color.Violet,
    Color.Pink,
    Color.Blue,

    Color.Green ,
    Color.Red,
    Color.Purple,
    Color.Violet,
    Color.Gray,
    Color.Orange,
    Color.YellowGreen,
    Color.ForestGreen,
    Color.Teal,
    Color.DeepSkyBlue,

    Color.Violet,
    Color.Pink,
    Color.Blue,

    Color.Green ,
    Color.Red,
    Color.Purple,
    Color.Violet,
    Color.Gray,
    Color.Orange,
    Color.YellowGreen,
    Color.ForestGreen,
    Color.Teal,
    Color.DeepSkyBlue,

    Color.Violet,
    Color.Pink,
    Color.Blue,

    Color.Green ,
    Color.Red,
    Color.Purple,
    Color.Violet,
    Color.Gray,
    Color.Orange,
    Color.YellowGreen,
    Color.ForestGreen,
    Color.Teal,
    Color.DeepSkyBlue,

    Color.Violet,
    Color.Pink
        };

        public static string BlockScrFile = @"c:\blockscreen.txt";

        public static bool UseAppNotify = false;

        /// <summary>
        /// The Unix epoch with DateTimeKind Unspecified, usable as the base for second or
        /// millisecond offsets.
        /// </summary>
        public static DateTime unixDef = new DateTime(1970, 1, 1, 0, 0, 0, 0);

        public static string VersionInit = "1.0.0.0";

        public static bool isBDEditorAntiAlias = true;

        /// <summary>
        /// RenderOption uses this whenever it is called with RenderTypes.UsingVelraniaSetting,
        /// which is also its default argument.
        /// </summary>
        public static RenderTypes DefaultRender = RenderTypes.QualityDrawing;

        static Var()
        {
            // Logs how long the program took to reach this type, measured from iasm.INITTime.
            // Zero or negative values are not logged.
            double loadMilliseconds = DateTime.Now.Subtract(iasm.INITTime).TotalMilliseconds;
            if (loadMilliseconds > 0d)
                Debug.WriteLine("IASMLOAD : " + loadMilliseconds.FormatNumber());
        }

        /// <summary>
        /// Every read makes a fresh blocking call to CheckInternet and refreshes the cached pair
        /// that CheckOnline consults. Repeated reads therefore repeat the network check.
        /// </summary>
        public static bool isOnline
        {
            get
            {
                isOnlineResult = sydetro.Base.Functions.Net.CheckInternet(OnlineCheckSite);
                isOnlineChecked = true;
                return isOnlineResult;
            }
        }

        /// <summary>
        /// Reads through to NetWorkerBase.FENBEMEX on each access, so nothing is cached here.
        /// </summary>
        public static string WebAppPWD
        {
            get
            {
                return NetWorkerBase.FENBEMEX.WebAppPWD;
            }
        }

        public static bool isWharfPC
        {
            get
            {
                return NetWorkerBase.FENBEMEX.isWharfPC;
            }
        }

        /// <summary>
        /// Setting iasm.Terminated before Application.Exit means anything checking that flag
        /// already sees it while forms are being closed.
        /// </summary>
        public static void AppCloseSequence()
        {
            iasm.Terminated = true;
            System.Windows.Forms.Application.Exit();
        }

        //-----------------------------------------------------------
        public static int RndNext()
        {
            // Four random bytes are combined big-end first. Masking the top byte with 0x7F clears
            // the sign bit, so the result lies between 0 and int.MaxValue; for example, bytes FF
            // 00 00 01 give 0x7F000001.
            byte[] val = new byte[4];
            RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
            rng.GetBytes(val);

            return ((val[0] & 0x7F) << 24) | (val[1] << 16) | (val[2] << 8) | (val[3]);
        }

        /// <summary>
        /// Writes only while a debugger is attached; otherwise the call does nothing.
        /// </summary>
        public static void CheckException(string ex)
        {
            if (Debugger.IsAttached)
                Debug.WriteLine(ex);
        }

        public static void CheckException(Exception ex, bool isMeg = false)
        {
            if (Debugger.IsAttached)
                Debug.WriteLine(ex);

            // With isMeg set, a message box shows the message, stack trace and source. It blocks
            // the calling thread until it is closed, whether or not a debugger is attached.
            if (isMeg)
                System.Windows.Forms.MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace + "\r\n" + ex.Source);
        }

        /// <summary>
        /// The upper bound is exclusive, so maxValue 6 yields a value from 1 to 5.
        /// </summary>
        public static int RndNext(int maxValue)
        {
            return RndNext(1, maxValue);
        }

        /// <summary>
        /// Returns a value from minValue up to but not including maxValue. When minValue exceeds
        /// maxValue it is reset to maxValue - 1, so the result is always maxValue - 1. When the two
        /// are equal, minValue is returned without drawing.
        /// </summary>
        public static int RndNext(int minValue, int maxValue)
        {
            byte[] intBytes = new byte[4];
            if (minValue > maxValue)
                minValue = maxValue - 1;
            if (minValue == maxValue)
                return minValue;
            Int64 diff = maxValue - minValue;
            while(true)
            {
                _rng.GetBytes(intBytes);

                UInt32 rand = BitConverter.ToUInt32(intBytes, 0);

                // The 32-bit draw space has 2^32 values. Draws at or above 2^32 minus (2^32 mod
                // diff) are rejected so that every remainder is equally likely. With diff 3, 2^32
                // mod 3 is 1, so only 4294967295 is redrawn.
                Int64 max = (1 + (Int64)UInt32.MaxValue);
                Int64 remainder = max % diff;
                if (rand < max - remainder)
                {
                    return (Int32)(minValue + (rand % diff));
                }
            }
        }

        /// <summary>
        /// Runs only when useshadow is set, no debugger is attached, and the current domain is not
        /// already shadow-copying. It then creates a domain with shadow copying, the same base
        /// directory and config file, and unrestricted permissions, and runs the executable there
        /// with Args. ExecuteAssembly blocks until that run ends, then true is returned. Inside the
        /// new domain the same call sees ShadowCopyFiles set and returns false, so normal startup
        /// continues.
        /// </summary>
        public static Boolean ShowdowCopy(Boolean useshadow, String[] Args)
        {
            Boolean result = false;

            if (useshadow && !Debugger.IsAttached)
            {
                if (!AppDomain.CurrentDomain.ShadowCopyFiles)
                {
                    var adE = System.AppDomain.CurrentDomain.Evidence;
                    var ps = new System.Security.PermissionSet(System.Security.Permissions.PermissionState.Unrestricted);

                    var exePath = System.Windows.Forms.Application.ExecutablePath;

                    var AppName = System.IO.Path.GetFileNameWithoutExtension(exePath);
                    var adSetup = new System.AppDomainSetup
                    {
                        ShadowCopyFiles = "true",
                        ConfigurationFile = exePath + ".config",
                        ApplicationBase = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(exePath))
                    };
                    var domain = AppDomain.CreateDomain(AppName, AppDomain.CurrentDomain.Evidence, adSetup, ps);

                    // 여기에 디폴트 어셈블리 실행
                    // entry point assembly is Program.cs's assembly
                    domain.ExecuteAssembly(exePath, AppDomain.CurrentDomain.Evidence, Args);
                    result = true;
                    return result;
                }
            }

            return result;
        }

        /// <summary>
        /// Flags 1 to 3 each pick a fixed address. Any other value, including the default 0,
        /// returns the loopback address.
        /// </summary>
        public static String GetDefultIP(Int32 Flag = 0)
        {
            var result = "";
            switch (Flag)
            {
                default: result = "127.0.0.1"; break;
                case 1: result = "192.168.1.22"; break;
                case 2: result = "192.168.1.130"; break;
                case 3: result = "203.0.113.83"; break;
            }
            return result;
        }

        /// <summary>
        /// Call this before changing gr's settings and RenderTempResetData afterwards. Because
        /// there is only one static slot, a second save before the reset overwrites the first.
        /// </summary>
        public static void RenderTempData(Graphics gr)
        {
            if (gr == null) return;
            CompositingQuality = gr.CompositingQuality;
            CompositingMode = gr.CompositingMode;
            InterpolationMode = gr.InterpolationMode;
            PixelOffsetMode = gr.PixelOffsetMode;
            SmoothingMode = gr.SmoothingMode;
            TextRenderingHint = gr.TextRenderingHint;
        }

        public static void RenderTempResetData(Graphics gr)
        {
            if (gr == null) return;
            gr.CompositingQuality = CompositingQuality;
            gr.CompositingMode = CompositingMode;
            gr.InterpolationMode = InterpolationMode;
            gr.PixelOffsetMode = PixelOffsetMode;
            gr.SmoothingMode = SmoothingMode;
            gr.TextRenderingHint = TextRenderingHint;
        }

        /// <summary>
        /// FastDrawing leaves TextRenderingHint untouched, so whatever hint gr already had carries
        /// over in that mode.
        /// </summary>
        public static void RenderOption(Graphics gr, RenderTypes Type = RenderTypes.UsingVelraniaSetting)
        {
            if (gr == null) return;
            // UsingVelraniaSetting is swapped for DefaultRender. A RenderTypes value that no case
            // handles leaves gr unchanged.
            if (Type == RenderTypes.UsingVelraniaSetting) Type = DefaultRender;
            switch (Type)
            {
                case RenderTypes.FastDrawing:
                    gr.CompositingQuality = CompositingQuality.HighSpeed;
                    gr.CompositingMode = CompositingMode.SourceOver;
                    gr.InterpolationMode = InterpolationMode.High;
                    gr.PixelOffsetMode = PixelOffsetMode.HighSpeed;
                    gr.SmoothingMode = SmoothingMode.HighSpeed;
                    break;
                case RenderTypes.QualityDrawing:
                    gr.CompositingQuality = CompositingQuality.HighQuality;
                    gr.CompositingMode = CompositingMode.SourceOver;
                    gr.InterpolationMode = InterpolationMode.High;
                    gr.PixelOffsetMode = PixelOffsetMode.HighQuality;
                    gr.SmoothingMode = SmoothingMode.HighQuality;
                    gr.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                    break;
                case RenderTypes.QualityDrawing1:
                    gr.CompositingQuality = CompositingQuality.HighQuality;
                    gr.CompositingMode = CompositingMode.SourceOver;
                    gr.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    gr.PixelOffsetMode = PixelOffsetMode.HighQuality;
                    gr.SmoothingMode = SmoothingMode.HighQuality;
                    gr.TextRenderingHint = TextRenderingHint.AntiAlias;
                    break;
            }
        }

        /// <summary>
        /// Returns at once if a check has already completed. Otherwise it starts the check on a
        /// task via iasm.TaskEx and returns without waiting, with exceptions routed to
        /// AggregateExceptionHandle.MessageBox. Calls made before that task finishes find
        /// isOnlineChecked still false and start another task.
        /// </summary>
        public static void CheckOnline()
        {
            if (isOnlineChecked) return;
            var xx = iasm.TaskEx(() =>
            {
                isOnlineResult = sydetro.Base.Functions.Net.CheckInternet(OnlineCheckSite);
                isOnlineChecked = true;
            },
            AggregateExceptionHandle.MessageBox);
        }

        /// <summary>
        /// Builds SecSite, then a fixed folder, then PageName.aspx?, followed by one pair per
        /// element whose key is its index. For IDS {"a","b"} the text ends "?0=a&amp;1=b&amp;"
        /// before it goes through ToTrim. Values are URL-encoded but PageName is not.
        /// </summary>
        public static string SecSiteUrl(String PageName, String[] IDS)
        {
            var xx = new System.IO.StringWriter();
            xx.Write(SecSite);
            xx.Write("nfenbemex/");
            xx.Write(PageName + ".aspx?");
            for (int i = 0; i < IDS.Length; i++)
                xx.Write(i.ToString() + "=" + iasm.Net.UrlEncode(IDS[i]) + "&");

            return xx.ToTrim("");
        }

        /// <summary>
        /// Same layout as the other overload, but the root comes from svrRoot and the folder path
        /// differs. The caller's root must therefore end with a slash.
        /// </summary>
        public static string SecSiteUrl(String svrRoot, String PageName, String[] IDS)
        {
            var xx = new System.IO.StringWriter();
            xx.Write(svrRoot);
            xx.Write("Project/FenbemexIntra/NDev/");
            xx.Write(PageName + ".aspx?");
            for (int i = 0; i < IDS.Length; i++)
                xx.Write(i.ToString() + "=" + iasm.Net.UrlEncode(IDS[i]) + "&");

            return xx.ToTrim("");
        }

        /// <summary>
        /// Mode and ID are appended without encoding, so they must already be URL-safe. WebAppPWD
        /// is read anew on each call.
        /// </summary>
        public static string AppWebRemote(string Mode, string ID)
        {
            return AppWebProgram + "Include/RemoteXML.aspx?WebAppPWD=" + Var.WebAppPWD + "&Type=" + Mode + "&ID=" + ID + "&";
        }

        /// <summary>
        /// A case-sensitive exact match against ValidHpFirst; any string not in the list, including
        /// null, gives false.
        /// </summary>
        public static Boolean isValidHpFirst(String t)
        {
            Boolean result = false;
            for (var i = 0; i < ValidHpFirst.Length; i++)
            {
                if (ValidHpFirst[i] == t)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Normalises the user ID and each list entry with the same ToTrimLower call before
        /// comparing. Entries that come out empty are skipped, so a blank piece in
        /// HighlevelDebugger never matches.
        /// </summary>
        public static Boolean isHighlevelDebugger(String UserID)
        {
            var _result = false;
            var _admin = UserID.ToTrimLower();

            var ss = HighlevelDebugger.Split(";");


            for (var s = 0; s < ss.Length; s++)
            {
                var _t = ss[s].ToTrimLower();

                if (_t == "") { }
                else
                   if (_t == _admin)
                {
                    _result = true;
                    break;
                }
            }

            return _result;
        }
    }
}
