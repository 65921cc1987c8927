/*
 * Holds one adapter record in sequential layout for marshaling from native memory; Next and
 * CurrentIpAddress stay raw pointers, while the address lists are embedded by value.
 */
using System;
using System.Runtime.InteropServices;

namespace sydetro.Type
{
    [StructLayout(LayoutKind.Sequential)]
    public struct IP_ADAPTER_INFO
    {
        public IntPtr Next;

        public Int32 ComboIndex;

        /// <summary>
        /// Inline 260-character buffer; a string written to native memory is cut to 259 characters
        /// so the terminator fits.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string AdapterName;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 132)]
        public string AdapterDescription;

        public UInt32 AddressLength;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public Byte[] Address;

        public Int32 Index;

        public UInt32 Type;

        public UInt32 DhcpEnabled;

        public IntPtr CurrentIpAddress;

        public IP_ADDR_STRING IpAddressList;

        public IP_ADDR_STRING GatewayList;

        public IP_ADDR_STRING DhcpServer;

        /// <summary>
        /// Marshaled as a 4-byte Win32 BOOL, the default for bool fields.
        /// </summary>
        public bool HaveWins;

        public IP_ADDR_STRING PrimaryWinsServer;

        public IP_ADDR_STRING SecondaryWinsServer;

        public Int32 LeaseObtained;

        public Int32 LeaseExpires;
    }
}
