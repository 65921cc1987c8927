/*
 * Thin subclass that passes a data reader, and optionally whether to close it, straight to
 * DbEnumerator.
 */
using System.Data;

namespace System.Data.Common
{
    public class DalderexEnumerator : DbEnumerator
    {
		public DalderexEnumerator(IDataReader aReader) : base(aReader)
		{
		}

		public DalderexEnumerator(IDataReader aReader, bool aCloseReader) : base(aReader, aCloseReader)
		{
		}
	}
}
