using System;
using System.Drawing;
using System.IO;

namespace sydetro {

    /// <summary>
    /// Extension methods over string, byte[], StringWriter and System.Type; most members forward
    /// straight to iasm.Convert, so null and empty handling for those is whatever that method
    /// does.
    /// </summary>
    public static class ExtensionString {
        public static int GetWordCount(this string str) {
            return iasm.Convert.GetWordCount(str);
        }

        /// <summary>
        ///   문자열에서 지정된 문자가 몇 개 들어 있는지 Count 합니다.
        /// </summary>
        /// <param name="str">원본 문자열</param>
        /// <param name="TargetChar">개수를 구할 문자</param>
        public static int GetCharCount(this string str, string TargetChar)
        {
            int retval = 0;
            // A negative index means the target never occurs, so the count stays 0 without
            // splitting.
            if (indexOfEx(str, TargetChar) < 0)
            {
            }
            else
            {
                // Splitting on the target yields one more piece than there are occurrences, so
                // "a,b,c" with "," gives 3 pieces and a count of 2.
                string[] arr = Split(str, TargetChar);
                retval = arr.Length - 1;
            }
            return retval;
        }




        /// <summary> 뒷부분 숫자외의 문자열만 가져옮 </summary> 
        public static string GetMixAfterNumber(this string source)
        {
            return iasm.Convert.GetMixAfterNumber(source);
        }
        /// <summary> 돌림자 앞부분 문자열만 반환 함 </summary> 
        public static string GetMixBeforeNumber(this string source)
        {
            return iasm.Convert.GetMixBeforeNumber(source);
        }

        /// <summary>
        ///   실제로 bit값으로 계산해서 가지고 있는 bit 갯수를 반환
        /// </summary>
        /// <param name="bitString"></param>
        public static int GetOnBitCount(this string bitString) {
            return iasm.Convert.GetOnBitCount(bitString, null);
        }
        /// <summary>
        ///   실제로 bit값으로 계산해서 가지고 있는 bit 갯수를 반환
        /// </summary>
        /// <param name="bitString">Bit 검사를 할 문자열</param>
        /// <param name="existBit">형식상 확인할 실제ON인 문자열 default는 1</param>
        public static int GetOnBitCount(this string bitString, string existBit) {
            return iasm.Convert.GetOnBitCount(bitString, existBit);
        }

        /// <summary>
        /// null이 아닐 때는 trim 을 liturn
        /// null은 ""을 return
        /// </summary>
        public static string Validate(this string str) {
            return iasm.Convert.Validate(str);
        }
        /// <summary>
        ///   문자열을 Trim() 합니다.
        /// </summary>
        public static string ToTrim(this string str) {
            // Null returns "" here before iasm.Convert.ToTrim is reached.
            if (str is null) return ""; else return iasm.Convert.ToTrim(str);
        }

        /// <summary>
        ///   문자열을 Trim() 후 소문자로 변환합니다.
        /// </summary>
        public static string ToTrimLower(this string str) {
            return iasm.Convert.ToTrimLower(str);
        }
        public static string ToFirstCharUpper(this string source) {
            return iasm.Convert.ToFirstCharUpper(source);
        }

        /// <summary>
        ///   문자열을 정수로 변경합니다.
        /// </summary>
        /// <param name="str">문자열</param>
        public static int ToInteger(this string str) {
            return iasm.Convert.ToInteger((object)str);
        }

        /// <summary>
        ///   문자열을 초성만 뺀 나머지 글자로 출력
        /// </summary>
        public static string ToChoSong(this string str) {
            return iasm.Convert.ToChoSong(str);
        }

        /// <summary>
        ///   문자열을 부호없는 정수로 변경합니다.
        /// </summary>
        /// <param name="str">문자열</param>
        public static uint ToUInteger(this string str) {
            return iasm.Convert.ToUInteger((object)str);
        }

        /// <summary>
        ///   문자열을 Short으로 변경합니다.
        /// </summary>
        /// <param name="str">문자열</param>
        public static short ToShort(this string str) {
            return iasm.Convert.ToShort((object)str);
        }

        /// <summary>
        ///   문자열을 부호없는 Short으로 변경합니다.
        /// </summary>
        /// <param name="str">문자열</param>
        public static ushort ToUShort(this string str) {
            return iasm.Convert.ToUShort((object)str);
        }

        /// <summary>
        ///   문자열을 long으로 변경합니다.
        /// </summary>
        /// <param name="str">문자열</param>
        public static long ToLong(this string str) {
            return iasm.Convert.ToLong(str);
        }

        /// <summary>
        ///   문자열을 부호없는 long으로 변경합니다.
        /// </summary>
        /// <param name="str">문자열</param>
        public static ulong ToULong(this string str) {
            return iasm.Convert.ToULong(str);
        }

        /// <summary>
        ///   문자열을 float형으로 변경합니다.
        /// </summary>
        /// <param name="str">문자열</param>
        public static float ToFloat(this string str) {
            return iasm.Convert.ToFloat(str);
        }

        /// <summary>
        ///   문자열을 double형으로 변경합니다.
        /// </summary>
        /// <param name="str">문자열</param>
        public static double ToDouble(this string str) {
            return iasm.Convert.ToDouble(str);
        }

        /// <summary>
        ///   문자열을 bool형으로 변경합니다.
        /// </summary>
        /// <param name="str">문자열</param>
        public static bool ToBool(this string str) {
            return iasm.Convert.ToBool(str);
        }

        /// <summary>
        ///   문자열을 날짜로 변경합니다.
        ///   ex=>StrToDateTime("20060101000000")
        ///       StrToDateTime("20060101");
        /// </summary>
        public static DateTime ToDateTime(this string str) {
            return iasm.Convert.ToDateTime(str);
        }



        /// <summary>
        ///   패스워드 치환문자로 문자열 만들기
        /// </summary>
        public static string ToPasswordChar(this string source) {
            return iasm.Convert.ToPasswordChar(source);
        }

        /// <summary>
        ///   패스워드 치환문자로 문자열 만들기
        /// </summary>
        public static string ToPasswordChar(this string source, string replaceChar) {
            return iasm.Convert.ToPasswordChar(source, replaceChar);
        }

        /// <summary>
        ///   문자열를 숫자로 만들어 주며 그 숫자로 된 글자만 만드는데 앞에는 0으로 채워서 만들어 줍니다.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="totalLength">몇자리까지 만들것인가를 정합니다.</param>
        public static string ToZeroString(this string source, int totalLength) {
            return iasm.Convert.ToZeroString(source, totalLength);
        }

        /// <summary>
        ///   문자열을 지정된 길이만큼 채움 문자로 채워 줍니다.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="totalLength">몇자리까지 만들것인가를 정합니다.</param>
        /// <param name="SP">채울 문자</param>
        /// <param name="isLeft">왼쪽에 채울지 여부</param>
        public static string ToSpaceString(this string source, int totalLength, string SP = " ", bool isLeft = true) {
            return iasm.Convert.ToSpaceString(source, totalLength, SP, isLeft);
        }

        /// <summary>
        ///   문자열을 화면에 보여주는 출력해주는 MessageBox가 아닌 curState.Message등에 보여줄때 이용
        /// </summary>
        public static string ToFileText(this string source) {
            return iasm.Convert.ToFileText(source);
        }

        /// <summary>
        ///   문자열을 RTF 형식에 맞는 구문으로 변경, 기본 값 출력
        /// </summary>
        public static string ToRTF(this string text) {
            // Defaults are black, size 11, no bold, underline, strike or italic, and no trailing
            // line break.
            return iasm.Convert.ToRTF(text, Color.Black, 11, false, false, false, false, false);
        }

        /// <summary>
        ///   문자열을 Rtf형식에 맞는 구문으로 변경
        /// </summary>
        public static string ToRTF(this string text, Color color, int fontSize, bool IsBold, bool IsUnderLine, bool IsStrike, bool IsItalic, bool addEnter) {
            return iasm.Convert.ToRTF(text, color, fontSize, IsBold, IsUnderLine, IsStrike, IsItalic, addEnter);
        }




        public static string InsertString(this string source, int CharNo, string Inststr) {
            return iasm.Convert.InsertString(source, CharNo, Inststr);
        }

        public static string ReplaceOneChar(this string source, int CharNo, string reaplcestr) {
            return iasm.Convert.ReplaceOneChar(source, CharNo, reaplcestr);
        }

        /// <summary>
        /// 해당만큼 글자를 앞뒤로 공백으로 채워서 반화하고 넘어가는 문자열은 짤림
        /// </summary>
        /// <param name="source">원문</param>
        /// <param name="targetLength">목표길이</param>
        /// <returns></returns>
        public static string ToFixedString(this string source, int targetLength) {
            return iasm.Convert.ToFixedString(source, targetLength);
        }

        public static string ToFixedString(this string source, int targetLength,
                                            sydetro.Type.TextDirection direction, char blankchar, bool ifOverReturnSource) {
            return iasm.Convert.ToFixedString(source,
                            targetLength, direction, blankchar, ifOverReturnSource);
        }




        public static string ToHTMLContents(this string Content) {
            return iasm.Html.MakeContents(Content);
        }


        public static string ToHTMLContents(this string Content, sydetro.Type.ContentStyle Contenttype) {
            return iasm.Html.MakeContents(Content, Contenttype);
        }




        /// <summary>
        ///   두 문자열 사이를 추출
        /// </summary>
        public static string Substring(this string source, string startText, string endText) {
            return iasm.Convert.Substring(source, startText, endText);
        }

        /// <summary>
        ///   두 문자열 사이를 추출 후 구분된 문자열 포함 여부 결정
        /// </summary>
        public static string Substring(this string source, string startText, string endText,
                                               bool includeStartText, bool includeEndText) {
            // The trailing true is passed through on every overload of this family; only the
            // include flags differ between them.
            return iasm.Convert.Substring(source, startText, endText, includeStartText, includeEndText, true);
        }

        /// <summary>
        /// 하나의 문자열 안에 여러개의 문자열 중 StartText와 EndText 사이를 잘라 배열로 반환합니다.
        /// StartText와 EndText는 유일하게 존재해야 합니다. (재귀호출하기 때문임) 중복을 해제한 Array를 return합니다.
        /// OnlyText는 true를 넘길시 SubString(,true,true)를 호출합니다.
        /// </summary>
        public static string[] SubstringList(this string source, string startText, string endText, bool includeStartText = true, bool includeEndText = true) {
            return iasm.Convert.SubstringList(source, startText, endText, includeStartText, includeEndText);
        }

        /// <summary>
        ///   두 문자열 사이를 추출 후 구분된 문자열 포함 여부 결정
        /// </summary>
        public static string Substring(this string source, string startText, string endText,
                                                            bool includeStartEndText) {
            // A single flag drives both the start and the end inclusion, so the two markers are
            // either both kept or both dropped.
            return iasm.Convert.Substring(source, startText, endText, includeStartEndText, includeStartEndText, true);
        }

        /// <summary>
        ///   구분문자로 문자열을 배열로 나누어준다.
        /// </summary>
        public static string[] Split(this string sourceText, string setpVar) {
            return iasm.Convert.Split(sourceText, setpVar);
        }

        /// <summary>
        ///   문자열 앞자리 부터 지정된 숫자만큼 반환한다.
        ///   ex)Left("APK", 2) => "AP"
        /// </summary>
        public static string Left(this string sourceText, int length) {
            return iasm.Convert.Left(sourceText, length);
        }

        /// <summary>
        /// Compares only the first compairText.Length characters, trimmed and lower-cased, so "
        /// ABc" starts with "ab" is decided on "  a" against "ab" after trimming; leading spaces
        /// count toward the length taken. A null compairText throws on .Length.
        /// </summary>
        public static bool StartWith(this string sourceText, string compairText) {
            bool retval = false;
            if (Left(sourceText, compairText.Length).ToTrimLower() == compairText.ToTrimLower()) retval = true;
            return retval;
        }

        /// <summary>
        /// Same rule as StartWith but on the rightmost compairText.Length characters.
        /// </summary>
        public static bool EndWith(this string sourceText, string compairText) {
            bool retval = false;
            if (Right(sourceText, compairText.Length).ToTrimLower() == compairText.ToTrimLower()) retval = true;
            return retval;
        }

        /// <summary>
        /// 문자열 왼쪽에서 지정된 단어라면 단어를 리턴하고 없다면 문자열을 리턴 합니다.
        /// </summary>
        public static string Left(this string line, char character) {
            return iasm.Convert.Left(line, character);
        }

        /// <summary>
        ///   문자열 뒷자리 부터 지정된 숫자만큼 반환한다.
        /// </summary>
        public static string Right(this string sourceText, int length) {
            return iasm.Convert.Right(sourceText, length);
        }

        /// <summary>
        /// 문자열 뒤에서 지정된 단어라면 단어를 리턴하고 없다면 문자열을 리턴 합니다
        /// </summary>
        public static string Right(this string line, char character) {
            return iasm.Convert.Right(line, character);
        }

        /// <summary>
        ///   입력한 스트링까지 포함하여 오른쪽 문자열을 잘라낸다.
        ///   ex) RemoveLeft("abcd","bc") => abc
        /// </summary>
        public static string RemoveLeft(this string sourceText, string CatString) {
            return iasm.Convert.RemoveLeft(sourceText, CatString);
        }

        /// <summary>
        ///   문자열 앞에서부터 몇글자
        /// </summary>
        public static string RemoveLeft(this string sourceText, int Length) {
            return iasm.Convert.RemoveLeft(sourceText, Length);
        }

        /// <summary>
        ///   CatString 스트링까지 포함하여 잘라낸다.
        /// </summary>
        public static string RemoveRight(this string sourceText, string CatString) {
            return iasm.Convert.RemoveRight(sourceText, CatString);
        }

        /// <summary>
        ///   문자열 뒤에서부터 몇글자
        /// </summary>
        public static string RemoveRight(this string sourceText, int Length) {
            return iasm.Convert.RemoveRight(sourceText, Length);
        }

        /// <summary>
        ///   문자열 왼쪽에 ","를 붙여준다.
        ///   단 ""인데 ","가 붙이면 "","이 되는것을 방지
        /// </summary>
        public static string AddLeft(this string source, string chkString) {
            return iasm.Convert.AddLeft(source, chkString);
        }

        /// <summary>
        ///   문자열 오른쪽에 ","를 붙여준다.
        ///   단 ""인데 ","가 붙이면 "","이 되는것을 방지
        /// </summary>
        public static string AddRight(this string source, string chkString) {
            return iasm.Convert.AddRight(source, chkString);
        }

        /// <summary>
        ///   문자열의 공백을 제거합니다.
        /// </summary>
        public static string RemoveSpace(this string sourceText) {
            return iasm.Convert.RemoveSpace(sourceText);
        }

        public static string MakeSpace(this string source, int TotalSpace) {
            return iasm.Convert.MakeSpace(source, TotalSpace);
        }

        /// <summary>
        /// 문자가 일정하게 1칸의 공백이 있는지 체크하여 공백을 수정해준다.
        /// </summary>
        public static string MakeInsideSpace(this string sourceText, string oneSpace = " ") {
            return iasm.Convert.MakeInsideSpace(sourceText, 1, oneSpace);
        }
        /// <summary>
        /// 문자가 일정글자마다  일정하게 1칸의 공백이 있는지 체크하여 공백을 수정해준다.
        /// </summary>
        public static string MakeInsideSpace(this string sourceText, int PerCharCount, string oneSpace = " ") {
            return iasm.Convert.MakeInsideSpace(sourceText, PerCharCount, oneSpace);
        }

        /// <summary>
        ///   문자열 바이트 수를 estrItem로 잘라 리턴해 준다.
        /// </summary>
        public static string MakeLimit(this string sourceText, int maxBytes,
                                                string afterString = "..") {
            return iasm.Convert.MakeLimit(sourceText, maxBytes, afterString);
        }

        /// <summary>
        ///   문자열 바이트 수를 바이트의 크기로 리턴해준다.
        ///   한글은 Byte로 붙인다.
        ///   MS-949, MS-Windows Code Page 949, Windows-949
        ///   1byte 가 8bit를 이용하므로 256 가지(2^8=256)의 표현이 가능하다.
        ///   1byte로 분류 되어지는 경우는 숫자1~9,영문자,문장 부호,특수문자,특정 기호가 1Byte에 속합니다.
        ///   최대 1~255까지의 문자만이 1byte가 이루어낼 수 있는 문자수입니다.
        ///   6-3-3의 조합형 구조 - 2byte
        ///   글자파트를 선택하는 6bit, 글자내에서 첫째줄을 선택하는 3bit, 둘째줄을 선택하는 3bit로 실제 한글표현 열14자리수
        ///   완성형 - 2byte
        ///   조합형으로 표현 가능한 한글자수는 11,175자이며 이것들 중에 가장 많이 쓰이는 한글 2,350자를 선정하여 만들었다.
        ///   11,172자 중 나머지 8,825자는 한자나 일본어에 할당하도록 하고 있다.
        ///   8,177 자인데 반해서 승자충번 코드의 한글완성형은 2,350 자이므로 많이 비효율적이다.. 원래는 8,2282자였는데 약간더 추가되었다
        /// </summary>
        public static int StringByteLen(this string sourceText) {
            return iasm.Convert.StringByteLen(sourceText);
        }

        /// <summary>
        /// target이 될 수 있는 것은 StringParsing Class에 정의된 List로 하며
        /// target한 값을 replacetxt으로 바꾼다.
        /// </summary>
        public static string ReplaceEx(this string source, string target, string replacetxt, bool doevents = false) {
            // The loop reads from the unchanged copy while source is rewritten, so indexes stay
            // valid as source changes.
            string original = source;
            for (int tti = 0; tti < original.Length; tti++) {
                var ch = original[tti];
                // Character 160 is the non-breaking space; every one is turned into a plain space
                // before matching, so targets that contain a normal space also match text that had
                // non-breaking spaces.
                if (Convert.ToChar(ch) == (char)160) source = source.Replace(Convert.ToChar(ch).ToString(), " ");
            }
            // When both target and replacetxt are line breaks, tabs or empty, plain string.Replace
            // is used and iasm.Convert.ReplaceEx is skipped. An empty target makes
            // string.Replace throw.
            if ((target == "\r\n" || target == "\r" || target == "\n" || target == "\t" || target == "") &&
                            (replacetxt == "\r\n" || replacetxt == "\r" || replacetxt == "\n" || replacetxt == "\t" || replacetxt == "")) {
                return source.Replace(target, replacetxt);
            } else return iasm.Convert.ReplaceEx(source, target, replacetxt, doevents);
        }

        /// <summary>
        /// 지정문자로 문자열 처리
        /// </summary>
        public static string ReplaceEx(this string source, string Start, string End, string replacetxt) {
            return iasm.Convert.ReplaceEx(source, Start, End, replacetxt);
        }

        /// <summary>
        ///   문자열 중간의 문자열을 추출한다.
        /// </summary>
        public static string Mid(this string line, int spos, int epos) {
            return iasm.Convert.Mid(line, spos, epos);
        }

        public static bool Exist(this string line, char character) {
            return iasm.Convert.Exist(line, character);
        }

        public static bool Exist(this string line, string str) {
            return iasm.Convert.Exist(line, str);
        }

        /// <summary>
        /// 뒤집은 비트 문자열을 반환 합니다.
        /// 예> 00110 => 01100
        /// 1은 표준값을 이용하고 1이 아닌 문자는 사용하지 않는 문자로 변환합니다.
        /// </summary>
        public static string ReverseBitString(this string source) {
            return iasm.Convert.ReverseBitString(source, null);
        }

        /// <summary>
        /// 문자열 뒤집기
        /// </summary>
        public static string ReverseString(this string source) {
            return iasm.Convert.ReverseString(source);
        }

        /// <summary>
        /// 뒤집은 비트 문자열을 반환 합니다.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="existBit">실제 유효한 문자역</param>
        /// <returns></returns>
        public static string ReverseBitString(this string source, string existBit) {
            return iasm.Convert.ReverseBitString(source, existBit);
        }

        public static string ReverseByte(this string str) {
            return iasm.Convert.ReverseByte(str);
        }


        /// <summary>
        ///   문자열이 숫자인지 식별
        /// </summary>
        public static bool isNumber(this string sourceText) {
            return iasm.Identify.IsNumber(sourceText);
        }

        /// <summary>
        ///   메뉴 제목 변환 (RemoveShortCutText)
        /// </summary>
        public static string TransMenuTitle(this string source) {
            return source.RemoveShortCutText();
        }

        /// <summary>
        ///   파일이 있는지 (iasm.File.FileExist)
        /// </summary>
        public static bool FileExist(this string fileName, bool zeroisNotFile = true) {
            return iasm.File.FileExist(fileName, zeroisNotFile);
        }

        /// <summary>
        ///   앱 리소스 (iasm.Module.GetAppResource): 키로 찾고, 없으면 Def (Def 를 주지 않으면 그 글자 그대로)
        /// </summary>
        public static string GetAppResource(this string fieldName, string Def = null, string AString = "", string BString = "", string CString = "") {
            return iasm.Module.GetAppResource(fieldName, Def ?? fieldName, AString, BString, CString);
        }

        public static string AppResource(this string fieldName, string Def = null) {
            return fieldName.GetAppResource(Def);
        }

        public static string Translate(this string fieldName) {
            return fieldName.GetAppResource();
        }

        /// <summary>
        ///   타입이름의 배열 종류 (0: 아님, COMMDEFINE.IsArrayTypeInt)
        /// </summary>
        public static int IsArrayTypeInt(this string type, string HwDataType) {
            return Type.COMMDEFINE.IsArrayTypeInt(type, HwDataType);
        }

        /// <summary>
        ///   문자열이 목록의 값 중 하나와 같은지 식별
        /// </summary>
        public static bool isEquals(this string SourceText, params string[] CompTexts) {
            // 목록의 어느 하나와 같은지 (iasm.Identify.isExistInArray: Trim, 대소문자 무시)
            return iasm.Identify.isExistInArray(CompTexts, SourceText);
        }

        /// <summary>
        ///   두 문자열이 Trim 후 대소문자 구분 없이 같은지 식별
        /// </summary>
        public static bool isMatch(this string SourceText, string CompText) {
            // Both sides are trimmed and lower-cased first, so " Ab " matches "aB".
            if (SourceText.ToTrimLower() == CompText.ToTrimLower()) return true; else return false;
        }

        /// <summary>
        ///   문자열이 Null인지 식별
        /// </summary>
        public static bool isNull(this string str) {
            return iasm.Identify.isNull(str);
        }

        /// <summary>
        ///   문자열이 Empty인지 식별
        /// </summary>
        public static bool isEmpty(this string str) {
            return iasm.Identify.isEmpty(str);
        }

        /// <summary>
        /// .Net에서 제공하는 문자열 확장 문법으로 재 정의 (단순화)
        /// </summary>
        public static bool IsNullOrEmpty(this string str) {
            return string.IsNullOrEmpty(str);
        }

        /// <summary>
        /// .Net에서 제공하는 문자열 확장 문법으로 재 정의 (단순화)
        /// </summary>
        public static bool IsNullOrWhiteSpace(this string str) {
            return string.IsNullOrWhiteSpace(str);
        }



        /// <summary>
        ///   입력된 시간이 실제 유효한 시간인지를 검사해 보는 서비스
        ///   ex) 2008-2-31 이런 경우는 없음으로 유효하지 않은 값으로 처리함
        /// </summary>
        /// <returns></returns>
        public static sydetro.Type.DateValidateResult DateValidate(this string DateStr) {
            // The result starts out valid and each check below returns early at the first failure
            // with its own message.
            sydetro.Type.DateValidateResult result = default(sydetro.Type.DateValidateResult);
            result.Source = DateStr;
            result.isValid = true;
            result.ValidErr = "";

            // Input must be "date time" separated by a space, with the date split on "-" and the
            // time on ":", for example "2008-2-28 13:05:00".
            string[] aDateTime = Split(DateStr, " ");
            if (aDateTime.Length < 2) {
                result.isValid = false;
                result.ValidErr = "정상적인 일자 형식이 아닙니다.";
                return result;
            }
            string[] aDate = Split(aDateTime[0], "-");
            string[] aTime = Split(aDateTime[1], ":");
            if (aDate.Length < 3 || aTime.Length < 3) {
                result.isValid = false;
                result.ValidErr = "정상적인 일자 형식이 아닙니다.";
                return result;
            }
            // The year needs at least four characters and a value above 1000, so "1000" itself is
            // rejected.
            if ((aDate[0].Length < 4 || !(ToInteger(aDate[0]) > 1000))) {
                result.isValid = false;
                result.ValidErr = "년도는 1000년도 이상이여야 합니다.";
                return result;

            }
            if (!(ToInteger(aDate[1]) > 0 && ToInteger(aDate[1]) <= 12)) {
                result.isValid = false;
                result.ValidErr = "월은 1~12사이의 숫자만 입력하여야 합니다.";
                return result;
            }
            // Only 1 to 31 is checked here; a day past the end of the month is handled further
            // down.
            if (!(ToInteger(aDate[2]) > 0 && ToInteger(aDate[2]) <= 31)) {
                result.isValid = false;
                result.ValidErr = "일은 1~31사이의 존재하는 일자의 숫자만 입력하여야 합니다.";
                return result;
            }
            if (!(ToInteger(aTime[0]) >= 0 && ToInteger(aTime[0]) <= 23)) {
                result.isValid = false;
                result.ValidErr = "시간은 0~23사이의 숫자만 입력하여야 합니다.";
                return result;
            }
            if (!(ToInteger(aTime[1]) >= 0 && ToInteger(aTime[1]) <= 59)) {
                result.isValid = false;
                result.ValidErr = "분은 0~59사이의 숫자만 입력하여야 합니다.";
                return result;
            }
            if (!(ToInteger(aTime[2]) >= 0 && ToInteger(aTime[2]) <= 59)) {
                result.isValid = false;
                result.ValidErr = "초는 0~59사이의 숫자만 입력하여야 합니다.";
                return result;
            }
            // The text is rebuilt zero padded as yyyy-MM-dd HH:mm:ss before being parsed again.
            StringWriter sDateTime = new StringWriter();
            sDateTime.Write(ToInteger(aDate[0]).ToString("0000") + "-");
            sDateTime.Write(ToInteger(aDate[1]).ToString("00") + "-");

            //월의 마지막 일을 구함 예) 2월의 경우 28일 or 29일
            System.DateTime lastDateOfMonth = new DateTime(ToInteger(aDate[0]), ToInteger(aDate[1]), 1);
            // December 9999 has no next month, so AddMonths(1) would throw; its last day is set
            // directly instead.
            if (lastDateOfMonth.Ticks == new DateTime(9999, 12, 1).Ticks) {
                lastDateOfMonth = new DateTime(9999, 12, 31);
            } else {
                // First of next month minus one day gives the last day, for example 2008-02-01
                // becomes 2008-02-29.
                lastDateOfMonth = lastDateOfMonth.AddMonths(1).AddDays(-1);
            }

            // A day beyond the month end is rejected, so "2008-2-31 00:00:00" comes back with
            // isValid false.
            if (ToInteger(aDate[2]) > lastDateOfMonth.Day) {
                result.isValid = false;
                result.ValidErr = "일은 1~31사이의 존재하는 일자의 숫자만 입력하여야 합니다.";
                return result;
            } else {
                sDateTime.Write(ToInteger(aDate[2]).ToString("00") + " ");
            }

            sDateTime.Write(ToInteger(aTime[0]).ToString("00") + ":");
            sDateTime.Write(ToInteger(aTime[1]).ToString("00") + ":");
            sDateTime.Write(ToInteger(aTime[2]).ToString("00") + "");
            try {
                // Parsing uses the current culture; any failure sets isValid false and puts the
                // exception text in ValidErr instead of throwing.
                result.Result = Convert.ToDateTime(sDateTime.ToString());
            } catch (Exception ex) {
                result.isValid = false;
                result.ValidErr = ex.ToString();
            }
            return result;
        }



        /// <summary>
        ///   문자열 입력한 문자열 앞에 삽입
        /// </summary>
        public static string InsertString(this string source, string beforestring, string addString) {
            return iasm.Convert.InsertString(source, beforestring, addString);
        }

        public static bool FindEx(this string source, string findTarget) {
            return iasm.Convert.FindEx(source, findTarget);
        }


        public static int indexOfEx(this string source, string findTarget) {
            return iasm.Convert.indexOfEx(source, findTarget);
        }

        public static int LastindexOfEx(this string source, string findTarget) {
            return iasm.Convert.LastIndexOfEx(source, findTarget);
        }

        public static int indexOfEx(this string source, string findTarget, int startIndex) {
            return iasm.Convert.indexOfEx(source, findTarget, startIndex);
        }


        /// <summary>
        ///   숫자로 구성된 소켓 버퍼를 ASCII 코드로 변환해주는 역할
        /// </summary>
        public static string BytesToString(this byte[] Bytes, bool includeCount = true, System.Text.Encoding enc = null) {
            return iasm.Convert.BytesToString(Bytes, includeCount, enc);
        }

        public static byte[] ToBytes(this string source, bool includeCount = true, System.Text.Encoding enc = null) {
            return iasm.Convert.ToBytes(source, includeCount, enc);
        }

        public static byte[] ToBytes(this string source, System.Text.Encoding enc) {
            // A null encoding falls back to UTF-8.
            if (enc == null) enc = System.Text.Encoding.UTF8;
            return enc.GetBytes(source);
        }





        /// <summary>
        /// 세션정보 전송 목적으로 문자열을 />= 등에 들어가는 특수문자를 도시기호화
        /// </summary>
        public static string ToEncodingSocketText(this string data) {
            return iasm.Convert.ToEncodingSocketText(data);
        }

        /// <summary>
        /// 세션정보 전송 목적으로 문자열을 도시기호화된 특수문자를 다시 문자열로
        /// </summary>
        public static string ToDecodingSocketText(this string data) {
            return iasm.Convert.ToDecodingSocketText(data);
        }

        /// <summary>
        /// 세션정보 전송 목적으로 문자열을 />= 등에 들어가는 특수문자를 도시기호화
        /// </summary>
        public static string ToEncodingSPText(this string data) {
            return iasm.Convert.ToEncodingSPText(data);
        }

        /// <summary>
        /// 세션정보 전송 목적으로 문자열을 도시기호화된 특수문자를 다시 문자열로
        /// </summary>
        public static string ToDecodingSPText(this string data) {
            return iasm.Convert.ToDecodingSPText(data);
        }



        /// <summary>
        ///   4byte 16진수로 구성된 문자열을 Integer로 변환해 주는 기능 (MC)사무의 2300 정보를 전송 할때의 형식
        ///   0x05 0x85 0x07 0x33  ==> Integer 240000050
        /// </summary>
        /// <param name="HexText">문자열</param>
        /// <param name="revByte">True이면 4바이트를 거꾸로 출력</param>
        /// <returns></returns>
        public static int HexTextToInteger(this string HexText, bool revByte = true) {
            return iasm.Convert.HexTextToInteger(HexText, revByte);
        }

        public static uint HexTextToUInteger(this string HexText, bool revByte = true) {
            return iasm.Convert.HexTextToUInteger(HexText, revByte);
        }

        public static ushort HexTextToUShort(this string HexText, bool isBigEndian) {
            return iasm.Convert.HexTextToUShort(HexText, isBigEndian);
        }

        public static byte[] HexTextToByte(this string txt) {
            return iasm.Convert.HexTextToByte(txt);
        }

        public static byte HexTextToOneByte(this string txt) {
            // Only the first converted byte is kept; the rest of the text is ignored.
            return iasm.Convert.HexTextToByte(txt)[0];
        }


        /// <summary>
        /// EUC-KR 문자열을 UTF-8 문자열로 변환
        /// </summary>
        public static string ToUTF8(this string KRText) {
            return iasm.Convert.EucKrToUTF8(KRText);
        }


        public static string Base64Encode(string src, System.Text.Encoding enc) {
            byte[] bytes = enc.GetBytes(src);
            return System.Convert.ToBase64String(bytes);
        }

        public static string Base64Decode(string src, System.Text.Encoding enc) {
            byte[] bytes = System.Convert.FromBase64String(src);
            return enc.GetString(bytes);
        }



        /// <summary>
        /// UTF-8 String to UTF-8 String Hexa Code
        /// 작업용 PC에서만 사용해야 서비스 객체로는 사용 하지 않음
        /// </summary>
        public static string ToUniCode(this string utf8Text) {
            return iasm.Convert.UTF8toUniCode(utf8Text);
        }



        public static string ToEucKr(this string UtfText) {
            return iasm.Convert.UTF8ToEucKr(UtfText);
        }


        /// <summary>
        /// 문자열에 들어 있는 (')를 중복으로 정정하여 DB에 삽입가능 하도록 문자열을 변경한다.
        /// </summary>
        public static string ToStringDB(this string source) {
            if (source == null) return "";
            // Each single quote becomes two, which is how SQL string literals escape a quote. Null
            // returns "".
            source = source.Replace("'", "''");
            return source;
        }

        /// <summary>
        /// 각 문자를 '' 로 감싸고 ", "로 구분한 문자열을 반환합니다.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="includeStartEnd">{}를 앞뒤에 첨부</param>
        /// <returns></returns>
        public static string ToCharArrayString(this string source, bool includeStartEnd = true) {
            var String = new StringWriter();
            if (includeStartEnd) String.Write("{ ");
            // "ab" gives "{ 'a', 'b' }"; an empty source gives "{  }", and a null source throws.
            for (int i = 0; i < source.Length; i++) {
                String.Write("'" + source.Substring(i, 1) + "'");
                if (i != source.Length - 1) String.Write(", ");
            }
            if (includeStartEnd) String.Write(" }");
            return String.ToString();
        }

        /// <summary>
        /// 전체 지정 사이즈 만큼 잘라서 Null이 있는 char[]을 반환합니다.
        /// </summary>
        /// <param name="source">원문</param>
        /// <param name="ByteMax">Char 수</param>
        /// <returns></returns>
        public static char[] ToFixedCppChar(this string source, int ByteMax) {

            // Positions past the source stay '\0', so the array is null padded; a longer source is
            // cut at ByteMax characters.
            char[] retval = new char[ByteMax];
            char[] sourceChar = source.ToCharArray();
            for (int ci = 0; ci < sourceChar.Length; ci++) {
                if (ci >= ByteMax) {
                    break;
                }
                retval[ci] = sourceChar[ci];
            }
            return retval;
        }


        /// <summary>
        /// 줄바꿈 같이 출력
        /// </summary>
        public static void WriteBRLine(this StringWriter source, string txt = "", string Color = "") {
            if (Color != "") {
                // One trailing ";" is removed from Color before exactly one is written, so "red"
                // and "red;" produce the same style.
                source.WriteLine("<span style='color:" + Color.RemoveRight(";") + ";'>" + txt + "</span><br/>");
            } else {
                source.WriteLine(txt + "<br/>");
            }
        }

        /// <summary>
        /// 줄바꿈 같이 출력
        /// </summary>
        public static void WriteBRLine2(this StringWriter source, string txt = "", string Color = "") {
            if (Color != "") {
                source.WriteLine("<span style='color:" + Color.RemoveRight(";") + ";'>" + txt + "</span><br/><br/>");
            } else {
                source.WriteLine(txt + "<br/><br/>");
            }
        }

        public static string[] MakeArray(this string source, int count) {
            // Every slot holds the same reference to source.
            string[] retval = new string[count];
            for (int i = 0; i < retval.Length; i++)
                retval[i] = source;
            return retval;
        }

        public static string RemoveShortCutText(this string source) {
            return iasm.Convert.TransMenuTitle(source);
        }

        public static string ToNotePadDebug(this StringWriter str) {
            string source = ExtensionObject.ToTrim(str, "");
            // The file name carries the current time so repeated calls do not overwrite each
            // other.
            string Fname = iasm.File.MakeTempFileName("ToNotePadDebug_" + DateTime.Now.ToStringFileName(true, true) + ".txt", false);
            iasm.File.SaveText(Fname, source);
            iasm.Process.RunNotePad(Fname);
            return source;
        }

        public static string ToSimpleName(this System.Type tp) {
            string retval = tp.FullName;
            // Keeps only the text after the last dot, so "System.String" gives "String".
            if (retval.indexOfEx(".") >= 0) retval = retval.Substring(retval.LastIndexOf(".") + 1);

            // Generic type names are rebuilt from FullName instead, replacing the short name
            // worked out above.
            if (tp.IsGenericType) {
                retval = iasm.Convert.TransTypeName(tp.FullName);
            }
            return retval;
        }
    }
}
