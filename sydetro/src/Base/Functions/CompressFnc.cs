/*
 * Compresses or decompresses a byte array, or a slice of it, by handing the bytes to iasm.Zip.
 */
using System;
using System.IO.Compression;

namespace sydetro.Base.Functions
{
    public class CompressFnc : CBase
    {
        public CompressFnc() { }

        public CompressFnc(CRoot pClass)
            : base(pClass)
        {
        }

        public byte[] Compress(byte[] data, int Index = 0, int DataLength = 0)
        {
            // With both at zero the whole array is used; a zero length runs to the end, so Index 4
            // on 10 bytes takes 6 bytes.
            if (Index != 0 || DataLength != 0) data = data.SubByte(Index, DataLength != 0 ? DataLength : data.Length - Index);
            return iasm.Zip.CompressGZip(data, null, null);
        }

        public byte[] Decompress(byte[] data, int Index = 0, int DataLength = 0)
        {
            // Same slicing rule as Compress.
            if (Index != 0 || DataLength != 0) data = data.SubByte(Index, DataLength != 0 ? DataLength : data.Length - Index);
            return iasm.Zip.DeCompressGZip(data, null, null);
        }
    }
}
