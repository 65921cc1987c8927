using System;
using System.Security.Cryptography;

namespace sydetro.Base.Extension
{
    /// <summary>
    /// 64비트 CRC 해시 (표 방식, 비트 반전 다항식). ComputeHash 결과는 8바이트(빅 엔디언)입니다.
    /// </summary>
    public class StandardCRC64 : HashAlgorithm
    {
        public enum PolyType : ulong
        {
            ISO3309 = 0xD800000000000000,
            ECMA182 = 0xC96C5795D7870F42
        }

        private readonly ulong[] table = new ulong[256];
        private ulong hash;

        public StandardCRC64(PolyType poly)
        {
            HashSizeValue = 64;
            for (int i = 0; i < 256; i++)
            {
                ulong entry = (ulong)i;
                for (int j = 0; j < 8; j++)
                    entry = (entry & 1) == 1 ? (entry >> 1) ^ (ulong)poly : entry >> 1;
                table[i] = entry;
            }
            Initialize();
        }

        public override void Initialize()
        {
            hash = 0;
        }

        protected override void HashCore(byte[] array, int ibStart, int cbSize)
        {
            for (int i = ibStart; i < ibStart + cbSize; i++)
                hash = (hash >> 8) ^ table[(array[i] ^ hash) & 0xff];
        }

        protected override byte[] HashFinal()
        {
            byte[] result = BitConverter.GetBytes(hash);
            // Reversed only on little-endian hosts, so the eight bytes always come out most
            // significant first.
            if (BitConverter.IsLittleEndian) Array.Reverse(result);
            return result;
        }
    }
}
