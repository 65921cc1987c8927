/*
 * Combinable keystroke flags; KEYDOWN is 0, meaning no other bit is set.
 */
using System;

namespace sydetro.Type
{
    [Flags]
    public enum KEYEVENTF
    {
        KEYDOWN = 0x0000,
        EXTENDEDKEY = 0x0001,
        KEYUP = 0x0002,
        UNICODE = 0x0004,
        SCANCODE = 0x0008
    }
}
