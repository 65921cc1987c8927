/*
 * Holds a name with two long values and converts it to and from a compact binary form. The layout
 * is a two-byte little-endian length, the UTF-8 name bytes, then the two longs at eight bytes
 * each. Both toBytes overloads write this same layout, one into a caller's writer and one into a
 * new array. fromByte reads the fields back in that order.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.IO;

namespace sydetro.Type
{
    [Serializable]
    public class Name2LongValue
    {
        public Name2LongValue()
        {
        }

        public string Name { get; set; } = null;
        public long Value1 { get; set; } = 0;
        public long Value2 { get; set; } = 0;


        public void toBytes(BinaryWriter bb)
        {
            // Name must not be null, since Encoding.GetBytes throws on null. For "ab" the record
            // is 2 + 2 + 8 + 8 = 20 bytes.
            byte[] dVS = Encoding.UTF8.GetBytes(Name);
            bb.Write((UInt16)dVS.Length);
            if (dVS.Length > 0) bb.Write(dVS);

            bb.Write(Value1);
            bb.Write(Value2);
        }

        public byte[] toBytes()
        {
            byte[] ret = null;
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                BinaryWriter bb = new BinaryWriter(ms);

                byte[] dVS = Encoding.UTF8.GetBytes(Name);
                bb.Write((UInt16)dVS.Length);
                if (dVS.Length > 0) bb.Write(dVS);
                
                bb.Write(Value1);
                bb.Write(Value2);


                // ToArray returns only the bytes written, regardless of the stream's capacity.
                ret = ms.ToArray();
            }

            return ret;
        }


        public static Name2LongValue fromByte(BinaryReader bb)
        {
            Name2LongValue ret = new Name2LongValue();

            UInt16 kL = bb.ReadUInt16();

            // A zero length skips the read and leaves Name null, so an empty name comes back as
            // null.
            if (kL > 0)
            {
                byte[] dVS = bb.ReadBytes((Int32)kL);
                ret.Name = Encoding.UTF8.GetString(dVS);
            }

            ret.Value1 = bb.ReadInt64();
            ret.Value2 = bb.ReadInt64();


            return ret;
        }


    }
}
