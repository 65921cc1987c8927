using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using sydetro.Type;
using System.Collections;
using System.IO;
using System.Linq;
using System.Drawing;
using Point = System.Windows.Point;

namespace sydetro
{
    /// <summary>
    /// 배열, 리스트, NameValueCollection 클레스 확장
    /// </summary>
    public static class ExtensionArray
    {
        /// <summary>
        /// 배열에 값이 있는지 확인 (iasm.Identify.isExistInArray)
        /// </summary>
        public static bool isExistInArray(this string[] source, string targetData)
        {
            return iasm.Identify.isExistInArray(source, targetData);
        }
        public static bool isExistInArray(this System.Type[] source, System.Type targetData)
        {
            return iasm.Identify.isExistInArray(source, targetData);
        }
        /// <summary>
        /// 디버깅을 위해 배열정보를 \t,\r\n 로 분석하여 구분자를 넣어 스트링으로 표시합니다. 
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string ToStringDebug(this string[] source)
        {
            return iasm.Convert.ToStringDebug(source);
        }
        /// <summary>
        /// string 배열을 int List 배열로 변경합니다.
        /// </summary>
        /// <param name="IntList"></param>
        /// <returns></returns>
        public static List<int> ToListInt(this string[] source)
        {
            List<int> Result = new List<int>();
            for (int i = 0; i < source.Length; i++)
                Result.Add(source[i].ToInteger());
            return Result;
        }
        
        /// <summary>
        /// 디버깅을 위해 배열정보를 \t,\r\n 로 분석하여 구분자를 넣어 스트링으로 표시합니다. 
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string ToStringDebug(this List<string> source)
        {
            return iasm.Convert.ToStringDebug(source);
        }
        /// <summary>
        /// string 배열을 int 배열로 변환 합니다.
        /// </summary>
        /// <param name="IntList"></param>
        /// <returns></returns>
        public static int[] ToIntArray(this string[] source, bool skipEmptyText = false)
        {
            int[] Result = new int[source.Length];
            for (int i = 0; i < source.Length; i++)
            {
                if (skipEmptyText && source[i].ToTrim() == "")
                    continue;
                else
                    Result[i] = ExtensionString.ToInteger(source[i]);
            }
            
            return Result;
        }

        /// <summary>
        /// NameValueCollection 을 nv 구분자 인자로 data 구분자로 모든 정보를 스트링 타입으로 변경
        /// </summary>
        /// <param name="dicSource"></param>
        /// <param name="spData"></param>
        /// <param name="nvSP"></param>
        /// <returns></returns>
        public static string ToAppendString(this NameValueCollection source, string spData=",", string nvSP="=")
        {
            return iasm.Convert.ToAppendString(source, spData, nvSP);
        }
        /// <summary>
        /// NameValue variable type
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static List<NameValue> ToListNameValue(this NameValueCollection source)
        {
            List<NameValue> result = new List<NameValue>();
            for (int i = 0; i < source.Count; i++)
            {
                result.Add(new NameValue (source.GetKey(i),source.Get(i)));
            }
            return result;
        }

        /// <summary>
        /// NameValueCollection 의 Key 배열을 변환 idx 순서
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string[] ToArrayKey(this NameValueCollection source)
        {
            List<string> result = new List<string>();
            for (int i = 0; i < source.Count; i++)
                result.Add(source.GetKey(i));
            return result.ToArray();
        }
        /// <summary>
        /// NameValueCollection 의 값 배열을 변환 idx 순서
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string[] ToArrayData(this NameValueCollection source)
        {
            List<string> result = new List<string>();
            for (int i = 0; i < source.Count; i++)
                result.Add(source.Get(i));
            return result.ToArray();
        }
        /// <summary>
        /// 배열 객체를 뒤집 어서 표현합니다.msb를 앞에 표시합니다.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static string ToAppendString(this StringCollection source,string spData = ",")
        {
            return iasm.Convert.ToAppendString(source, spData);
        }
        /// <summary>
        /// 자료 사이에 구분자를 넣어 스트링으로 반납 합니다.<para/>\t,\r\n 로 분석하여 구분자를 넣어 스트링으로 표시합니다. 
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="spData">Data Separator</param>
        /// <returns></returns>
        public static string ToAppendString(this string[] source, string spData = ",")
        {
            return iasm.Convert.ToAppendString(source, spData);
        }
        /// <summary>
        /// 자료 사이에 구분자를 넣어 스트링으로 변환 합니다.<para/>\t,\r\n 로 분석하여 구분자를 넣어 스트링으로 표시합니다. 
        /// </summary>
        /// <param name="Source"></param>
        /// <param name="spData"></param>
        /// <param name="spData2"></param>
        /// <returns></returns>
        public static string ToAppendString(this List<string> source, string spData = ",")
        {
            return iasm.Convert.ToAppendString(source, spData);
        }
        /// <summary>
        /// 리스트에 정의된 목록을 이름,값Pair로 표시하여 반환 합니다. 
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static List<NameValue> ToNameValueList(this List<string> source)
        {
            List<NameValue> result = new List<NameValue>();
            for (int i = 0; i < source.Count; i++)
            {
                result.Add(new NameValue (source[i],source[i]));
            }
            return result;
        }
        /// <summary>
        /// 자료 사이에 구분자를 넣어 스트링으로 반납 합니다.<para/>\t,\r\n 로 분석하여 구분자를 넣어 스트링으로 표시합니다. 
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="spData">Data Separator</param>
        /// <returns></returns>
        public static string ToAppendString(this int[] source, string spData=",")
        {
            return iasm.Convert.ToAppendString(source, spData);
        }
        /// <summary>
        /// 자료 사이에 구분자를 넣어 스트링으로 반납 합니다.<para/>\t,\r\n 로 분석하여 구분자를 넣어 스트링으로 표시합니다. 
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="spData">Data Separator</param>
        /// <returns></returns>
        public static string ToAppendString(this float[] source, string spData = ",")
        {
            return iasm.Convert.ToAppendString(source, spData);
        }
        /// <summary>
        /// Pair List를 Dictionary 타입으로 변환 합니다. //이름 조합 ~TransNV(~) :: ~(이름) ~(값) -안붙이면 (값) (이름)으로 배열이 형성
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="TransNV">if set to <c>true</c> [trans nv].</param>
        public static NameValueCollection ToNameValueCollection(this List<NameValue> source, bool TransNV = false)
        {
            NameValueCollection result = new NameValueCollection();
            for (int i = 0; i < source.Count; i++)
            {
                if (TransNV)
                {
                    result.Set(source[i].Value, source[i].Name);
                }
                else
                {
                    result.Set(source[i].Name, source[i].Value);
                }
            }
            return result;
        }
        /// <summary>
        /// ListName에서 주어진 값을 이용하여 Name를 리턴 합니다. //ToTrimLower()를 실행 하여 변환 -ToTrim() 실행 ::find_name이 대상 이름
        /// </summary>
        /// <param name="find_value">찾으려는 timer 이름.</param>
        /// <returns></returns>
        public static string GetNameData (this List<NameValue> source, string find_value)
        {
            find_value = find_value.ToTrimLower();
            string result = "";
            for (int i = 0; i < source.Count; i++)
            {
                if (source[i].Value.ToTrimLower() == find_value)
                {
                    result = source[i].Name;
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// 값을 찾습니다.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="find_name"></param>
        /// <returns></returns>
        public static string GetValuData(this List<NameValue> source, string find_name)
        {
            find_name = find_name.ToTrimLower();
            string result = "";
            for (int i = 0; i < source.Count; i++)
            {
                if (source[i].Name.ToTrimLower() == find_name)
                {
                    result = source[i].Value;
                    break;
                }
            }
            return result;
        }
        
        /// <summary>
        /// List<Point source class에 대한 CSV 정보를 만듭니다.
        /// </summary>
        /// <param name="datas"></param>
        /// <param name="Title"></param>
        /// <returns></returns>
        public static string ToCSV(this List<Type.POINT> datas, string Title="")
        {
            return iasm.Convert.ToCSV(datas, Title);
        }

        /// <summary>
        /// List<Point source class에 대한 IE Debug 정보를 만듭니다.
        /// </summary>
        /// <param name="Datas"></param>
        /// <param name="Title"></param>
        public static string DebugIE(this List<Type.POINT> Datas, string Title = "", string tbWidth = "100%", bool runie = true)
        {
            return iasm.Convert.DebugIE(Datas, Title, tbWidth, runie);
        }

        /// <summary>
        /// 배열을 정렬이 가능한 SortedList로 변경 합니다.
        /// <para/>System.Collections.Generic.SortedList<para/>
        /// </summary>
        /// <param name="files"></param>
        /// <returns></returns>
        public static System.Collections.Generic.SortedList<string, FileInfoData> ToFileSortedStruct(this string[] files)
        {
            System.Collections.Generic.SortedList<string, FileInfoData> sortList = new System.Collections.Generic.SortedList<string, FileInfoData>();
            for (int i = 0; i < files.Length; i++)
            {
                FileInfoData fi = new FileInfoData(files[i]);
                sortList.Add(i.ToZeroString(20), fi);
            }
            return sortList;
        }
        /// <summary>
        /// 배열을 List 타임으로 변경 합니다.
        /// <para/>System.Collections.Generic.List<para/>
        /// </summary>
        /// <param name="files"></param>
        /// <returns></returns>
        public static System.Collections.Generic.List<FileInfoData> ToFileListStruct(this string[] files)
        {
            System.Collections.Generic.List<FileInfoData> List = new System.Collections.Generic.List<FileInfoData>();
            for (int i = 0; i < files.Length; i++)
            {
                FileInfoData fi = new FileInfoData(files[i]);
                List.Add(fi);
            }
            return List;
        }
        /// <summary>
        /// 배열을 List 타임으로 변경 합니다.
        /// <para/>System.Collections.Generic.List<para/>
        /// </summary>
        /// <param name="files"></param>
        /// <returns></returns>
        public static FileInfoData[] ToFileArrayStruct(this string[] files)
        {
            FileInfoData[] Files = new sydetro.Type.FileInfoData[files.Length];
            for (int i = 0; i < files.Length; i++)
            {
                FileInfoData fi = new FileInfoData(files[i]);
                Files[i]= fi;
            }
            return Files;
        }
        /// <summary>
        /// 배열을 정렬이 가능한 SortedList로 변경 합니다.
        /// <para/>System.Collections.Generic.SortedList<para/>
        /// </summary>
        /// <param name="folders"></param>
        /// <returns></returns>
        public static System.Collections.Generic.SortedList<string, DirInfoData> ToDirSortedStruct(this string[] folders)
        {
            System.Collections.Generic.SortedList<string, DirInfoData> sortList = new System.Collections.Generic.SortedList<string, DirInfoData>();
            for (int i = 0; i < folders.Length; i++)
            {
                DirInfoData fi = new DirInfoData(folders[i]);
                sortList.Add(i.ToZeroString(20), fi);
            }
            return sortList;
        }
        /// <summary>
        /// 배열을 List 타임으로 변경 합니다.
        /// <para/>System.Collections.Generic.List<para/>
        /// </summary>
        /// <param name="folders"></param>
        /// <returns></returns>
        public static System.Collections.Generic.List<DirInfoData> ToDirListStruct(this string[] folders)
        {
            System.Collections.Generic.List<DirInfoData> List = new System.Collections.Generic.List<DirInfoData>();
            for (int i = 0; i < folders.Length; i++)
            {
                DirInfoData fi = new DirInfoData(folders[i]);
                List.Add(fi);
            }
            return List;
        }
        /// <summary>
        /// 배열을 List 타임으로 변경 합니다.
        /// <para/>System.Collections.Generic.List<para/>
        /// </summary>
        /// <param name="folders"></param>
        /// <returns></returns>
        public static DirInfoData[] ToDirArrayStruct(this string[] folders)
        {
            DirInfoData[] Files = new sydetro.Type.DirInfoData[folders.Length];
            for (int i = 0; i < folders.Length; i++)
            {
                DirInfoData fi = new DirInfoData(folders[i]);
                Files[i] = fi;
            }
            return Files;
        }

        public static string ToHtmlDebug(this Point[,] data,bool RunIE=false,string HeadTitle="",string HeadUnderText = "", string tbWidth = "100%")
        {
            StringWriter HTML = new StringWriter();

            int dy = data.GetLength(0);
            int dx = data.GetLength(1);

            HTML.WriteLine("<style>");
            HTML.WriteLine("BODY");
            HTML.WriteLine(" {");
            HTML.WriteLine("\t line-height:150%;font-family:NanumGothic,나눔고딕,NanumGothicWeb,'맑은 고딕','Malgun Gothic',Dotum;");
            HTML.WriteLine(" }");
            HTML.WriteLine("</style>");
            HTML.WriteLine("");
            HTML.WriteLine("<h3>" + HeadTitle + "</h3>");
            HTML.WriteLine(HeadUnderText);

            HTML.WriteLine("<table border=\"0\" cellspacing=\"1\" cellpadding=\"4\" "
                + (tbWidth != "" ? " width=\"" + tbWidth + "\" " : "")
                + " bgcolor=\"#cccccc\" bordercolor=\"#cccccc\">");
            HTML.WriteLine("    <tr height=\"35\">"); ;
            HTML.WriteLine("        <th bgcolor=\"whitesmoke\" style=\"color: gray; font-size: 10px;\" width=50> Row </th>");
            for (int i = 0; i < dy; i++)
                HTML.WriteLine("        <th bgcolor=\"whitesmoke\" style=\"color: black; font-size: 10px;\" width=50> Col" + (i + 1).FormatNumber() + " </th>");

            HTML.WriteLine("    </tr>");
            String Bgcolor = "white";

            for (int i = 0; i < dx; i++)
            {
                HTML.WriteLine("    <tr height=\"32\">"); ;
                HTML.WriteLine("        <td bgcolor=\"whitesmoke\" align=\"center\" style=\"color: rgb(88, 89, 91); font-size: 12px;\">" + (i + 1).FormatNumber()+ "</td>");

                for (int j = 0; j < dy; j++)
                {
                    HTML.WriteLine("        <td bgcolor=\"" + Bgcolor + "\" align=\"center\" style=\"color: black; font-size: 12px;\">" + data[j, i] + "</td>");
                }
                HTML.WriteLine("    </tr>");
            }
            HTML.WriteLine("</table>");
            HTML.WriteLine("");
            if (RunIE)
                iasm.Process.RunInternetExplorerHtml(HTML.ToString());
            return HTML.ToString().ToTrim("");
        }
    }
}
