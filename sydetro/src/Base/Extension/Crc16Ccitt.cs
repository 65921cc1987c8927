/*
 * Computes a 16-bit MSB-first table-driven CRC over byte arrays, either in one call or across
 * several buffers. The constructor fills a 256-entry lookup table from the polynomial. Both paths
 * start from initialValue, fold one byte per step through the table and XOR XorValue at the end.
 * Buffered use needs BufferChecksumStart, then any number of BufferComputeChecksum calls, then
 * BufferChecksumFinish, all sharing GlobalCRC.
 */
using System;
using System.Linq;
using System.Text;

namespace sydetro.Base.Extension
{
    public class Crc16Ccitt
    {
        ushort poly = 4129;
        ushort[] table = new ushort[256];
        ushort initialValue = 0;
        ushort XorValue = 0;//only final result

        ushort GlobalCRC;//for Buffer mode

        public Crc16Ccitt(ushort m_initialValue, ushort m_XorValue = 0, ushort m_poly = 0x1021)
        {
            initialValue = m_initialValue;
            poly = m_poly;
            XorValue = m_XorValue;

            ushort temp, a;
            // Entry i is the register after shifting byte i through eight polynomial steps from
            // zero. For i = 1 the top bit first appears on the eighth step, so the entry is
            // 0x1021.
            for (int i = 0; i < table.Length; i++)
            {
                temp = 0;
                a = (ushort)(i << 8);
                for (int j = 0; j < 8; j++)
                {
                    if (((temp ^ a) & 0x8000) != 0)
                    {
                        temp = (ushort)((temp << 1) ^ poly);
                    }
                    else
                    {
                        temp <<= 1;
                    }
                    a <<= 1;
                }
                table[i] = temp;
            }
        }

        public void BufferChecksumStart()
        {
            GlobalCRC = initialValue;
        }
        public void BufferComputeChecksum(byte[] bytes, int offset = 0, int CRCLen = -1)
        {
            // A positive CRCLen caps the span at that many bytes from offset, and zero or negative
            // means up to the end. For 10 bytes, offset 2 and CRCLen 5, bytes 2 to 6 are read.
            int ckeckLen = bytes.Length - offset;
            if (CRCLen > 0)
            {
                ckeckLen = Math.Min(bytes.Length - offset, CRCLen);
            }

            for (int i = offset; i < ckeckLen + offset; ++i)
            {
                // Continues from whatever GlobalCRC holds, so skipping BufferChecksumStart carries
                // the previous run's value into this one.
                GlobalCRC = (ushort)((GlobalCRC << 8) ^ table[((GlobalCRC >> 8) ^ (0xFF & bytes[i]))]);
            }
        }
        public ushort BufferChecksumFinish()
        {
            if (XorValue > 0)
                GlobalCRC ^= XorValue;

            return GlobalCRC;
        }

        public ushort ComputeChecksum(byte[] bytes, int offset = 0, int CRCLen = -1)
        {
            ushort crc = initialValue;

            int ckeckLen = bytes.Length - offset;
            if (CRCLen > 0)
            {
                ckeckLen = Math.Min(bytes.Length - offset, CRCLen);
            }

            for (int i = offset; i < ckeckLen + offset; ++i)
            {
                crc = (ushort)((crc << 8) ^ table[((crc >> 8) ^ (0xFF & bytes[i]))]);
            }

            if (XorValue > 0)
                crc ^= XorValue;

            return crc;
        }
        public byte[] ComputeChecksumBytes(byte[] bytes, int offset = 0, int CRCLen = -1)
        {
            ushort crc = ComputeChecksum(bytes, offset, CRCLen);
            return BitConverter.GetBytes(crc);
        }
    }
}
