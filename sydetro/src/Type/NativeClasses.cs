/*
 * Structs matching the Win32 HARDWAREINPUT, ICONINFO and INPUT records. Field order and types must
 * stay as declared, because C# structs use sequential layout by default when passed to native
 * code.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Management;
using System.Security.Cryptography.X509Certificates;
using System.Net.Sockets;
using System.Media;
using iAS3_Platform;


namespace sydetro.Type {
    public struct HARDWAREINPUT
    {
        public uint uMsg;
        public ushort wParamL;
        public ushort wParamH;
    }

    public struct ICONINFO
    {
        public bool fIcon;
        public Int32 xHotspot;
        public Int32 yHotspot;
        public IntPtr hbmMask;
        public IntPtr hbmColor;
    }
    public struct INPUT
    {
        public Int32 type;
        public InputUnion u;
    }
}
