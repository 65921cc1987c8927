/*
 * Sequential-layout message record with window handle, message id, two parameters, time and cursor
 * point, for native message calls.
 */
using System;
using System.Runtime.InteropServices;

namespace sydetro.Type
{
    [StructLayout(LayoutKind.Sequential)]
    public struct MSG
    {
        public IntPtr hwnd;
        public uint message;
        public IntPtr wParam;
        public IntPtr lParam;
        public uint time;
        public PointAPI pt;
    }
}
