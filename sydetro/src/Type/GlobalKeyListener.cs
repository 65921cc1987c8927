using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Collections.Generic;


namespace sydetro.Type {
    /// <summary>
    /// Singleton that installs a low-level keyboard hook when created. Only keys in HookedKeys
    /// raise KeyDown or KeyUp, and only those can be blocked.
    /// </summary>
    public class GlobalKeyListener
    {
        #region Singleton
        private static GlobalKeyListener _instance;
        static GlobalKeyListener()
        {
            // The callback must be assigned before the instance is created, because the
            // constructor hooks with it; the other order would pass a null delegate.
            SAFE_delegate_callback = hookProc;
            _instance = new GlobalKeyListener();
        }
        public static GlobalKeyListener Instance { get { return _instance; } }
        #endregion
    

        #region Members
        //Keys to listen
        public List<Keys> HookedKeys = new List<Keys>();
        //Hook ID
        private IntPtr hhook = IntPtr.Zero;
        //All key codes
        //http://msdn.microsoft.com/en-us/library/windows/desktop/ms644984(v=vs.85).aspx
        const int WH_KEYBOARD_LL = 13;
        const int WM_KEYDOWN = 0x0100;
        const int WM_KEYUP = 0x0101;
        const int WM_SYSKEYDOWN = 0x0104;
        const int WM_SYSKEYUP = 0x0105;
        #endregion

        //QUICKFIX: assign to this member to avoid GC
        public static keyboardHookProc SAFE_delegate_callback;

        #region APIs
        [DllImport("user32.dll")]
        private static extern IntPtr SetWindowsHookEx(int idHook, keyboardHookProc callback, IntPtr hInstance, uint threadId);
        [DllImport("user32.dll")]
        private static extern bool UnhookWindowsHookEx(IntPtr hInstance);
        [DllImport("user32.dll")]
        private static extern int CallNextHookEx(IntPtr idHook, int nCode, int wParam, ref keyboardHookStruct lParam);
        [DllImport("kernel32.dll")]
        private static extern IntPtr LoadLibrary(string lpFileName);
        #endregion

        /// <summary>
        /// The listener that will trigger events
        /// </summary>
        public GlobalKeyListener()
        {
            hook();
        }

        /// <summary>
        /// Destructor. Unhook current hook
        /// </summary>
        ~GlobalKeyListener()
        {
            Console.WriteLine("GlobalKeyListener collected");
            unhook();
        }

        /// <summary>
        /// Starts the hook
        /// </summary>
        public void hook()
        {
            IntPtr hInstance = LoadLibrary("User32");
            // Thread id 0 installs the hook for every thread on the desktop, not just this one.
            hhook = SetWindowsHookEx(WH_KEYBOARD_LL, SAFE_delegate_callback, hInstance, 0);
        }

        /// <summary>
        /// Stops the hook
        /// </summary>
        public void unhook()
        {
            // Removes only the handle stored by the latest hook() call.
            UnhookWindowsHookEx(hhook);
        }
        
        /// <summary>
        /// Hooked key press event
        /// </summary>
        public event KeyEventHandler KeyDown;
        /// <summary>
        /// Hooked key release event
        /// </summary>
        public event KeyEventHandler KeyUp;
       
        #region Definitions
        /// <summary>
        /// Processes all keystrokes
        /// </summary>
        /// <param name="code">If lower than 0, then CallNextHookEx must be called</param>
        /// <param name="wParam">Event type</param>
        /// <param name="lParam">Gives information about the key being presses</param>
        /// <returns>1 if the keystroke needs to be blocked (i.e. for hot key)</returns>
        public static int hookProc(int code, int wParam, ref keyboardHookStruct lParam)
        {
            Console.WriteLine(code);
            // According to MSDN: if code < 0, must pass it to CallNextHookEx
            if (code >= 0)
            {
                // Keys values are virtual-key codes, so vkCode casts straight to Keys.
                Keys key = (Keys)lParam.vkCode;
                //Check if there is a hook and if it is a hooked key      
                if (Instance.HookedKeys != null && Instance.HookedKeys.Contains(key))
                {
                    KeyEventArgs kea = new KeyEventArgs(key);
                    // System variants are included so keys pressed together with Alt still raise
                    // the events.
                    if ((wParam == WM_KEYDOWN || wParam == WM_SYSKEYDOWN) && (Instance.KeyDown != null))
                    {
                        Instance.KeyDown(Instance, kea);
                    }
                    else if ((wParam == WM_KEYUP || wParam == WM_SYSKEYUP) && (Instance.KeyUp != null))
                    {
                        Instance.KeyUp(Instance, kea);
                    }
                    //returning 1 (or any value != 0) will cause Windows to not process this key stroke.
                    if (kea.Handled) return 1;
                }
            }
            // Passes the stroke to later hooks and applications, which is required whenever code
            // is negative.
            return CallNextHookEx(Instance.hhook, code, wParam, ref lParam);
        }
        #endregion
    }
}
