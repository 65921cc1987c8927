using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using sydetro.Wpf.Tool.UI.Interop;

namespace sydetro.Wpf.Tool.UI
{
    /// <summary>
    /// 트레이 아이콘 (Shell_NotifyIcon). A hidden message-only window receives the icon's mouse
    /// messages: left click and double click run their commands, right click opens ContextMenu.
    /// </summary>
    public class TaskbarIcon : FrameworkElement, IDisposable
    {
        private const int CallbackMessage = 0x8000 + 1; // WM_APP + 1
        private const int WM_LBUTTONUP = 0x0202;
        private const int WM_LBUTTONDBLCLK = 0x0203;
        private const int WM_RBUTTONUP = 0x0205;

        /// <summary>
        /// NOTIFYICONDATAW up to dwInfoFlags (the Windows 2000 layout).
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct NotifyIconData
        {
            public uint cbSize;
            public IntPtr WindowHandle;
            public uint TaskbarIconId;
            public IconDataMembers ValidMembers;
            public int CallbackMessageId;
            public IntPtr IconHandle;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string ToolTipText;
            public IconState IconState;
            public IconState StateMask;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string BalloonText;
            public uint VersionOrTimeout;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string BalloonTitle;
            public BalloonFlags BalloonFlags;
        }

        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        private static extern bool Shell_NotifyIcon(NotifyCommand cmd, [In] ref NotifyIconData data);

        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        private HwndSource messageSink;
        private NotifyIconData iconData;
        private bool iconCreated;
        private ImageSource iconSource;
        private string toolTipText;

        public ICommand LeftClickCommand { get; set; }
        public object LeftClickCommandParameter { get; set; }
        public ICommand DoubleClickCommand { get; set; }
        public object DoubleClickCommandParameter { get; set; }

        public TaskbarIcon()
        {
            // HWND_MESSAGE (-3) as parent makes a message-only window.
            messageSink = new HwndSource(new HwndSourceParameters("TaskbarIcon") { Width = 0, Height = 0, WindowStyle = 0, ParentWindow = new IntPtr(-3) });
            messageSink.AddHook(WndProc);
            iconData = new NotifyIconData
            {
                cbSize = (uint)Marshal.SizeOf(typeof(NotifyIconData)),
                WindowHandle = messageSink.Handle,
                CallbackMessageId = CallbackMessage,
                ToolTipText = string.Empty,
                BalloonText = string.Empty,
                BalloonTitle = string.Empty
            };
        }

        public ImageSource IconSource
        {
            get { return iconSource; }
            set
            {
                iconSource = value;
                // SetIcon runs before UpdateIcon, so the following Add or Modify passes the new
                // handle.
                SetIcon(value);
                UpdateIcon();
            }
        }

        public string ToolTipText
        {
            get { return toolTipText; }
            set
            {
                toolTipText = value;
                iconData.ToolTipText = value ?? string.Empty;
                UpdateIcon();
            }
        }

        /// <summary>
        /// 풍선팝업 표시
        /// </summary>
        public void ShowBalloonTip(string title, string message, BalloonIcon symbol)
        {
            // A balloon needs the icon to be in the tray. While the icon is hidden, or after a
            // failed Add, this call does nothing.
            if (!iconCreated) return;
            iconData.BalloonTitle = title ?? string.Empty;
            iconData.BalloonText = message ?? string.Empty;
            iconData.BalloonFlags = (BalloonFlags)symbol;
            // Only the balloon fields are marked valid, so this Modify leaves the icon, tip and
            // callback as they are. The next UpdateIcon resets the flags to Message, Icon and Tip,
            // so the balloon is not sent again.
            iconData.ValidMembers = IconDataMembers.Info;
            Shell_NotifyIcon(NotifyCommand.Modify, ref iconData);
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property == VisibilityProperty) UpdateIcon();
        }

        private void SetIcon(ImageSource source)
        {
            // The previous HICON is freed before it is replaced. Every handle stored here was made
            // by this class.
            if (iconData.IconHandle != IntPtr.Zero) DestroyIcon(iconData.IconHandle);
            iconData.IconHandle = IntPtr.Zero;
            BitmapSource bitmap = source as BitmapSource;
            // Any other ImageSource, or null, leaves IconHandle zero, and the icon is then shown
            // without an image.
            if (bitmap == null) return;
            PngBitmapEncoder encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(bitmap));
            using (MemoryStream ms = new MemoryStream())
            {
                encoder.Save(ms);
                using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(ms))
                {
                    // The HICON stays valid after bmp is disposed. It is freed by the next SetIcon
                    // or by Dispose.
                    iconData.IconHandle = bmp.GetHicon();
                }
            }
        }

        private void UpdateIcon()
        {
            // After Dispose the setters only store their values.
            if (messageSink == null) return;
            if (Visibility != Visibility.Visible)
            {
                // Clearing the flag makes the next visible update Add the icon again.
                if (iconCreated) Shell_NotifyIcon(NotifyCommand.Delete, ref iconData);
                iconCreated = false;
                return;
            }
            iconData.ValidMembers = IconDataMembers.Message | IconDataMembers.Icon | IconDataMembers.Tip;
            if (iconCreated) Shell_NotifyIcon(NotifyCommand.Modify, ref iconData);
            else iconCreated = Shell_NotifyIcon(NotifyCommand.Add, ref iconData);
        }

        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // Other messages return with handled left false, so the window's default handling
            // still runs.
            if (msg != CallbackMessage) return IntPtr.Zero;
            // The low word of lParam carries the mouse message for this icon. ToInt64 keeps the
            // conversion from throwing when the pointer value does not fit in 32 bits.
            switch ((int)lParam.ToInt64() & 0xFFFF)
            {
                case WM_LBUTTONUP:
                    Execute(LeftClickCommand, LeftClickCommandParameter);
                    break;
                case WM_LBUTTONDBLCLK:
                    Execute(DoubleClickCommand, DoubleClickCommandParameter);
                    break;
                case WM_RBUTTONUP:
                    if (ContextMenu != null)
                    {
                        ContextMenu.Placement = PlacementMode.MousePoint;
                        ContextMenu.IsOpen = true;
                        // The menu's window must be foreground, or it does not close on a click elsewhere.
                        HwndSource menuSource = PresentationSource.FromVisual(ContextMenu) as HwndSource;
                        if (menuSource != null) SetForegroundWindow(menuSource.Handle);
                    }
                    break;
            }
            handled = true;
            return IntPtr.Zero;
        }

        private static void Execute(ICommand command, object parameter)
        {
            if (command != null && command.CanExecute(parameter)) command.Execute(parameter);
        }

        public void Dispose()
        {
            if (messageSink == null) return;
            // The icon is deleted while the window handle is still valid, and the window is
            // destroyed last. A second call stops at the null check.
            if (iconCreated) Shell_NotifyIcon(NotifyCommand.Delete, ref iconData);
            iconCreated = false;
            if (iconData.IconHandle != IntPtr.Zero) DestroyIcon(iconData.IconHandle);
            iconData.IconHandle = IntPtr.Zero;
            messageSink.Dispose();
            messageSink = null;
        }
    }
}
