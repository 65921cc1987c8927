using System;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32.SafeHandles;

namespace sydetro.Type
{
    /// <summary>
    /// Win32 API 선언 모음
    /// </summary>
    public static class API
    {
        /// <summary>
        /// This BitBlt raster operation copies source pixels straight to the destination.
        /// </summary>
        public const int SRCCOPY = 0x00CC0020;
        public const int CURSOR_SHOWING = 0x00000001;
        /// <summary>
        /// This is the hook id for SetWindowsHookEx that selects the low-level keyboard hook.
        /// </summary>
        public const int WH_KEYBOARD_LL = 13;

        /// <summary>
        /// These values are combined with OR for PlaySound. SND_ASYNC returns at once, and
        /// SND_FILENAME makes pszSound a file path.
        /// </summary>
        public enum PLAY_FLAGS
        {
            SND_SYNC = 0x0000,
            SND_ASYNC = 0x0001,
            SND_NOWAIT = 0x00002000,
            SND_FILENAME = 0x00020000
        }

        public enum ScrollBarCommands
        {
            SB_PAGEUP = 2,
            SB_PAGEDOWN = 3
        }

        /// <summary>
        /// With SHGFI_ICON, SHFILEINFO.hIcon receives an icon handle that the caller owns and must
        /// destroy.
        /// </summary>
        [Flags]
        public enum SHGetFileInfoConstants : uint
        {
            SHGFI_ICON = 0x100,
            SHGFI_DISPLAYNAME = 0x200,
            SHGFI_TYPENAME = 0x400
        }

        #region user32
        /// <summary>
        /// This returns 0 on WM_QUIT and -1 on error, so a message loop must test for a result
        /// above 0.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern sbyte GetMessage(out MSG lpMsg, IntPtr hWnd, uint wMsgFilterMin, uint wMsgFilterMax);
        [DllImport("user32.dll")]
        public static extern bool TranslateMessage(ref MSG lpMsg);
        [DllImport("user32.dll")]
        public static extern IntPtr DispatchMessage(ref MSG lpmsg);
        [DllImport("user32.dll")]
        public static extern IntPtr GetMessageExtraInfo();
        /// <summary>
        /// cbSize must be the marshalled size of one INPUT. A return of 0 means failure, readable
        /// through Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern uint SendInput(uint nInputs, INPUT[] pInputs, int cbSize);

        /// <summary>
        /// The IntPtr overloads keep pointer-sized wParam and lParam. The int overloads suit only
        /// values that fit in 32 bits.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool PostMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool PostMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        /// <summary>
        /// A hwndChildAfter of 0 starts the search at the first child.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr FindWindowEx(IntPtr hwndParent, int hwndChildAfter, string lpszClass, string lpszWindow);
        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("user32.dll")]
        public static extern bool BringWindowToTop(IntPtr hWnd);
        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
        [DllImport("user32.dll")]
        public static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);
        [DllImport("user32.dll")]
        public static extern bool IsIconic(IntPtr hWnd);
        [DllImport("user32.dll")]
        public static extern bool MoveWindow(IntPtr hWnd, int X, int Y, int nWidth, int nHeight, bool bRepaint);
        [DllImport("user32.dll")]
        public static extern bool SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);
        [DllImport("user32.dll")]
        public static extern bool GetWindowRect(IntPtr hWnd, ref APIRECT rect);
        [DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        [DllImport("user32.dll")]
        public static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
        [DllImport("user32.dll")]
        public static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);
        [DllImport("user32.dll")]
        public static extern IntPtr SetFocus(IntPtr hWnd);

        /// <summary>
        /// Each DC from GetDC or GetWindowDC must be released with ReleaseDC for the same window.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr GetDC(IntPtr hWnd);
        [DllImport("user32.dll")]
        public static extern IntPtr GetWindowDC(IntPtr hWnd);
        [DllImport("user32.dll")]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
        [DllImport("user32.dll")]
        public static extern bool GetCursorInfo(out CURSORINFO pci);
        [DllImport("user32.dll")]
        public static extern bool GetIconInfo(IntPtr hIcon, out ICONINFO piconinfo);

        /// <summary>
        /// The callback delegate must stay referenced until UnhookWindowsHookEx, or the garbage
        /// collector may free it while the hook is still installed.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr SetWindowsHookEx(int idHook, keyboardHookProc callback, IntPtr hInstance, uint threadId);
        [DllImport("user32.dll")]
        public static extern bool UnhookWindowsHookEx(IntPtr hInstance);
        [DllImport("user32.dll")]
        public static extern int CallNextHookEx(IntPtr idHook, int nCode, int wParam, ref keyboardHookStruct lParam);
        #endregion

        #region gdi32
        [DllImport("gdi32.dll")]
        public static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);
        /// <summary>
        /// Memory DCs and bitmaps are freed with DeleteDC and DeleteObject. Restore the object
        /// returned by SelectObject before deleting.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hDC);
        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleBitmap(IntPtr hDC, int nWidth, int nHeight);
        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hDC, IntPtr hObject);
        [DllImport("gdi32.dll")]
        public static extern bool DeleteDC(IntPtr hDC);
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);
        /// <summary>
        /// This returns a COLORREF laid out as 0x00BBGGRR.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern int GetPixel(IntPtr hdc, int nXPos, int nYPos);
        [DllImport("gdi32.dll", CharSet = CharSet.Auto)]
        public static extern int AddFontResource(string lpszFilename);
        [DllImport("gdi32.dll", CharSet = CharSet.Auto)]
        public static extern int AddFontResourceEx(string lpszFilename, uint fl, IntPtr pdv);
        #endregion

        #region kernel32
        /// <summary>
        /// The Unicode charset binds the W functions. The returned SafeFindHandle closes itself
        /// through FindClose.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern SafeFindHandle FindFirstFile(string lpFileName, out WIN32_FIND_DATA lpFindFileData);
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool FindNextFile(SafeFindHandle hFindFile, out WIN32_FIND_DATA lpFindFileData);
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool FindClose(IntPtr hFindFile);
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr LoadLibrary(string lpFileName);
        [DllImport("kernel32.dll")]
        public static extern IntPtr GetCurrentProcess();
        [DllImport("kernel32.dll")]
        public static extern bool SetProcessWorkingSetSize(IntPtr process, int minimumWorkingSetSize, int maximumWorkingSetSize);
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        public static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        #endregion

        #region shell / etc
        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbSizeFileInfo, uint uFlags);
        /// <summary>
        /// A result above 32 means success.
        /// </summary>
        [DllImport("shell32.dll", CharSet = CharSet.Ansi)]
        public static extern int FindExecutableA(string lpFile, string lpDirectory, StringBuilder lpResult);
        /// <summary>
        /// This uses natural ordering, so "file2" sorts before "file10".
        /// </summary>
        [DllImport("shlwapi.dll", CharSet = CharSet.Unicode)]
        public static extern int StrCmpLogicalW(string psz1, string psz2);
        [DllImport("winmm.dll", CharSet = CharSet.Auto)]
        public static extern bool PlaySound(string pszSound, int hmod, int fdwSound);
        [DllImport("winmm.dll", CharSet = CharSet.Auto)]
        public static extern int mciSendString(string command, StringBuilder buffer, int bufferSize, IntPtr hwndCallback);
        [DllImport("mpr.dll", CharSet = CharSet.Auto)]
        public static extern int WNetUseConnection(IntPtr hwndOwner, ref NETRESOURCE lpNetResource, string lpPassword, string lpUserID, uint dwFlags, StringBuilder lpAccessName, ref int lpBufferSize, out uint lpResult);
        [DllImport("mpr.dll", CharSet = CharSet.Auto)]
        public static extern int WNetCancelConnection2(string lpName, int dwFlags, bool fForce);
        [DllImport("wininet.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool InternetGetCookieEx(string pchURL, string pchCookieName, StringBuilder pchCookieData, ref int pcchCookieData, int dwFlags, IntPtr lpReserved);
        #endregion

        #region SMS (문자 발송 모듈)
        [DllImport("SMSDLL.dll")]
        public static extern void SMSOpen();
        [DllImport("SMSDLL.dll")]
        public static extern int SMSBind(string biz_id, string password);
        [DllImport("SMSDLL.dll")]
        public static extern int SMSSendText(string receive_number, string send_number, string send_name, string reserved1, string reserved2, string unique_num, string contents);
        [DllImport("SMSDLL.dll")]
        public static extern void SMSClose();
        #endregion
    }

    /// <summary>
    /// FindFirstFile 핸들 (using 블록에서 FindClose)
    /// </summary>
    public sealed class SafeFindHandle : SafeHandleZeroOrMinusOneIsInvalid
    {
        /// <summary>
        /// The marshaller creates instances through this constructor. Passing true means the handle
        /// is owned and ReleaseHandle runs on dispose.
        /// </summary>
        private SafeFindHandle() : base(true) { }

        protected override bool ReleaseHandle()
        {
            // This is called only for handles other than 0 and -1.
            return API.FindClose(handle);
        }
    }

    /// <summary>
    /// The field order matches the Win32 RECT. Right and bottom are exclusive, so width is right -
    /// left.
    /// </summary>
    public struct APIRECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct SHFILEINFO
    {
        public IntPtr hIcon;
        public int iIcon;
        public uint dwAttributes;
        /// <summary>
        /// The fixed buffer sizes must match the native struct, or the fields after them are read
        /// at the wrong offsets.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szDisplayName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string szTypeName;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NETRESOURCE
    {
        public int dwScope;
        public int dwType;
        public int dwDisplayType;
        public int dwUsage;
        public string lpLocalName;
        public string lpRemoteName;
        public string lpComment;
        public string lpProvider;
    }

    [Flags]
    public enum SetWindowPosFlags : uint
    {
        SWP_NOSIZE = 0x0001,
        SWP_NOMOVE = 0x0002,
        SWP_NOZORDER = 0x0004
    }

    public enum SysCommands
    {
        /// <summary>
        /// This is sent with WM_SYSCOMMAND.
        /// </summary>
        SC_MAXIMIZE = 0xF030
    }

    /// <summary>
    /// Win32 FILETIME (WIN32_FIND_DATA 의 시간), DateTime 으로 명시적 변환
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct FILETIME
    {
        public uint dwLowDateTime;
        public uint dwHighDateTime;

        public static explicit operator DateTime(FILETIME ft)
        {
            // Both halves are uint, so the widening does not sign-extend. High 1 and low 0 give
            // 2^32 ticks of 100 ns, about 429.5 s. FromFileTime returns local time.
            return DateTime.FromFileTime(((long)ft.dwHighDateTime << 32) | ft.dwLowDateTime);
        }
    }
}
