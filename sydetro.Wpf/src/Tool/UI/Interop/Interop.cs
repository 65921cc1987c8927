/*
 * Managed declarations for Win32 tray-icon and window-class interop: enums whose values match the
 * Shell_NotifyIcon constants, sequential structs laid out like POINT and WNDCLASS, and the
 * window-procedure delegate type.
 */
namespace sydetro.Wpf.Tool.UI.Interop
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// 풍선팝업 UI ICON
    /// </summary>
    public enum BalloonFlags
    {
        /// <summary>
        /// Values 0x00 to 0x04 choose the icon and are alternatives. 0x10 and above are separate
        /// bits combined with one of them.
        /// </summary>
        None       = 0x00,
        Info       = 0x01,
        Warning    = 0x02,
        Error      = 0x03,

        User       = 0x04,
        NoSound    = 0x10,
        LargeIcon  = 0x20,

        RespectQuietTime = 0x80
    }


    [Flags]
    public enum IconDataMembers
    {
        Message = 0x1,
        Icon    = 0x2,
        Tip     = 0x4,
        State   = 0x8,
        Info    = 0x10,
        Realtime = 0x40,
        UseLegacyToolTips = 0x80
   }

    public enum IconState
    {
        Visible = 0,
        Hidden = 1
    }

    /// <summary>
    /// Sequential layout keeps X then Y as two 32-bit ints, as native code expects.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Point
    {
        public int X;
        public int Y;
    }

    public enum MouseEvent
    {
        MouseMove,
        IconRightMouseDown,
        IconLeftMouseDown,
        IconRightMouseUp,
        IconLeftMouseUp,
        IconMiddleMouseDown,
        IconMiddleMouseUp,
        IconDoubleClick,

        BalloonToolTipClicked
    }

    public enum NotifyCommand
    {
        Add = 0x00,
        Modify = 0x01,
        Delete = 0x02,
        SetFocus = 0x03,
        SetVersion = 0x04
    }

    public enum NotifyIconVersion
    {
        /// <summary>
        /// Windows95
        /// </summary>
        Win95 = 0,
        /// <summary>
        /// Windows2000
        /// </summary>
        Win2000 = 3,
        /// <summary>
        /// Windows Vista
        /// </summary>
        Vista = 4
    }

    /// <summary>
    /// Fields are marshalled in declaration order, so they must stay in this order to match
    /// WNDCLASS. The strings are passed as UTF-16 pointers.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct WindowClass
    {
        public uint style;
        public WindowProcedureHandler lpfnWndProc;
        public int cbClsExtra;
        public int cbWndExtra;
        public IntPtr hInstance;
        public IntPtr hIcon;
        public IntPtr hCursor;
        public IntPtr hbrBackground;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string lpszMenuName;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string lpszClassName;
    }

    /// <summary>
    /// A delegate handed to native code must stay referenced while the window class uses it, or the
    /// garbage collector may free it.
    /// </summary>
    public delegate IntPtr WindowProcedureHandler(IntPtr hwnd, uint uMsg, IntPtr wparam, IntPtr lparam);
}
