using System;

namespace LibrarySolution
{
    /// <summary>
    /// A special button's function ID packs four bytes: 0 the large type, 1 the detail function,
    /// 2 and 3 two values of that function (byte 0 is the lowest byte of the int).
    /// </summary>
    public static class SpeicalButtonFunc
    {
        public static void Init()
        {

        }

        /// <summary>
        /// For example, large type 1, detail 3 and values 7 and 0 give 0x00070301.
        /// </summary>
        public static int SETSpecialFunctionIDByte(byte LargeType, byte DetailType, byte Value1 = 0, byte Value2 = 0)
        {
            return BitConverter.ToInt32(new byte[] { LargeType, DetailType, Value1, Value2 }, 0);
        }

        /// <summary>
        /// The four bytes of the ID in the order SETSpecialFunctionIDByte takes them.
        /// </summary>
        public static byte[] GETSpecialFunctionIDByte(int SpecialFunctionID)
        {
            return BitConverter.GetBytes(SpecialFunctionID);
        }
    }
}
