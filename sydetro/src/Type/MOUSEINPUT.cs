using System;

namespace sydetro.Type
{
    /// <summary>
    /// The MOUSEINPUT structure contains information about a simulated mouse event. 
    /// </summary>
    public struct MOUSEINPUT
    {
        /// <summary> 
        /// The absolute position of the mouse,
        /// or the amount of motion since the last mouse event was generated, depending on the value of the dwFlags member. 
        /// Absolute data is specified as the x coordinate of the mouse; 
        /// relative data is specified as the number of pixels moved.
        /// </summary>
        public int dx;

        /// <summary>
        /// The absolute position of the mouse,
        /// or the amount of motion since the last mouse event was generated, depending on the value of the dwFlags member. 
        /// Absolute data is specified as the y coordinate of the mouse; 
        /// relative data is specified as the number of pixels moved. 
        /// </summary>
        public int dy;

        /// <summary>
        /// If dwFlags contains MOUSEEVENTF_WHEEL, 
        /// then mouseData specifies the amount of wheel movement. 
        /// A positive value indicates that the wheel was rotated forward, 
        /// away from the user; a negative value indicates that the wheel was rotated backward, toward the user. 
        /// One wheel click is defined as WHEEL_DELTA, which is 120. 
        /// 
        /// If dwFlags contains MOUSEEVENTF_XDOWN or MOUSEEVENTF_XUP, 
        /// then mouseData specifies which X buttons were pressed or released.
        /// This value may be any combination of the following flags.
        /// XBUTTON1
        /// XBUTTON2
        /// If dwFlags contains MOUSEEVENTF_HWHEEL, 
        /// then dwData specifies the amount of wheel movement. 
        /// A positive value indicates that the wheel was rotated to the right; 
        /// a negative value indicates that the wheel was rotated to the left. One wheel click is defined as WHEEL_DELTA, which is 120.
        /// If dwFlags does not contain MOUSEEVENTF_WHEEL, MOUSEEVENTF_XDOWN, MOUSEEVENTF_XUP, or MOUSEEVENTF_HWHEEL, dwData should be zero.
        /// </summary>
        public uint mouseData;

        /// <summary>
        /// A set of bit flags that specify various aspects of mouse motion and button clicks. 
        /// The bits in this member can be any reasonable combination of values.
        /// </summary>
        public uint dwFlags;

        /// <summary>
        /// The time stamp for the event, in milliseconds. 
        /// If this parameter is 0, the system will provide its own time stamp. 
        /// </summary>
        public uint time;

        /// <summary>
        /// An additional value associated with the keystroke. 
        /// Use the GetMessageExtraInfo function to obtain this information.
        /// </summary>
        public IntPtr dwExtraInfo;
    }
}
