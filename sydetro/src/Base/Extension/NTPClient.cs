using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace sydetro.Base.Extension
{
    /// <summary>
    /// SNTP(RFC 4330) 클라이언트. 서버 시각을 받아 필요하면 이 컴퓨터의 시각을 맞춥니다.
    /// </summary>
    public class NTPClient
    {
        private readonly string TimeServer;

        /// <summary>
        /// 마지막 Connect 로 받은 서버 시각(UTC)
        /// </summary>
        public DateTime ReceiveTimeUtc = DateTime.MinValue;

        public NTPClient(string host)
        {
            TimeServer = host;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct SYSTEMTIME
        {
            public short wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds;
        }

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool SetSystemTime(ref SYSTEMTIME time);

        /// <summary>
        /// 서버에 묻고 응답을 받으면 true. UpdateSystemTime 이면 받은 시각으로 시스템 시각을 바꿉니다.
        /// </summary>
        public bool Connect(bool UpdateSystemTime, int TimeOutMil = 5000)
        {
            byte[] data = new byte[48];
            data[0] = 0x1B; // LI = 0, VN = 3, Mode = 3 (client)
            using (UdpClient udp = new UdpClient())
            {
                udp.Client.ReceiveTimeout = TimeOutMil;
                udp.Connect(TimeServer, 123);
                DateTime sent = DateTime.UtcNow;
                udp.Send(data, data.Length);
                IPEndPoint ep = new IPEndPoint(IPAddress.Any, 0);
                data = udp.Receive(ref ep);
                DateTime received = DateTime.UtcNow;
                if (data.Length < 48) return false;

                // Transmit Timestamp (offset 40): seconds and fraction since 1900-01-01, big-endian.
                ulong intPart = (ulong)data[40] << 24 | (ulong)data[41] << 16 | (ulong)data[42] << 8 | data[43];
                ulong fractPart = (ulong)data[44] << 24 | (ulong)data[45] << 16 | (ulong)data[46] << 8 | data[47];
                double milliseconds = intPart * 1000.0 + fractPart * 1000.0 / 0x100000000L;
                DateTime serverTime = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(milliseconds);
                // Half the round trip is added as the delivery delay.
                ReceiveTimeUtc = serverTime.AddTicks((received - sent).Ticks / 2);
            }
            if (UpdateSystemTime)
            {
                DateTime t = ReceiveTimeUtc;
                SYSTEMTIME st = new SYSTEMTIME
                {
                    wYear = (short)t.Year, wMonth = (short)t.Month, wDay = (short)t.Day, wDayOfWeek = (short)t.DayOfWeek,
                    wHour = (short)t.Hour, wMinute = (short)t.Minute, wSecond = (short)t.Second, wMilliseconds = (short)t.Millisecond
                };
                return SetSystemTime(ref st);
            }
            return true;
        }
    }
}
