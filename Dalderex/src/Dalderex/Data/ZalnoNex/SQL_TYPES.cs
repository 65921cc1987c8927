/*
 * Exposes a static array of 48 SQL_TYPE members for code that needs to iterate over SQL types.
 * Only 20 of these values are keys in the DalderexTypeMap table; the rest, such as DECIMAL, TIME,
 * GUID and every INTERVAL value, return null there.
 */
namespace Dalderex.Data.ZalnoNex
{
	/// <summary>
	/// SQLŇŸă░ë║░Ö商╬
	/// </summary>
	internal class SQL_TYPES
	{
		/// <summary>
		/// Does nothing; all data here is static, so no instance is needed to read Values.
		/// </summary>
		public SQL_TYPES()
		{
		}
		/// <summary>
		/// readonly fixes the array reference, not its contents. Iteration yields values in the
		/// order written here. Of the three timestamp-like values, only TYPE_TIMESTAMP has a
		/// DalderexTypeMap entry; DATE, TIMESTAMP and NATIVE_TIMESTAMP do not.
		/// </summary>
		public static readonly SQL_TYPE[] Values = new SQL_TYPE[] 
                { SQL_TYPE.CHAR                       ,
                    SQL_TYPE.NUMERIC                    ,
                    SQL_TYPE.DECIMAL                    ,
                    SQL_TYPE.INTEGER                    ,
                    SQL_TYPE.SMALLINT                   ,
                    SQL_TYPE.FLOAT                      ,
                    SQL_TYPE.REAL                       ,
                    SQL_TYPE.DOUBLE                     ,
                    SQL_TYPE.DATE                       ,
                    SQL_TYPE.TIME                       ,
                    SQL_TYPE.TIMESTAMP                  ,
                    SQL_TYPE.VARCHAR                    ,
                    SQL_TYPE.BLOB                       ,
                    SQL_TYPE.BLOB_LOCATOR               ,
                    SQL_TYPE.CLOB                       ,
                    SQL_TYPE.CLOB_LOCATOR               ,
                    SQL_TYPE.TYPE_DATE                  ,
                    SQL_TYPE.TYPE_TIME                  ,
                    SQL_TYPE.TYPE_TIMESTAMP             ,
                    SQL_TYPE.INTERVAL_YEAR              ,
                    SQL_TYPE.INTERVAL_MONTH             ,
                    SQL_TYPE.INTERVAL_DAY               ,
                    SQL_TYPE.INTERVAL_HOUR              ,
                    SQL_TYPE.INTERVAL_MINUTE            ,
                    SQL_TYPE.INTERVAL_SECOND            ,
                    SQL_TYPE.INTERVAL_YEAR_TO_MONTH     ,
                    SQL_TYPE.INTERVAL_DAY_TO_HOUR       ,
                    SQL_TYPE.INTERVAL_DAY_TO_MINUTE     ,
                    SQL_TYPE.INTERVAL_DAY_TO_SECOND     ,
                    SQL_TYPE.INTERVAL_HOUR_TO_MINUTE    ,
                    SQL_TYPE.INTERVAL_HOUR_TO_SECOND    ,
                    SQL_TYPE.INTERVAL_MINUTE_TO_SECOND  ,
                    SQL_TYPE.LONGVARCHAR                ,
                    SQL_TYPE.BINARY                     ,
                    SQL_TYPE.VARBINARY                  ,
                    SQL_TYPE.LONGVARBINARY              ,
                    SQL_TYPE.BIGINT                     ,
                    SQL_TYPE.TINYINT                    ,
                    SQL_TYPE.BIT                        ,
                    SQL_TYPE.WCHAR                      ,
                    SQL_TYPE.WVARCHAR                   ,
                    SQL_TYPE.WLONGVARCHAR               ,
                    SQL_TYPE.GUID                       ,
                    SQL_TYPE.BYTE                       ,
                    SQL_TYPE.NIBBLE                     ,
                    SQL_TYPE.GEOMETRY                   ,
                    SQL_TYPE.VARBIT                     ,
                    SQL_TYPE.NATIVE_TIMESTAMP
                };
	}
}
