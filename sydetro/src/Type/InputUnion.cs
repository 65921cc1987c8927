using System;
using System.Runtime.InteropServices;

namespace sydetro.Type
{
    /// <summary>
    /// INPUT.u : Win32 INPUT 구조체의 union (mi, ki, hi 가 같은 위치를 공유)
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct InputUnion
    {
        [FieldOffset(0)]
        public MOUSEINPUT mi;
        [FieldOffset(0)]
        public KEYBDINPUT ki;
        [FieldOffset(0)]
        public HARDWAREINPUT hi;
    }

    /// <summary>
    /// MSG.pt : Win32 POINT (화면 좌표)
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct PointAPI
    {
        public int x;
        public int y;
    }
}
