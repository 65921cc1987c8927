/*
 * Flags enum holding a single window message value, WM_FOCUS.
 */
using System;

namespace sydetro.Type
{
    //http://msdn.microsoft.com/en-us/library/dd145033(v=VS.85).aspx
    [Flags()]
    public enum MessageConst
    {
        WM_FOCUS = 0x464
    }
}
