/*
 * Resolves a charset name to a System.Text.Encoding through a fixed table of aliases built once in
 * the static constructor. Each encoding is fetched inside its own try/catch, so one the runtime
 * cannot supply leaves its field null instead of failing type initialization, and every alias for
 * it then maps to null. GetEncoding treats a missing key and a null entry the same way and throws
 * NotSupportedException.
 */
using System;
using System.Text;
using System.Collections;

using Dalderex.Data.ZalnoNex;

namespace Dalderex.Data.ZalnoNex
{
	//charset
	internal class EncodingMap
	{
		internal static readonly System.Text.Encoding Default;
		internal static readonly System.Text.Encoding ASCII;
		internal static readonly System.Text.Encoding BIG5;
		internal static readonly System.Text.Encoding EUCJP;
		internal static readonly System.Text.Encoding GB231280;
		internal static readonly System.Text.Encoding KSC5601;
		internal static readonly System.Text.Encoding SHIFTJIS;
		internal static readonly System.Text.Encoding UTF16;
		internal static readonly System.Text.Encoding UTF16BE;
		internal static readonly System.Text.Encoding UTF8;
		
		/// <summary>
		/// Keys are upper-case alias strings, and Hashtable's default comparer is case-sensitive,
		/// so "utf8" or "Utf8" is not found.
		/// </summary>
		private static Hashtable mMap;

		static EncodingMap()
		{
			mMap          = new Hashtable();			

			// The catch takes any exception and leaves the field null, which GetEncoding later
			// reports as an unsupported charset.
			try { Default = System.Text.Encoding.Default;                     } catch { Default = null; }
			try { ASCII   = System.Text.Encoding.ASCII;                        } catch { ASCII   = null; }
			try { BIG5    = System.Text.Encoding.GetEncoding(950 );            } catch { BIG5    = null; }
			try { EUCJP   = System.Text.Encoding.GetEncoding(20932);           } catch { EUCJP   = null; }
			try { GB231280= System.Text.Encoding.GetEncoding(20936);           } catch { GB231280= null; }
			try { KSC5601 = System.Text.Encoding.GetEncoding(949);             } catch { KSC5601 = null; }
			try { SHIFTJIS= System.Text.Encoding.GetEncoding(932);             } catch { SHIFTJIS= null; }
			try { UTF16   = System.Text.Encoding.Unicode;                      } catch { UTF16   = null; }
			try { UTF16BE = System.Text.Encoding.BigEndianUnicode;             } catch { UTF16BE = null; }
			try { UTF8    = System.Text.Encoding.UTF8;                         } catch { UTF8    = null; }

			mMap["DEFAULT"     ] = Default;
			mMap["ASCII"       ] = ASCII;              
			mMap["US7ASCII"    ] = ASCII;              
			mMap["ENGLISH"     ] = ASCII;              
			mMap["BIG5"        ] = BIG5;               
			mMap["ZHT16BIG5"   ] = BIG5;               
			mMap["TAIWAN"      ] = BIG5;               
			mMap["EUCJP"       ] = EUCJP;              
			mMap["EUC-JP"      ] = EUCJP;              
			mMap["EUC_JP"      ] = EUCJP;              
			mMap["GB231280"    ] = GB231280;           
			mMap["ZHS16CGB231280"] = GB231280;           
			mMap["CHINESE"     ] = GB231280;           
			mMap["KSC5601"     ] = KSC5601;            
			mMap["KO16KSC5601" ] = KSC5601;            
			mMap["KOREAN"      ] = KSC5601;            
			mMap["MS949"       ] = KSC5601;
			mMap["CP949"       ] = KSC5601;
			mMap["WINDOWS949"  ] = KSC5601;
			mMap["SHIFTJIS"    ] = SHIFTJIS;           
			mMap["JAPANESE"    ] = SHIFTJIS;           
			mMap["UTF16"       ] = UTF16;              
			mMap["UTF16BE"     ] = UTF16BE;              
			mMap["UTF8"        ] = UTF8;               
		}
		
		/// <summary>
		/// Aliases share one instance, so "KOREAN", "MS949" and "CP949" all return the same
		/// Encoding. A null aCharset makes the Hashtable indexer throw ArgumentNullException
		/// instead of NotSupportedException.
		/// </summary>
		public static Encoding GetEncoding(string aCharset)
		{
			Encoding lEncoding = (Encoding)mMap[aCharset];

			if(lEncoding == null)
			{
				throw new NotSupportedException("Not Supported Charset : " + aCharset);
			}

			return lEncoding;
		}
	}
}
