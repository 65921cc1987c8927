namespace sydetro
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Collections.Specialized;
    using sydetro.Type;

    public static class ExtensionEnum
    {
        /// <summary>
        /// 이넘 열거형에서 스트링 이름에 해당하는 값을 가져옵니다.
        /// </summary>
        /// <param name="_enum"></param>
        /// <returns></returns>
        public static int GetEnumValue(this Enum _enum, string name)
        {
            return iasm.Convert.GetEnumValue(_enum, name);
        }

        /// <summary>
        /// The name the enum declares first for this value. Another spelling declared after it as
        /// an alias (Int = dIntArray) has the same value, and ToString may give either name; this
        /// gives the first. A value with no name of its own gives ToString's text.
        /// </summary>
        public static string ToDeclaredName(this Enum _enum)
        {
            foreach (var f in _enum.GetType().GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
                if (f.GetValue(null).Equals(_enum)) return f.Name;
            return _enum.ToString();
        }

        public static NameValueCollection ToCollection(this Enum _enum)
        {
            return iasm.Convert.ToCollection(_enum);
        }

        /// <summary>
        /// C# 형식으로 이름/값을 리스트타입으로 반환합니다.
        /// </summary>
        /// <param name="_enum">리턴받을 열거형</param>
        /// <returns>리스트</returns>
        /// <remarks></remarks>
        public static List<NameValue> ToListNameValue(this Enum _enum)
        {
            return iasm.Convert.ToListNameValue(_enum);
        }

        /// <summary>
        /// C# 형식으로 이름/값을 리스트타입으로 반환합니다.
        /// </summary>
        /// <param name="_enum">리턴받을 열거형의 타입</param>
        /// <returns>리스트</returns>
        /// <remarks></remarks>
        public static List<NameValue> ToListNameValue(this System.Type _enum)
        {
            return iasm.Convert.ToListNameValue(_enum);
        }

        /// <summary>
        /// Maps presence to Korean display labels. Any status not listed returns an empty string
        /// instead of throwing.
        /// </summary>
        public static string ToStringClientUserStatus(this ClientUserStatus tt)
        {
            string retS = "";

            if (tt == ClientUserStatus.Online)
            {
                retS = "온라인";
            }
            else if (tt == ClientUserStatus.NoSeat)
            {
                retS = "자리비움";
            }
            else if (tt == ClientUserStatus.AnotherWorking)
            {
                retS = "다른용무중";
            }

            return retS;
        }

    }
}
