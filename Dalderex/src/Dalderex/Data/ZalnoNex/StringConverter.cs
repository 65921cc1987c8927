using System.Text;

namespace Dalderex.Data.ZalnoNex
{
    /// <summary>
    /// Converts strings to and from the bytes of one session encoding (NLS_USE).
    /// </summary>
    internal class StringConverter
    {
        internal static readonly StringConverter ASCII = new StringConverter(EncodingMap.ASCII);

        private Encoding mEncoding;

        internal StringConverter(Encoding aEncoding)
        {
            mEncoding = aEncoding;
        }

        internal string ToString(byte[] aBytes, int aIndex, int aCount)
        {
            return mEncoding.GetString(aBytes, aIndex, aCount);
        }

        internal byte[] GetBytes(string aValue)
        {
            return mEncoding.GetBytes(aValue);
        }
    }
}
