/*
 * Subscribes four handlers to COMMDEFINE events, so that struct-ID type lookup, header bytes, and
 * communication-code names and descriptions are supplied by this class. Each handler returns early
 * if an earlier handler already produced a result, which it checks through isTransed or an empty
 * Result.
 */
using sydetro;
using sydetro.Type;
using System;

namespace LibrarySolution
{
    public static partial class COMMCODEINFO
    {
		/// <summary>
		/// COMMDEFINE의 형식 변환, Header, 통신코드 명칭/설명 이벤트에 연결한다.
		/// </summary>
		static COMMCODEINFO()
		{
			COMMDEFINE.DefaultTypeTrans += COMMDEFINE_DefaultTypeTrans;
			COMMDEFINE.HeaderToByteEvent += COMMDEFINE_HeaderToByteEvent;
			COMMDEFINE.CommCodeName += COMMDEFINE_CommCodeName;
			COMMDEFINE.CommCodeDesc += COMMDEFINE_CommCodeDesc;
		}

		private static void COMMDEFINE_DefaultTypeTrans(object sender, sydetro.Type.COMMDEFINE.DefaultTypeTransArgs e)
		{
			// Only a null target, or a type whose full name contains one of these two struct
			// names, is resolved here; other types pass through unchanged.
			if (e.TargetType == null || e.TargetType.FullName.indexOfEx("GraphicsCommStruct") >= 0 || e.TargetType.FullName.indexOfEx("HwCommStruct") >= 0)
			{
				StructIDEnum structIDEnum = (StructIDEnum)e.StructID;
				// IDs not defined in StructIDEnum leave TargetType and isTransed untouched.
				if (!e.isTransed && Enum.IsDefined(typeof(StructIDEnum), structIDEnum))
				{
					e.TargetType = GetClassTypeByStructID((StructIDEnum)e.StructID);
					e.isTransed = true;
				}
			}
		}

		private static void COMMDEFINE_HeaderToByteEvent(object sender, sydetro.Type.COMMDEFINE.HeaderToByteEventArgs e)
		{
			// The header is written as an int length, a short struct ID, then a short version; a
			// null target writes length 0 and the requested targetVersion.
			if (!e.isTransed)
			{
				if (e.Target == null)
				{
					e.bb.Add(0);
				}
				else
				{
					int num = e.Target.GetLength(CommWorkMode.Return0TypeModeCount, e.targetVersion);
					e.bb.Add(num);
				}
				e.bb.Add((short)e.StructID);
				if (e.Target == null)
				{
					e.bb.Add((short)e.targetVersion);
				}
				else
				{
					e.bb.Add((short)e.Target.Version);
				}
				e.isTransed = true;
			}
		}

		private static void COMMDEFINE_CommCodeName(object sender, sydetro.Type.COMMDEFINE.CommCodeNameArgs e)
		{
			// A name is looked up only when no earlier handler has supplied one.
			if (e.Result == "")
			{
				e.Result = GetCommCodeName((HwCommCode)(int)e.Code);
			}
		}

		private static void COMMDEFINE_CommCodeDesc(object sender, sydetro.Type.COMMDEFINE.CommCodeDescArgs e)
		{
			if (e.Result == "")
			{
				e.Result = GetCommCodeDesc((HwCommCode)(int)e.Code);
			}
		}
	}
}
