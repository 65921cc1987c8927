/*
 * Reads and writes single bits of 8- and 16-bit values, and turns System.Collections.BitArray
 * contents into text and bytes. Two numbering schemes are used side by side. GetBit and SetBit
 * count 1..8 starting at the most significant bit. The GetBitH and SetBitH overloads count from 0
 * at the least significant bit, up to 7 for bytes and 15 for 16-bit values. The setters return the
 * changed value, and because the arguments are value types the caller's variable is left as it
 * was. The BitArray helpers treat index 0 as the most significant digit, which is the reverse of
 * how BitArray loads a byte, so Reverse is what joins the two orders.
 */
using System;

namespace sydetro.Base.Functions
{
    /// <summary>
    /// Holds no state of its own, so each method works only on its arguments, and the calls can be
    /// made in any order.
    /// </summary>
    public class CBitOperation : CBase
    {
        // https://softwareengineering.stackexchange.com/questions/345898/most-efficient-way-to-set-multiple-bit-flags-in-a-byte
        public CBitOperation() : base()
        {
        }
        public CBitOperation(CRoot pClass) : base(pClass)
        {
        }

        /// <summary>
        /// No 1 selects the mask 128 and No 8 selects 1, so GetBit(0x80, 1) is true and
        /// GetBit(0x80, 8) is false.
        /// </summary>
        public bool GetBit(byte source, int No)
        {
            bool rtn = false;
            byte aa = 0;
            switch (No)
            {
                case 1:
                    aa = 128;
                    break;
                case 2:
                    aa = 64;
                    break;
                case 3:
                    aa = 32;
                    break;
                case 4:
                    aa = 16;
                    break;
                case 5:
                    aa = 8;
                    break;
                case 6:
                    aa = 4;
                    break;
                case 7:
                    aa = 2;
                    break;
                case 8:
                    aa = 1;
                    break;
            }
            if (((source & aa) == aa))
                return true;
            else
                return rtn;
        }
        /// <summary>
        /// Uses the same numbering as GetBit, where 1 is the most significant bit. A No outside
        /// 1..8 matches no case, and the source comes back unchanged. For example, SetBit(0x0F, 1,
        /// true) gives 0x8F, and SetBit(0x0F, 8, false) gives 0x0E.
        /// </summary>
        public byte SetBit(byte source, int No, bool BitOn)
        {
            byte rtn = source;
            switch (No)
            {
                case 1:
                    // The | and & operators promote to int, so the result is converted back to
                    // byte. Clearing with ~128 keeps every int bit except bit 7, so the result
                    // stays within 0..255 and the conversion cannot overflow.
                    rtn = System.Convert.ToByte(BitOn ? rtn | 128 : rtn & ~128);
                    break;
                case 2:
                    rtn = System.Convert.ToByte(BitOn ? rtn | 64 : rtn & ~64);
                    break;
                case 3:
                    rtn = System.Convert.ToByte(BitOn ? rtn | 32 : rtn & ~32);
                    break;
                case 4:
                    rtn = System.Convert.ToByte(BitOn ? rtn | 16 : rtn & ~16);
                    break;
                case 5:
                    rtn = System.Convert.ToByte(BitOn ? rtn | 8 : rtn & ~8);
                    break;
                case 6:
                    rtn = System.Convert.ToByte(BitOn ? rtn | 4 : rtn & ~4);
                    break;
                case 7:
                    rtn = System.Convert.ToByte(BitOn ? rtn | 2 : rtn & ~2);
                    break;
                case 8:
                    rtn = System.Convert.ToByte(BitOn ? rtn | 1 : rtn & ~1);
                    break;
            }
            return rtn;
        }

        /// <summary>
        /// Index 0 is the bit with value 1 and index 7 is 128, the opposite end from GetBit, so
        /// GetBitH(b, 0) reads the same bit as GetBit(b, 8).
        /// </summary>
        public bool GetBitH(byte source, int No)
        {
            bool rtn = false;
            byte aa = 0;
            switch (No)
            {
                case 7:
                    aa = 128;
                    break;
                case 6:
                    aa = 64;
                    break;
                case 5:
                    aa = 32;
                    break;
                case 4:
                    aa = 16;
                    break;
                case 3:
                    aa = 8;
                    break;
                case 2:
                    aa = 4;
                    break;
                case 1:
                    aa = 2;
                    break;
                case 0:
                    aa = 1;
                    break;
            }
            if (((source & aa) == aa))
                return true;
            else
                return rtn;
        }

        /// <summary>
        /// To clear a bit, this XORs it only after checking that it is set, which has the same
        /// effect as masking it off; XOR alone would set a bit that was clear. For example,
        /// SetBitH(0x03, 1, false) gives 0x01, and SetBitH(0x01, 1, false) leaves 0x01. A No
        /// outside 0..7 returns the source unchanged.
        /// </summary>
        public byte SetBitH(byte source, int No, bool BitOn)
        {
            byte rtn = source;
            switch (No)
            {
                case 7:
                    if (BitOn)
                    {
                        rtn = System.Convert.ToByte(rtn | 128);
                    }
                    else
                    {
                        if (((rtn & 128) == 128))
                            rtn = (byte)(rtn ^ 128);
                    }
                    break;
                case 6:
                    if (BitOn)
                    {
                        rtn = System.Convert.ToByte(rtn | 64);
                    }
                    else
                    {
                        if (((rtn & 64) == 64))
                            rtn = (byte)(rtn ^ 64);
                    }
                    break;
                case 5:
                    if (BitOn)
                    {
                        rtn = System.Convert.ToByte(rtn | 32);
                    }
                    else
                    {
                        if (((rtn & 32) == 32))
                            rtn = (byte)(rtn ^ 32);
                    }
                    break;
                case 4:
                    if (BitOn)
                    {
                        rtn = System.Convert.ToByte(rtn | 16);
                    }
                    else
                    {
                        if (((rtn & 16) == 16))
                            rtn = (byte)(rtn ^ 16);
                    }
                    break;
                case 3:
                    if (BitOn)
                    {
                        rtn = System.Convert.ToByte(rtn | 8);
                    }
                    else
                    {
                        if (((rtn & 8) == 8))
                            rtn = (byte)(rtn ^ 8);
                    }
                    break;
                case 2:
                    if (BitOn)
                    {
                        rtn = System.Convert.ToByte(rtn | 4);
                    }
                    else
                    {
                        if (((rtn & 4) == 4))
                            rtn = (byte)(rtn ^ 4);
                    }
                    break;
                case 1:
                    if (BitOn)
                    {
                        rtn = System.Convert.ToByte(rtn | 2);
                    }
                    else
                    {
                        if (((rtn & 2) == 2))
                            rtn = (byte)(rtn ^ 2);
                    }
                    break;
                case 0:
                    if (BitOn)
                    {
                        rtn = System.Convert.ToByte(rtn | 1);
                    }
                    else
                    {
                        if (((rtn & 1) == 1))
                            rtn = (byte)(rtn ^ 1);
                    }
                    break;
            }
            return rtn;
        }

        public bool GetBitH(short source, int No)
        {
            // In an unchecked context the cast keeps the same 16-bit pattern, so a negative short
            // such as -32768 has bit 15 set and GetBitH(-32768, 15) is true.
            return GetBitH((ushort)source, No);
        }

        /// <summary>
        /// Indexes run from 0 to 15, where 0 is the value 1 and 15 is 32768.
        /// </summary>
        public bool GetBitH(ushort source, int No)
        {
            bool rtn = false;
            ushort aa = 0;
            switch (No)
            {
                case 15:
                    aa = 32768;
                    break;
                case 14:
                    aa = 16384;
                    break;
                case 13:
                    aa = 8192;
                    break;
                case 12:
                    aa = 4096;
                    break;
                case 11:
                    aa = 2048;
                    break;
                case 10:
                    aa = 1024;
                    break;
                case 9:
                    aa = 512;
                    break;
                case 8:
                    aa = 256;
                    break;
                case 7:
                    aa = 128;
                    break;
                case 6:
                    aa = 64;
                    break;
                case 5:
                    aa = 32;
                    break;
                case 4:
                    aa = 16;
                    break;
                case 3:
                    aa = 8;
                    break;
                case 2:
                    aa = 4;
                    break;
                case 1:
                    aa = 2;
                    break;
                case 0:
                    aa = 1;
                    break;
            }
            if (((source & aa) == aa))
                return true;
            else
                return rtn;
        }
        public short SetBitH(short source, int No, bool BitOn)
        {
            short rtn = source;
            short aa = 0;
            switch (No)
            {
                case 15:
                    // Bit 15 is written as -32768 because 32768 is outside the short range. Both
                    // numbers have the bit pattern 0x8000.
                    aa = -32768;
                    break;
                case 14:
                    aa = 16384;
                    break;
                case 13:
                    aa = 8192;
                    break;
                case 12:
                    aa = 4096;
                    break;
                case 11:
                    aa = 2048;
                    break;
                case 10:
                    aa = 1024;
                    break;
                case 9:
                    aa = 512;
                    break;
                case 8:
                    aa = 256;
                    break;
                case 7:
                    aa = 128;
                    break;
                case 6:
                    aa = 64;
                    break;
                case 5:
                    aa = 32;
                    break;
                case 4:
                    aa = 16;
                    break;
                case 3:
                    aa = 8;
                    break;
                case 2:
                    aa = 4;
                    break;
                case 1:
                    aa = 2;
                    break;
                case 0:
                    aa = 1;
                    break;
            }
            if (BitOn)
            {
                // The | result is an int and is cast back to short. Setting bit 15 turns a
                // positive value negative, so 1 becomes -32767.
                rtn = (short)(rtn | aa);
            }
            else
            {
                // This is the same conditional XOR as in the byte version, so clearing a bit that
                // is already clear leaves the value unchanged.
                if (((rtn & aa) == aa))
                    rtn = (short)(rtn ^ aa);
            }
            return rtn;
        }
        /// <summary>
        /// Uses the same mask table as the short overload, but unsigned, so bit 15 is 32768 and
        /// setting it on 1 gives 32769.
        /// </summary>
        public ushort SetBitH(ushort source, int No, bool BitOn)
        {
            ushort rtn = source;
            ushort aa = 0;
            switch (No)
            {
                case 15:
                    aa = 32768;
                    break;
                case 14:
                    aa = 16384;
                    break;
                case 13:
                    aa = 8192;
                    break;
                case 12:
                    aa = 4096;
                    break;
                case 11:
                    aa = 2048;
                    break;
                case 10:
                    aa = 1024;
                    break;
                case 9:
                    aa = 512;
                    break;
                case 8:
                    aa = 256;
                    break;
                case 7:
                    aa = 128;
                    break;
                case 6:
                    aa = 64;
                    break;
                case 5:
                    aa = 32;
                    break;
                case 4:
                    aa = 16;
                    break;
                case 3:
                    aa = 8;
                    break;
                case 2:
                    aa = 4;
                    break;
                case 1:
                    aa = 2;
                    break;
                case 0:
                    aa = 1;
                    break;
            }
            if (BitOn)
            {
                rtn = (ushort)(rtn | aa);
            }
            else
            {
                if (((rtn & aa) == aa))
                    rtn = (ushort)(rtn ^ aa);
            }
            return rtn;
        }
        /// <summary>
        /// Writes the bits in index order, starting with index 0, and adds a space after every
        /// fourth bit. That includes a space after the last group when the length is a multiple of
        /// 4. A BitArray built from the byte 1 has index 0 set, so the text is "1000 0000 " with a
        /// trailing space.
        /// </summary>
        public string ToBitString(System.Collections.BitArray bits)
        {
            System.IO.StringWriter sw = new System.IO.StringWriter();

            for (int i = 0; i < bits.Length; i++)
            {
                int c = i;

                bool bit = bits[c];

                if (bit)
                {
                    sw.Write("1");
                }
                else
                {
                    sw.Write("0");
                }

                if ((i + 1) % 4 == 0)
                    sw.Write(" ");
            }
            return sw.ToString();
        }
        /// <summary>
        /// Mirrors the bits in place and returns nothing, so the caller's BitArray itself is
        /// changed. On a BitArray loaded from a byte, this moves the most significant bit to index
        /// 0, which is the order ToByteArray expects.
        /// </summary>
        public void Reverse(System.Collections.BitArray bits)
        {

            // The copy is needed because bits is rewritten in place. Reading the mirrored position
            // from bits itself would, past the midpoint, read values that had already been
            // overwritten in the first half.
            System.Collections.BitArray tmpBits = (System.Collections.BitArray)bits.Clone();
            for (int i = 0; i < bits.Length; i++)
            {
                int c = bits.Length - i - 1;
                bits[i] = tmpBits[c];
            }
        }
        /// <summary>
        /// Returns only the first byte from ToByteArray, so any bits past index 7 are dropped. A
        /// BitArray built from the byte 1 gives 128 here; after Reverse it gives 1 again.
        /// </summary>
        public byte ToByte(System.Collections.BitArray bits)
        {
            byte[] rtn = ToByteArray(bits);
            return rtn[0];
        }
        /// <summary>
        /// Splits the bits into groups of eight. Within each group, the lowest index becomes the
        /// leftmost binary digit, that is, the most significant bit.
        /// </summary>
        public byte[] ToByteArray(System.Collections.BitArray bits)
        {
            int number_of_bits = bits.Length; // count of bit num
            const int NUMB = 8; // count of to convert bit num
            // The byte count is rounded up, so 10 bits need 2 bytes and the last byte is only
            // partly filled.
            int number_of_bytes = number_of_bits / NUMB; // count of byte
            if ((number_of_bits % NUMB) > 0)
            {
                number_of_bytes++;
            }
            var bytes = new byte[number_of_bytes];
            int order = 0;
            do
            {
                string row = null;
                int indexBegin = order * NUMB;
                int indexEnd = ((order + 1) * NUMB);
                for (int j = indexBegin; j < indexEnd; j++)
                {
                    // In the last partial group only the remaining bits are written, so the digit
                    // string is shorter and is read as the low bits. With 10 bits, the second
                    // group is a 2-digit string such as "10", which parses to 2.
                    if ((j < number_of_bits))
                    {
                        if (bits[j])
                            row = row + "1";
                        else
                            row = row + "0";
                    }
                }
                // Convert.ToByte with base 2 parses the digit string into one byte. This works
                // because a group never holds more than eight digits.
                bytes[order] = System.Convert.ToByte(row, 2); // binary data

                order = order + 1; // for index
            }
            while ((order != number_of_bytes));
            return bytes;
        }
    }
}
