/*
 * Holds a name with three long values and converts it to and from binary. The layout is a two-byte
 * little-endian length, the UTF-8 name, then three eight-byte longs. Both toBytes overloads
 * produce that layout, and fromByte reads it back field by field in the same order.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.IO;

namespace sydetro.Type
{
    [Serializable]
    public class Name3LongValue
    {
        public Name3LongValue()
        {
        }

        public string Name { get; set; } = null;
        public long Value1 { get; set; } = 0;
        public long Value2 { get; set; } = 0;
        public long Value3 { get; set; } = 0;

        /// <summary>
        /// Writes into the caller's writer without flushing it, so several records can follow one
        /// another in one stream. They must be read back in the same order.
        /// </summary>
        public void toBytes(BinaryWriter bb)
        {
            // Name must not be null, since Encoding.GetBytes throws on null. For "ab" the record
            // is 2 + 2 + 24 = 28 bytes.
            byte[] dVS = Encoding.UTF8.GetBytes(Name);
            bb.Write((UInt16)dVS.Length);
            if (dVS.Length > 0) bb.Write(dVS);

            bb.Write(Value1);
            bb.Write(Value2);
            bb.Write(Value3);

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
                bb.Write(Value3);

                ret = ms.ToArray();
            }

            return ret;
        }



        public static Name3LongValue fromByte(BinaryReader bb)
        {
            Name3LongValue ret = new Name3LongValue();

            UInt16 kL = bb.ReadUInt16();

            // A zero length leaves Name null, so an empty name round-trips to null.
            if (kL > 0)
            {
                byte[] dVS = bb.ReadBytes((Int32)kL);
                ret.Name = Encoding.UTF8.GetString(dVS);
            }
            
            ret.Value1 = bb.ReadInt64();
            ret.Value2 = bb.ReadInt64();
            ret.Value3 = bb.ReadInt64();


            return ret;
        }
    }
}
