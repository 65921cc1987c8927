/*
 * Builds one static table that links a Dalderex type, a DbType, a C-side SQL type and a CLR type,
 * and answers a lookup from any one of the four. The static constructor first stores one boxed
 * DalderexTypeMap per DalderexType, then points every other key at one of those boxes, so order
 * matters: an alias read before its DalderexType entry existed would store null. A lookup through
 * Maps returns object; keys never added, such as DalderexType.Unknown, SQL_TYPE.DECIMAL,
 * DbType.Guid or typeof(bool), return null, and unboxing that null to DalderexTypeMap throws
 * NullReferenceException.
 */
using System;
using System.Data;
using System.Collections;

namespace Dalderex.Data.ZalnoNex
{
	/// <summary>
	/// Four related type descriptions held as one value; the readonly fields keep each shared boxed
	/// entry unchanged for every key that points at it.
	/// </summary>
	internal struct DalderexTypeMap
	{
		public readonly DalderexType DalderexType;
		public readonly DbType DbType;
		/// <summary>
		/// Numeric, Decimal, Number and Float all carry WCHAR here even though their DataType is
		/// decimal.
		/// </summary>
		public readonly SQL_C_TYPE SqlCType;
		public readonly Type DataType;
		
		/// <summary>
		/// One Hashtable is keyed by values of five different kinds: DalderexType, SQL_TYPE,
		/// SQL_C_TYPE, DbType and System.Type. Enum keys compare by both type and value, so equal
		/// numbers from different enums do not collide.
		/// </summary>
		private static readonly Hashtable mMaps;
		/// <summary>
		/// Private, so the static constructor is the only place entries are made.
		/// </summary>
		private DalderexTypeMap(DalderexType aDalderexType, DbType aDbType, SQL_C_TYPE aSqlCType, Type aDataType)
		{
			this.DalderexType = aDalderexType;
			this.DbType    = aDbType;
			this.SqlCType  = aSqlCType;
			this.DataType  = aDataType;
		}

		/// <summary>
		/// Returns the live table itself, not a copy, so a write through it changes lookups for
		/// every caller in the process.
		/// </summary>
		public static Hashtable Maps
		{
			get
			{
				return mMaps;
			}
		}
		
		static DalderexTypeMap()
		{
			mMaps = new Hashtable();

			// One entry for every member of DalderexTypes.Values except Unknown, 21 in all; every
			// other key below reuses one of these.
			mMaps[DalderexType.Char]              = new DalderexTypeMap(DalderexType.Char          , DbType.AnsiStringFixedLength, SQL_C_TYPE.WCHAR        , typeof(string  ));
			mMaps[DalderexType.VarChar]           = new DalderexTypeMap(DalderexType.VarChar       , DbType.AnsiString        , SQL_C_TYPE.WCHAR        , typeof(string  ));
			mMaps[DalderexType.NChar]             = new DalderexTypeMap(DalderexType.NChar         , DbType.StringFixedLength , SQL_C_TYPE.WCHAR        , typeof(string  ));
			mMaps[DalderexType.NVarChar]          = new DalderexTypeMap(DalderexType.NVarChar      , DbType.String            , SQL_C_TYPE.WCHAR        , typeof(string  ));
			mMaps[DalderexType.Numeric]           = new DalderexTypeMap(DalderexType.Numeric       , DbType.Decimal           , SQL_C_TYPE.WCHAR        , typeof(decimal ));
			mMaps[DalderexType.Decimal]           = new DalderexTypeMap(DalderexType.Decimal       , DbType.Decimal           , SQL_C_TYPE.WCHAR        , typeof(decimal ));
			mMaps[DalderexType.Number]            = new DalderexTypeMap(DalderexType.Number        , DbType.Decimal           , SQL_C_TYPE.WCHAR        , typeof(decimal ));
			mMaps[DalderexType.Float]             = new DalderexTypeMap(DalderexType.Float         , DbType.Decimal           , SQL_C_TYPE.WCHAR        , typeof(decimal ));
			mMaps[DalderexType.Double]            = new DalderexTypeMap(DalderexType.Double        , DbType.Double            , SQL_C_TYPE.DOUBLE       , typeof(double  ));
			mMaps[DalderexType.Real]              = new DalderexTypeMap(DalderexType.Real          , DbType.Single            , SQL_C_TYPE.FLOAT        , typeof(float   ));
			mMaps[DalderexType.BigInt]            = new DalderexTypeMap(DalderexType.BigInt        , DbType.Int64             , SQL_C_TYPE.SBIGINT      , typeof(long    ));
			mMaps[DalderexType.Integer]           = new DalderexTypeMap(DalderexType.Integer       , DbType.Int32             , SQL_C_TYPE.LONG         , typeof(int     ));
			mMaps[DalderexType.SmallInt]          = new DalderexTypeMap(DalderexType.SmallInt      , DbType.Int16             , SQL_C_TYPE.SHORT        , typeof(short   ));
			mMaps[DalderexType.Date]              = new DalderexTypeMap(DalderexType.Date          , DbType.DateTime          , SQL_C_TYPE.TYPE_TIMESTAMP , typeof(DateTime));
			mMaps[DalderexType.Blob]              = new DalderexTypeMap(DalderexType.Blob          , DbType.Binary            , SQL_C_TYPE.BINARY       , typeof(byte[]  ));
			mMaps[DalderexType.Clob]              = new DalderexTypeMap(DalderexType.Clob          , DbType.String            , SQL_C_TYPE.WCHAR        , typeof(string  ));
			mMaps[DalderexType.Byte]              = new DalderexTypeMap(DalderexType.Byte          , DbType.Byte              , SQL_C_TYPE.BINARY       , typeof(byte[]  ));
			mMaps[DalderexType.Nibble]            = new DalderexTypeMap(DalderexType.Nibble        , DbType.SByte             , SQL_C_TYPE.BINARY       , typeof(byte[]  ));
			mMaps[DalderexType.Bit]               = new DalderexTypeMap(DalderexType.Bit           , DbType.Boolean           , SQL_C_TYPE.BINARY       , typeof(byte[]  ));
			mMaps[DalderexType.VarBit]            = new DalderexTypeMap(DalderexType.VarBit        , DbType.Boolean           , SQL_C_TYPE.BINARY       , typeof(byte[]  ));
			mMaps[DalderexType.Geometry]          = new DalderexTypeMap(DalderexType.Geometry      , DbType.Binary            , SQL_C_TYPE.BINARY       , typeof(byte[]  ));

	
			// A SQL_TYPE key yields the entry of the DalderexType it aliases, so
			// SQL_TYPE.TYPE_TIMESTAMP gives the Date entry with DataType DateTime.
			mMaps[SQL_TYPE.CHAR]                  = mMaps[DalderexType.Char];
			mMaps[SQL_TYPE.VARCHAR]               = mMaps[DalderexType.VarChar];
			mMaps[SQL_TYPE.WCHAR]                 = mMaps[DalderexType.NChar];
			mMaps[SQL_TYPE.WVARCHAR]              = mMaps[DalderexType.NVarChar];
			mMaps[SQL_TYPE.NUMERIC]               = mMaps[DalderexType.Numeric];
			mMaps[SQL_TYPE.FLOAT]                 = mMaps[DalderexType.Float];
			mMaps[SQL_TYPE.DOUBLE]                = mMaps[DalderexType.Double];
			mMaps[SQL_TYPE.REAL]                  = mMaps[DalderexType.Real];
			mMaps[SQL_TYPE.BIGINT]                = mMaps[DalderexType.BigInt];
			mMaps[SQL_TYPE.INTEGER]               = mMaps[DalderexType.Integer];
			mMaps[SQL_TYPE.SMALLINT]              = mMaps[DalderexType.SmallInt];
			mMaps[SQL_TYPE.TYPE_TIMESTAMP]        = mMaps[DalderexType.Date];
			mMaps[SQL_TYPE.BLOB]                  = mMaps[DalderexType.Blob];
			mMaps[SQL_TYPE.CLOB]                  = mMaps[DalderexType.Clob];
			mMaps[SQL_TYPE.BYTE]                  = mMaps[DalderexType.Byte];
			mMaps[SQL_TYPE.NIBBLE]                = mMaps[DalderexType.Nibble];
			mMaps[SQL_TYPE.BIT]                   = mMaps[DalderexType.Bit];
			mMaps[SQL_TYPE.VARBIT]                = mMaps[DalderexType.VarBit];
			mMaps[SQL_TYPE.GEOMETRY]              = mMaps[DalderexType.Geometry];
			// BINARY resolves to the Geometry entry, so reverse lookups report
			// DalderexType.Geometry for it.
			mMaps[SQL_TYPE.BINARY]                = mMaps[DalderexType.Geometry];

			// Nine forward entries use WCHAR, but this key resolves only to NVarChar, so a round
			// trip is not always exact: Char gives WCHAR, and WCHAR gives back NVarChar.
			mMaps[SQL_C_TYPE.CHAR]                = mMaps[DalderexType.VarChar];
			mMaps[SQL_C_TYPE.WCHAR]               = mMaps[DalderexType.NVarChar];
			mMaps[SQL_C_TYPE.DOUBLE]              = mMaps[DalderexType.Double];
			mMaps[SQL_C_TYPE.FLOAT]               = mMaps[DalderexType.Real];
			mMaps[SQL_C_TYPE.SBIGINT]              = mMaps[DalderexType.BigInt];
			mMaps[SQL_C_TYPE.LONG]                = mMaps[DalderexType.Integer];
			mMaps[SQL_C_TYPE.SHORT]               = mMaps[DalderexType.SmallInt];
			mMaps[SQL_C_TYPE.TYPE_TIMESTAMP]      = mMaps[DalderexType.Date];
			mMaps[SQL_C_TYPE.BINARY]              = mMaps[DalderexType.Blob];

			// Unsigned DbTypes reuse the signed entry of the same width, so UInt32 gives Integer
			// with DataType int. Boolean resolves to VarBit rather than Bit, and Decimal and
			// VarNumeric resolve to different entries.
			mMaps[DbType.AnsiString]               = mMaps[DalderexType.VarChar];
			mMaps[DbType.AnsiStringFixedLength]    = mMaps[DalderexType.Char];			
			mMaps[DbType.String]                  = mMaps[DalderexType.NVarChar];
			mMaps[DbType.StringFixedLength]       = mMaps[DalderexType.NChar];				
			mMaps[DbType.Decimal]                  = mMaps[DalderexType.Decimal];
			mMaps[DbType.VarNumeric]               = mMaps[DalderexType.Numeric];
			mMaps[DbType.Double]                   = mMaps[DalderexType.Double];
			mMaps[DbType.Single]                 = mMaps[DalderexType.Real];
			mMaps[DbType.Int64]                   = mMaps[DalderexType.BigInt];
			mMaps[DbType.UInt64]                   = mMaps[DalderexType.BigInt];
			mMaps[DbType.Int32]                   = mMaps[DalderexType.Integer];
			mMaps[DbType.UInt32]                   = mMaps[DalderexType.Integer];
			mMaps[DbType.Int16]                   = mMaps[DalderexType.SmallInt];
			mMaps[DbType.UInt16]                   = mMaps[DalderexType.SmallInt];			
			mMaps[DbType.DateTime]                 = mMaps[DalderexType.Date];
			mMaps[DbType.Binary]                   = mMaps[DalderexType.Blob];
			mMaps[DbType.Byte]                  = mMaps[DalderexType.Byte];
			mMaps[DbType.SByte]                  = mMaps[DalderexType.Nibble];
			mMaps[DbType.Boolean]                  = mMaps[DalderexType.VarBit];			

			// typeof(decimal) gives the Numeric entry while DbType.Decimal gives the Decimal
			// entry; CLR types not listed, such as bool, byte or Guid, have no key.
			mMaps[typeof(string)]                 = mMaps[DalderexType.NVarChar];
			mMaps[typeof(short)]                  = mMaps[DalderexType.SmallInt];
			mMaps[typeof(ushort)]                 = mMaps[DalderexType.SmallInt];
			mMaps[typeof(int)]                    = mMaps[DalderexType.Integer];
			mMaps[typeof(uint)]                   = mMaps[DalderexType.Integer];
			mMaps[typeof(Int64)]                  = mMaps[DalderexType.BigInt];
			mMaps[typeof(UInt64)]                 = mMaps[DalderexType.BigInt];
			mMaps[typeof(float)]                 = mMaps[DalderexType.Real];
			mMaps[typeof(double)]                 = mMaps[DalderexType.Double];
			mMaps[typeof(decimal)]                = mMaps[DalderexType.Numeric];
			mMaps[typeof(DateTime)]               = mMaps[DalderexType.Date];
			mMaps[typeof(byte[])]                 = mMaps[DalderexType.Blob];
			
		}
		

	}
}
