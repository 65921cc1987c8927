using System;

namespace Dalderex.Data.ZalnoNex
{
    /// <summary>
    /// Every DalderexType member, in declaration order, for callers that need to iterate them all.
    /// </summary>
    public class DalderexTypes
    {
	    
	public static readonly DalderexType[] Values = new DalderexType[]
		{ DalderexType.Unknown,
			DalderexType.Char,   
			DalderexType.VarChar,
			DalderexType.NChar,  
			DalderexType.NVarChar, 
			DalderexType.SmallInt, 
			DalderexType.Integer,  
			DalderexType.BigInt,   
			DalderexType.Real, 
			DalderexType.Double,   
			DalderexType.Float,    
			DalderexType.Number,   
			DalderexType.Numeric,  
			DalderexType.Decimal,  
			DalderexType.Date,
			DalderexType.Blob,   
			DalderexType.Clob,   
			DalderexType.Byte,   
			DalderexType.Nibble, 
			DalderexType.Bit,    
			DalderexType.VarBit,   
			DalderexType.Geometry
		};
    }
}
