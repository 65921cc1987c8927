/*
 * Embeds address and mask strings by value in sequential layout, leaving Next as a raw pointer the
 * struct never follows.
 */
using System.Runtime.InteropServices;

namespace sydetro.Type
{
    // IP address list node definition

    [StructLayout(LayoutKind.Sequential)]
    public struct IP_ADDR_STRING
    {
        public System.IntPtr Next;

        public IP_ADDRESS_STRING IpAddress;

        public IP_ADDRESS_STRING IpMask;

        public int Context;
    }
}
