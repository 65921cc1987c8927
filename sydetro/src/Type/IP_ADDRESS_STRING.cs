/*
 * Wraps one address as an inline 16-character string buffer for marshaling.
 */
using System.Runtime.InteropServices;

namespace sydetro.Type
{
    [StructLayout(LayoutKind.Sequential)]
    public struct IP_ADDRESS_STRING
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string Address;
    }
}
