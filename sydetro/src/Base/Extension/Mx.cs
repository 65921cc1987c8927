using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace sydetro.Base.Extension
{
    /// <summary>
    /// 도메인의 MX(메일 교환) 레코드를 Windows DNS API(dnsapi.dll)로 조회합니다.
    /// </summary>
    public static class Mx
    {
        private const short DNS_TYPE_MX = 0x000f;
        /// <summary>
        /// The query always goes to DNS instead of the local resolver cache.
        /// </summary>
        private const int DNS_QUERY_BYPASS_CACHE = 0x00000008;

        [DllImport("dnsapi", EntryPoint = "DnsQuery_W", CharSet = CharSet.Unicode, SetLastError = true, ExactSpelling = true)]
        private static extern int DnsQuery([MarshalAs(UnmanagedType.VBByRefStr)] ref string pszName, short wType, int options, IntPtr aipServers, ref IntPtr ppQueryResults, IntPtr pReserved);

        [DllImport("dnsapi", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern void DnsRecordListFree(IntPtr pRecordList, int FreeType);

        /// <summary>
        /// The field order and sizes must match the native DNS record layout for MX data, or the
        /// fields read below are misaligned.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct MXRecord
        {
            public IntPtr pNext;
            public string pName;
            public short wType;
            public short wDataLength;
            public int flags;
            public int dwTtl;
            public int dwReserved;
            public IntPtr pNameExchange;
            public short wPreference;
            public short Pad;
        }

        /// <summary>
        /// MX 레코드의 메일 서버 이름들을 돌려줍니다.
        /// </summary>
        public static string[] GetMXRecords(string domain)
        {
            IntPtr ptr1 = IntPtr.Zero;
            List<string> list = new List<string>();
            int num1 = DnsQuery(ref domain, DNS_TYPE_MX, DNS_QUERY_BYPASS_CACHE, IntPtr.Zero, ref ptr1, IntPtr.Zero);
            // A failed query throws before the try block, so DnsRecordListFree is never called for
            // it.
            if (num1 != 0)
                throw new System.ComponentModel.Win32Exception(num1);
            try
            {
                for (IntPtr ptr2 = ptr1; !ptr2.Equals(IntPtr.Zero); )
                {
                    MXRecord recMx = (MXRecord)Marshal.PtrToStructure(ptr2, typeof(MXRecord));
                    // The response list can hold other record types; only MX entries are kept.
                    if (recMx.wType == DNS_TYPE_MX)
                        list.Add(Marshal.PtrToStringAuto(recMx.pNameExchange));
                    ptr2 = recMx.pNext;
                }
            }
            finally
            {
                // The names were already copied into managed strings, so the native list can be
                // freed even if a later record fails to marshal.
                DnsRecordListFree(ptr1, 0);
            }
            // Names come back in the order DNS returned them; wPreference is not used to sort
            // them.
            return list.ToArray();
        }
    }
}
