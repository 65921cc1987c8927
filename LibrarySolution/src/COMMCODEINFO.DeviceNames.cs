/*
 * Turns enum values into display text, with one GetCommCodeName overload per enum type; the
 * compiler picks the overload from the argument's static type. Each overload reads
 * sydetro.iasm.Language into a local, picks an outer case by the enum value and an inner case by
 * the language, and returns the text assigned there. The text is either a literal written in the
 * code or the result of sydetro.iasm.Module.GetAppResource, called with a resource key, a Korean
 * text and three empty strings. The methods share no fields and keep nothing between calls. A
 * value with no outer case returns the empty string the result started as.
 */
using System.Windows;

namespace LibrarySolution
{
    /// <summary>
    /// 공통 코드에 대한 Display 반환 Class
    /// </summary>
    public static partial class COMMCODEINFO
    {
        /// <summary>
        /// Returns the display name of a shadow direction. Each of the eight listed directions maps
        /// to its own member name spelled out, so RightBottom gives "RightBottom" and TopLeft gives
        /// "TopLeft". The three language branches of every case assign the same literal, so the
        /// result is the same whatever the language. Nothing here goes through GetAppResource, so
        /// these names are fixed at compile time and cannot be changed through resources.
        /// </summary>
        public static string GetCommCodeName(ShadowDirectionTypes code)
        {
            // The result starts as an empty string. A direction with no case label passes through
            // the outer switch untouched and comes back as that empty string, with no exception.
            // This includes an integer cast to ShadowDirectionTypes that matches none of the
            // listed members.
            string its_Value = "";
            // The language is read fresh on every call and nothing is cached, so a change of
            // sydetro.iasm.Language shows up on the next call. The value only selects which inner
            // case runs. Matching is exact and ordinal: only the four spellings listed below are
            // recognised, so "EN-US", "en", "ko", "ko-kr " with a trailing space, or a null value
            // all go to default. A null language does not throw here, because a C# switch on a
            // string sends null to default.
            string s_Langs = sydetro.iasm.Language;
            // The outer switch selects the direction and the inner switch selects the language. C#
            // does not allow control to fall from one switch section into the next. Each inner
            // section therefore ends in break, which leaves only the inner switch, and each outer
            // section needs its own break after the inner switch closes.
            switch (code)
            {
                case ShadowDirectionTypes.RightBottom:
                    switch (s_Langs)
                    {
                        // Two labels share one section, which is how both capitalisations map to
                        // the same text. Another spelling, such as "en-GB", would need its own
                        // label in every inner switch of this class; until then it lands in
                        // default.
                        case "en-US": case "en-us":
                            its_Value = "RightBottom"; break;
                        case "ko-KR": case "ko-kr":
                            its_Value = "RightBottom"; break;
                        // When Language is "ja-JP", this default branch is the one that runs. The
                        // method still returns "RightBottom", because default assigns the same
                        // literal as the named languages.
                        default:
                            its_Value = "RightBottom"; break;

                    }
                    break;
                // Bottom follows the same pattern: the three branches are identical, so Bottom
                // gives "Bottom" for "en-US", "ko-kr", null or any other language value.
                case ShadowDirectionTypes.Bottom:
                    switch (s_Langs)
                    {
                        case "en-US": case "en-us":
                            its_Value = "Bottom"; break;
                        case "ko-KR": case "ko-kr":
                            its_Value = "Bottom"; break;
                        default:
                            its_Value = "Bottom"; break;

                    }
                    break;
                case ShadowDirectionTypes.LeftBottom:
                    switch (s_Langs)
                    {
                        // Putting each case label on its own line, as here, is only a layout
                        // change from the combined form above. The set of matched strings and the
                        // text assigned are the same.
                        case "en-US":
                        case "en-us":
                            its_Value = "LeftBottom"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "LeftBottom"; break;
                        default:
                            its_Value = "LeftBottom"; break;

                    }
                    break;
                // Right and Left return one-word literals that equal the member names exactly.
                // Code that turns this text back into the enum with Enum.Parse gets the same
                // member.
                case ShadowDirectionTypes.Right:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "Right"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "Right"; break;
                        default:
                            its_Value = "Right"; break;

                    }
                    break;
                case ShadowDirectionTypes.Left:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "Left"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "Left"; break;
                        default:
                            its_Value = "Left"; break;
                    }
                    break;
                // TopRight and TopLeft put the vertical part first, while RightBottom and
                // LeftBottom above put it second. Each literal copies its member name, so this
                // text keeps whatever ordering the enum uses.
                case ShadowDirectionTypes.TopRight:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "TopRight"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "TopRight"; break;
                        default:
                            its_Value = "TopRight"; break;
                    }
                    break;
                case ShadowDirectionTypes.Top:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "Top"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "Top"; break;
                        default:
                            its_Value = "Top"; break;
                    }
                    break;
                case ShadowDirectionTypes.TopLeft:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "TopLeft"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "TopLeft"; break;
                        default:
                            its_Value = "TopLeft"; break;
                    }
                    break;
            }
            // The returned string is the method's only output. It writes no field and raises no
            // event, so repeated calls with the same direction give equal text.
            return its_Value;
        }

        /// <summary>
        /// Returns a label for a number display format. Six of the seven listed formats get their
        /// text from sydetro.iasm.Module.GetAppResource, each with its own key from __SYS_0318 to
        /// __SYS_0323. BCD instead gets the fixed literal "BCD". The arguments are identical in all
        /// three language branches, so any language dependence in the result comes from
        /// GetAppResource itself and not from this switch.
        /// </summary>
        public static string GetCommCodeName(NumberDisplayType code)
        {
            // The result starts empty. A format with no case returns this empty string without
            // making any resource call.
            string its_Value = "";
            // The language is read once at entry and held in this local. The inner switch
            // therefore tests the value seen when the method began, even if the property changes
            // while GetAppResource runs.
            string s_Langs = sydetro.iasm.Language;
            switch (code)
            {
                // UnSignedDec takes __SYS_0318, and each following case takes the next key number,
                // up to Real_number with __SYS_0323, with BCD as the only case that skips a
                // lookup.
                case NumberDisplayType.UnSignedDec:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            // The call passes, in order, the key, a Korean text and three empty
                            // strings. The method returns what the call returns, with no trimming
                            // and no null check.
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0318", "부호 없는 10진수", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0318", "부호 없는 10진수", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0318", "부호 없는 10진수", "", "", ""); break;
                    }
                    break;
                case NumberDisplayType.SignedDec:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0319", "부호 있는 10진수", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0319", "부호 있는 10진수", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0319", "부호 있는 10진수", "", "", ""); break;
                    }
                    break;
                // BCD skips the resource call, so it is the only format in this overload whose
                // text is the same fixed string in every language and cannot be changed through
                // the resource table.
                case NumberDisplayType.BCD:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "BCD"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "BCD"; break;
                        default:
                            its_Value = "BCD"; break;
                    }
                    break;
                // Binary takes key __SYS_0320. It follows SignedDec's __SYS_0319 even though BCD
                // sits between them in the case list, because BCD uses no key.
                case NumberDisplayType.Binary:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0320", "2진수", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0320", "2진수", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0320", "2진수", "", "", ""); break;
                    }
                    break;
                case NumberDisplayType.Octal:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0321", "8진수", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0321", "8진수", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0321", "8진수", "", "", ""); break;
                    }
                    break;
                // Hex takes __SYS_0322. Only the key and the Korean text differ from the Binary
                // and Octal cases; the three trailing empty strings are the same in every call in
                // this class.
                case NumberDisplayType.Hex:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0322", "16진수", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0322", "16진수", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0322", "16진수", "", "", ""); break;
                    }
                    break;
                // Real_number uses __SYS_0323, the last key in this method's run. A format added
                // after it needs its own outer case, because nothing maps it to a key
                // automatically.
                case NumberDisplayType.Real_number:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0323", "실수", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0323", "실수", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0323", "실수", "", "", ""); break;
                    }
                    break;
            }
            // An unlisted format skips all seven outer cases and returns the empty string set at
            // entry, without calling GetAppResource.
            return its_Value;
        }

        /// <summary>
        /// Returns the member name of an address size as plain text: Bit1, Bit4, Byte1, Byte2,
        /// Byte4 and Byte8 each map to the identical spelling. No resource lookup happens, so these
        /// labels are fixed at compile time and stay the same in every language.
        /// </summary>
        public static string GetCommCodeName(AddressSize code)
        {
            // The result starts empty and stays empty for any AddressSize value outside the six
            // cases.
            string its_Value = "";
            string s_Langs = sydetro.iasm.Language;
            // Only the six named sizes have cases. Any other value of the enum type, including one
            // made by casting an integer, returns the empty string.
            switch (code)
            {
                case AddressSize.Bit1:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "Bit1"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "Bit1"; break;
                        default:
                            its_Value = "Bit1"; break;
                    }
                    break;
                // Bit4 returns "Bit4". The text is the member name, not a computed bit count, so
                // it carries no numeric meaning of its own here.
                case AddressSize.Bit4:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "Bit4"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "Bit4"; break;
                        default:
                            its_Value = "Bit4"; break;
                    }
                    break;
                // For example, AddressSize.Byte1 with Language "ko-KR" runs the second inner
                // section and yields "Byte1". This is the same text the en-US and default sections
                // give.
                case AddressSize.Byte1:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "Byte1"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "Byte1"; break;
                        default:
                            its_Value = "Byte1"; break;
                    }
                    break;
                case AddressSize.Byte2:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "Byte2"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "Byte2"; break;
                        default:
                            its_Value = "Byte2"; break;
                    }
                    break;
                case AddressSize.Byte4:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "Byte4"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "Byte4"; break;
                        default:
                            its_Value = "Byte4"; break;
                    }
                    break;
                // Byte8 is the largest listed size. Its literal follows the same Byte-plus-digit
                // spelling as Byte1, Byte2 and Byte4.
                case AddressSize.Byte8:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "Byte8"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "Byte8"; break;
                        default:
                            its_Value = "Byte8"; break;
                    }
                    break;
            }
            // The result is always one of the six member names or the empty string; no other text
            // can come out of this overload.
            return its_Value;
        }

        /// <summary>
        /// Returns a label for a tag type by looking up __SYS_0324, __SYS_0325 and __SYS_0326 for
        /// Default, System and NewAdd. Every listed case goes through GetAppResource, so this
        /// overload has no fixed literal text. A listed value makes exactly one resource call; an
        /// unlisted one makes none.
        /// </summary>
        public static string GetCommCodeName(TagDataType code)
        {
            // The result starts empty, and it stays empty only when the tag type matches none of
            // the three cases.
            string its_Value = "";
            string s_Langs = sydetro.iasm.Language;
            switch (code)
            {
                // Default is an enum member name, not the default label of the switch. A
                // TagDataType.Default argument matches this case like any other member.
                case TagDataType.Default:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0324", "기본 태그", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0324", "기본 태그", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0324", "기본 태그", "", "", ""); break;
                    }
                    break;
                // System takes the middle key, __SYS_0325. The Korean text passed differs from
                // Default's only in its first word.
                case TagDataType.System:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0325", "시스템 태그", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0325", "시스템 태그", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0325", "시스템 태그", "", "", ""); break;
                    }
                    break;
                // NewAdd is paired with __SYS_0326. The keys rise in the same order as the cases:
                // Default 0324, System 0325, NewAdd 0326.
                case TagDataType.NewAdd:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0326", "일반 태그", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0326", "일반 태그", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0326", "일반 태그", "", "", ""); break;
                    }
                    break;
            }
            // Whatever GetAppResource returned for the matched case is passed back as is.
            return its_Value;
        }

        /// <summary>
        /// Returns the member name of an address target, DeviceAddress, StructAddress or DBAddress,
        /// as a fixed literal. All language branches hold the same text, and there is no resource
        /// lookup.
        /// </summary>
        public static string GetCommCodeName(AddressTargetType code)
        {
            // The result starts empty; an address target with none of the three cases returns it
            // unchanged.
            string its_Value = "";
            string s_Langs = sydetro.iasm.Language;
            switch (code)
            {
                case AddressTargetType.DeviceAddress:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "DeviceAddress"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "DeviceAddress"; break;
                        default:
                            its_Value = "DeviceAddress"; break;
                    }
                    break;
                // StructAddress returns exactly its member name, so Enum.Parse on this text
                // recovers the same member.
                case AddressTargetType.StructAddress:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "StructAddress"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "StructAddress"; break;
                        default:
                            its_Value = "StructAddress"; break;
                    }
                    break;
                // The text is exactly "DBAddress", with two capital letters at the start. Code
                // that compares these labels with string literals must use this spelling under
                // ordinal comparison.
                case AddressTargetType.DBAddress:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "DBAddress"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "DBAddress"; break;
                        default:
                            its_Value = "DBAddress"; break;
                    }
                    break;
            }
            // Three outcomes are possible from listed values, plus the empty string for any other
            // value.
            return its_Value;
        }

        /// <summary>
        /// Returns a label for a screen kind. Unknown is the only member looked up through
        /// GetAppResource, with key __SYS_0327. BaseWindow, OpenWindows, OverlapWindows and
        /// KeyWindows return their member names as literals. The text for Unknown can therefore
        /// differ from its member name, while the text for the other four cannot.
        /// </summary>
        public static string GetCommCodeName(ScreenType code)
        {
            // The result starts empty. This is how a value outside the five listed screen kinds is
            // told apart from Unknown, which gets resource text.
            string its_Value = "";
            string s_Langs = sydetro.iasm.Language;
            switch (code)
            {
                // ScreenType.Unknown is a named member with its own case, so it is not the same as
                // an unlisted value. Unknown gets resource text, while a value outside the five
                // cases returns an empty string.
                case ScreenType.Unknown:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0327", "미할당", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0327", "미할당", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0327", "미할당", "", "", ""); break;
                    }
                    break;
                // BaseWindow is the first of four literal cases. Each returns its member name and
                // makes no resource call, so its text does not follow any resource or language
                // setting.
                case ScreenType.BaseWindow:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "BaseWindow"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "BaseWindow"; break;
                        default:
                            its_Value = "BaseWindow"; break;
                    }
                    break;
                case ScreenType.OpenWindows:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "OpenWindows"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "OpenWindows"; break;
                        default:
                            its_Value = "OpenWindows"; break;
                    }
                    break;
                // OverlapWindows is spelled with a "p" here. The RefProjectList and
                // BitWindowsPopupTypes overloads spell related members "Overlab"; each text copies
                // only its own member name.
                case ScreenType.OverlapWindows:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "OverlapWindows"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "OverlapWindows"; break;
                        default:
                            its_Value = "OverlapWindows"; break;
                    }
                    break;
                case ScreenType.KeyWindows:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "KeyWindows"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "KeyWindows"; break;
                        default:
                            its_Value = "KeyWindows"; break;
                    }
                    break;
            }
            // The only outputs are the Unknown lookup result, the four member names, or the empty
            // string.
            return its_Value;
        }

        /// <summary>
        /// Returns a label for what a value display shows. All four cases go through
        /// GetAppResource: Device uses __SYS_0328, Current __SYS_0329, CurrentUp __SYS_0330 and
        /// CurrentDown __SYS_0331. Each case passes the same arguments in every language branch.
        /// </summary>
        public static string GetCommCodeName(DisplayType code)
        {
            // The result starts empty and is replaced only when one of the four cases matches.
            string its_Value = "";
            string s_Langs = sydetro.iasm.Language;
            switch (code)
            {
                case DisplayType.Device:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0328", "디바이스값", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0328", "디바이스값", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0328", "디바이스값", "", "", ""); break;
                    }
                    break;
                // Current takes __SYS_0329. The resource key, not the member name, decides the
                // label, so renaming the member would not change the text shown.
                case DisplayType.Current:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0329", "현재 입력값", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0329", "현재 입력값", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0329", "현재 입력값", "", "", ""); break;
                    }
                    break;
                // CurrentUp and CurrentDown are separate cases with adjacent keys. Swapping the
                // keys between them would swap the labels shown with no compile-time error,
                // because both keys are plain string literals.
                case DisplayType.CurrentUp:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0330", "현재 상한값", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0330", "현재 상한값", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0330", "현재 상한값", "", "", ""); break;
                    }
                    break;
                case DisplayType.CurrentDown:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0331", "현재 하한 값", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0331", "현재 하한 값", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0331", "현재 하한 값", "", "", ""); break;
                    }
                    break;
            }
            // A listed display type returns the lookup result; any other returns an empty string.
            return its_Value;
        }

        /// <summary>
        /// Returns a label for where screen output goes: File uses key __SYS_0332 and Print uses
        /// __SYS_0333. With only two cases, any other value returns the empty string.
        /// </summary>
        public static string GetCommCodeName(ScreenOutputLocations code)
        {
            string its_Value = "";
            string s_Langs = sydetro.iasm.Language;
            switch (code)
            {
                // File comes first and takes the lower key, __SYS_0332. Case order inside the
                // switch does not affect matching; only the key written in each case does.
                case ScreenOutputLocations.File:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0332", "파일로 저장", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0332", "파일로 저장", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0332", "파일로 저장", "", "", ""); break;
                    }
                    break;
                // Print takes __SYS_0333, the next key after File's.
                case ScreenOutputLocations.Print:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0333", "프린터 출력", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0333", "프린터 출력", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0333", "프린터 출력", "", "", ""); break;
                    }
                    break;
            }
            // There is no exception for an unknown output location. The caller gets an empty
            // string and has to detect that itself.
            return its_Value;
        }

        /// <summary>
        /// Returns a label for an image colour mode. MONO and None are looked up, through
        /// __SYS_0184 and __SYS_0334. Color256 and Color24bit return fixed English literals whose
        /// wording differs from their member names: "256 Color" and "24bit Color", each with a
        /// space.
        /// </summary>
        public static string GetCommCodeName(ImageColor code)
        {
            // The result starts empty. An unlisted colour mode comes back empty, while
            // ImageColor.None, a named member, goes through its own lookup.
            string its_Value = "";
            string s_Langs = sydetro.iasm.Language;
            switch (code)
            {
                // MONO uses __SYS_0184, a key outside the __SYS_03xx range that most lookups in
                // this class use. Any other code that reads __SYS_0184 gets the same text, so
                // editing that resource changes both places.
                case ImageColor.MONO:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0184", "모노", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0184", "모노", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0184", "모노", "", "", ""); break;
                    }
                    break;
                // The literal is "256 Color", not the member name. It contains a space and cannot
                // be an enum identifier, so Enum.Parse on this text cannot recover the member.
                case ImageColor.Color256:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "256 Color"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "256 Color"; break;
                        default:
                            its_Value = "256 Color"; break;
                    }
                    break;
                // "24bit Color" is likewise a literal that differs from its member name,
                // Color24bit: the words are reordered and separated by a space.
                case ImageColor.Color24bit:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "24bit Color"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "24bit Color"; break;
                        default:
                            its_Value = "24bit Color"; break;
                    }
                    break;
                // None is a named member with its own lookup, __SYS_0334. This differs from a
                // value with no case, which returns an empty string without any lookup.
                case ImageColor.None:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0334", "변환없음", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0334", "변환없음", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0334", "변환없음", "", "", ""); break;
                    }
                    break;
            }
            // Two of the four listed modes can change through resources; the two colour-depth
            // literals cannot.
            return its_Value;
        }

        /// <summary>
        /// Returns a label for one of eight positions, each looked up with its own key from
        /// __SYS_0335 to __SYS_0342. The cases run Left, TopLeft, Top, TopRight, Right,
        /// BottomRight, Bottom, BottomLeft, and the keys rise in that same order. So __SYS_0335 is
        /// Left and __SYS_0342 is BottomLeft.
        /// </summary>
        public static string GetCommCodeName(PiePannelShapeLoaction code)
        {
            // The result starts empty. It is returned unchanged for any position outside the eight
            // cases.
            string its_Value = "";
            string s_Langs = sydetro.iasm.Language;
            switch (code)
            {
                // Left is the first case and takes __SYS_0335. Going round the list in case order,
                // each next case takes the next key number.
                case PiePannelShapeLoaction.Left:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0335", "좌", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0335", "좌", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0335", "좌", "", "", ""); break;
                    }
                    break;
                case PiePannelShapeLoaction.TopLeft:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0336", "좌상", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0336", "좌상", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0336", "좌상", "", "", ""); break;
                    }
                    break;
                // Top takes __SYS_0337, the third key, matching its third place in the case list.
                case PiePannelShapeLoaction.Top:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0337", "상", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0337", "상", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0337", "상", "", "", ""); break;
                    }
                    break;
                case PiePannelShapeLoaction.TopRight:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0338", "우상", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0338", "우상", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0338", "우상", "", "", ""); break;
                    }
                    break;
                // Right takes __SYS_0339, the fifth key, matching its fifth place in the case
                // list.
                case PiePannelShapeLoaction.Right:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0339", "우", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0339", "우", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0339", "우", "", "", ""); break;
                    }
                    break;
                // This enum names BottomRight and BottomLeft, while ShadowDirectionTypes names
                // RightBottom and LeftBottom. They are distinct types, and the argument's static
                // type decides which overload runs, so a value of one cannot reach the other's
                // cases.
                case PiePannelShapeLoaction.BottomRight:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0340", "우하", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0340", "우하", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0340", "우하", "", "", ""); break;
                    }
                    break;
                case PiePannelShapeLoaction.Bottom:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0341", "하", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0341", "하", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0341", "하", "", "", ""); break;
                    }
                    break;
                // BottomLeft closes the list with __SYS_0342. A ninth position would need its own
                // case, and the next free key in this run is already used by MultimediaKinds.
                case PiePannelShapeLoaction.BottomLeft:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0342", "좌하", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0342", "좌하", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0342", "좌하", "", "", ""); break;
                    }
                    break;
            }
            // Every listed position yields its GetAppResource result; an unlisted one yields the
            // empty string.
            return its_Value;
        }

        /// <summary>
        /// Returns a label for a media source: Movie uses key __SYS_0343 and Video uses __SYS_0344.
        /// Both go through GetAppResource, with the same arguments in every language branch.
        /// </summary>
        public static string GetCommCodeName(MultimediaKinds code)
        {
            // The result starts empty and stays empty for a media kind outside the two cases.
            string its_Value = "";
            string s_Langs = sydetro.iasm.Language;
            switch (code)
            {
                case MultimediaKinds.Movie:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0343", "동영상파일", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0343", "동영상파일", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0343", "동영상파일", "", "", ""); break;
                    }
                    break;
                // Video takes __SYS_0344, directly after Movie's __SYS_0343.
                case MultimediaKinds.Video:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0344", "비디오카메라", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0344", "비디오카메라", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0344", "비디오카메라", "", "", ""); break;
                    }
                    break;
            }
            // The result is the lookup text for Movie or Video, or the empty string.
            return its_Value;
        }

        /// <summary>
        /// Returns a label for how a device value is signed. Sign (__SYS_0345) and UnSign
        /// (__SYS_0346) are looked up. BCD returns the literal "BCD", the same text the
        /// NumberDisplayType overload returns for its own BCD member.
        /// </summary>
        public static string GetCommCodeName(DeviceSignType code)
        {
            // The result starts empty and is returned unchanged for a sign type outside the three
            // cases.
            string its_Value = "";
            string s_Langs = sydetro.iasm.Language;
            switch (code)
            {
                case DeviceSignType.Sign:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0345", "부호", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0345", "부호", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0345", "부호", "", "", ""); break;
                    }
                    break;
                // UnSign takes __SYS_0346. Its Korean text is not the one passed for
                // NumberDisplayType.UnSignedDec, so the two unsigned labels come from different
                // keys and can differ.
                case DeviceSignType.UnSign:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0346", "무부호", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0346", "무부호", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0346", "무부호", "", "", ""); break;
                    }
                    break;
                // BCD is a literal with no lookup. A DeviceSignType.BCD and a
                // NumberDisplayType.BCD therefore always show the same text, even though they are
                // different enum types.
                case DeviceSignType.BCD:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "BCD"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "BCD"; break;
                        default:
                            its_Value = "BCD"; break;
                    }
                    break;
            }
            // Two of the three results depend on resources; the BCD text is fixed.
            return its_Value;
        }

        /// <summary>
        /// Returns the decimal digits of a baud rate, taken from the member name without its
        /// leading B. For example, Baud.B9600 gives "9600" and Baud.B115200 gives "115200". The
        /// text is written as a literal, not computed from the enum's numeric value, so it does not
        /// depend on which integers the members carry.
        /// </summary>
        public static string GetCommCodeName(Baud code)
        {
            // The result starts empty. An unlisted rate returns it, and that is the only
            // non-numeric text this overload can produce.
            string its_Value = "";
            string s_Langs = sydetro.iasm.Language;
            switch (code)
            {
                // B300 is the lowest listed rate and gives "300". The language branches are
                // identical, so the digits never change with the language.
                case Baud.B300:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "300"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "300"; break;
                        default:
                            its_Value = "300"; break;
                    }
                    break;
                case Baud.B600:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "600"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "600"; break;
                        default:
                            its_Value = "600"; break;
                    }
                    break;
                // B900 is listed between B600 and B1200 and gives "900".
                case Baud.B900:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "900"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "900"; break;
                        default:
                            its_Value = "900"; break;
                    }
                    break;
                case Baud.B1200:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "1200"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "1200"; break;
                        default:
                            its_Value = "1200"; break;
                    }
                    break;
                case Baud.B2400:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "2400"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "2400"; break;
                        default:
                            its_Value = "2400"; break;
                    }
                    break;
                case Baud.B4800:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "4800"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "4800"; break;
                        default:
                            its_Value = "4800"; break;
                    }
                    break;
                // B9600 gives "9600". Like every rate here, it is plain digits with no unit suffix
                // and no thousands separator.
                case Baud.B9600:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "9600"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "9600"; break;
                        default:
                            its_Value = "9600"; break;
                    }
                    break;
                case Baud.B19200:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "19200"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "19200"; break;
                        default:
                            its_Value = "19200"; break;
                    }
                    break;
                case Baud.B38400:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "38400"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "38400"; break;
                        default:
                            its_Value = "38400"; break;
                    }
                    break;
                case Baud.B57600:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "57600"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "57600"; break;
                        default:
                            its_Value = "57600"; break;
                    }
                    break;
                // B115200 is the last listed rate. A higher rate added to the enum needs its own
                // case here; without one, it is shown as an empty string.
                case Baud.B115200:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "115200"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "115200"; break;
                        default:
                            its_Value = "115200"; break;
                    }
                    break;
            }
            // The result is digits only, so a caller that needs the rate as a number can pass it
            // to int.Parse. The empty string from an unlisted value would make int.Parse throw a
            // FormatException.
            return its_Value;
        }

        /// <summary>
        /// Returns a label for ContinueTypes: Others looks up __SYS_0347 and Continue looks up
        /// __SYS_0348. Both cases use GetAppResource, and there is no literal text in this
        /// overload.
        /// </summary>
        public static string GetCommCodeName(ContinueTypes code)
        {
            // The result starts empty; it is returned only for a value that is neither Others nor
            // Continue.
            string its_Value = "";
            string s_Langs = sydetro.iasm.Language;
            switch (code)
            {
                // Others is the first case and takes the lower key. Case order in the switch does
                // not affect matching; it only shows which key each member is given.
                case ContinueTypes.Others:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0347", "개별", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0347", "개별", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0347", "개별", "", "", ""); break;
                    }
                    break;
                // Continue takes __SYS_0348, one past Others.
                case ContinueTypes.Continue:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0348", "연속", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0348", "연속", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0348", "연속", "", "", ""); break;
                    }
                    break;
            }
            // The result is one of two lookup results or the empty string.
            return its_Value;
        }

        /// <summary>
        /// Returns a label for BitWindowsPopupTypes: Popup reads __SYS_0349 and Overlab reads
        /// __SYS_0350. Both labels come from GetAppResource, with the same arguments in every
        /// language branch.
        /// </summary>
        public static string GetCommCodeName(BitWindowsPopupTypes code)
        {
            // The result starts empty and is returned unchanged for any value other than the two
            // cases.
            string its_Value = "";
            string s_Langs = sydetro.iasm.Language;
            switch (code)
            {
                // Popup takes __SYS_0349, the key right after MultimediaKinds and ContinueTypes in
                // this class's numbering.
                case BitWindowsPopupTypes.Popup:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0349", "팝업", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0349", "팝업", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0349", "팝업", "", "", ""); break;
                    }
                    break;
                // The member is spelled Overlab in the enum and is used here as written. The
                // switch matches the enum member itself, not any text.
                case BitWindowsPopupTypes.Overlab:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0350", "겹칩", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0350", "겹칩", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0350", "겹칩", "", "", ""); break;
                    }
                    break;
            }
            // Either lookup result comes back unaltered.
            return its_Value;
        }

        /// <summary>
        /// Returns a label for WordWindowCondition. StateCondition reads __SYS_0351. Direct reads
        /// __SYS_0131, a key far from its neighbours, so its text is shared with any other reader
        /// of __SYS_0131, and editing that resource changes every place that uses it.
        /// </summary>
        public static string GetCommCodeName(WordWindowCondition code)
        {
            // The result starts empty and stays empty for a condition outside the two cases.
            string its_Value = "";
            string s_Langs = sydetro.iasm.Language;
            switch (code)
            {
                case WordWindowCondition.StateCondition:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0351", "상태조건", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0351", "상태조건", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0351", "상태조건", "", "", ""); break;
                    }
                    break;
                // Direct's key, __SYS_0131, is not part of the __SYS_035x run used by the
                // surrounding overloads. Renumbering keys in that run therefore leaves this case
                // alone.
                case WordWindowCondition.Direct:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0131", "직접", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0131", "직접", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0131", "직접", "", "", ""); break;
                    }
                    break;
            }
            // The result is a lookup result for one of the two conditions, or the empty string.
            return its_Value;
        }

        /// <summary>
        /// Returns a label for a direction of rotation: Clockwise reads __SYS_0352 and
        /// Counter_Clockwise reads __SYS_0353. Both go through GetAppResource.
        /// </summary>
        public static string GetCommCodeName(GraphStartLocation code)
        {
            // The result starts empty. It is returned for any GraphStartLocation other than the
            // two listed directions.
            string its_Value = "";
            string s_Langs = sydetro.iasm.Language;
            switch (code)
            {
                case GraphStartLocation.Clockwise:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0352", "시계방향", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0352", "시계방향", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0352", "시계방향", "", "", ""); break;
                    }
                    break;
                // Counter_Clockwise keeps its underscore in the enum name. The switch matches on
                // the member, so the spelling has no effect on the text, which comes from
                // __SYS_0353.
                case GraphStartLocation.Counter_Clockwise:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0353", "반시계방향", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0353", "반시계방향", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0353", "반시계방향", "", "", ""); break;
                    }
                    break;
            }
            // One of the two lookup results, or the empty string, is returned.
            return its_Value;
        }

        /// <summary>
        /// Returns a label for the source of a table header title: StaticText reads __SYS_0171 and
        /// LangsTable reads __SYS_0354. The LangsTable call passes exactly the same key and Korean
        /// text as the RefCommSetting.Table case further down. A change to that resource therefore
        /// renames both labels at once.
        /// </summary>
        public static string GetCommCodeName(TableHeaderTitleTypes code)
        {
            // The result starts empty and stays empty for a title type outside the two cases.
            string its_Value = "";
            string s_Langs = sydetro.iasm.Language;
            switch (code)
            {
                // StaticText uses __SYS_0171, another key outside the __SYS_03xx run. The label
                // shares that resource with any other reader of the same key.
                case TableHeaderTitleTypes.StaticText:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0171", "직접입력", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0171", "직접입력", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0171", "직접입력", "", "", ""); break;
                    }
                    break;
                // LangsTable is the first of two places in this class that look up __SYS_0354.
                case TableHeaderTitleTypes.LangsTable:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0354", "다국어테이블", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0354", "다국어테이블", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0354", "다국어테이블", "", "", ""); break;
                    }
                    break;
            }
            // Either lookup result, or the empty string, comes back to the caller.
            return its_Value;
        }

        /// <summary>
        /// Returns the number of data bits as a single digit: DataBit7 gives "7" and DataBit8 gives
        /// "8". Both are literals with no resource lookup.
        /// </summary>
        public static string GetCommCodeName(DataBit code)
        {
            // The result starts empty. It is returned for any DataBit value other than the two
            // listed, and it is the only non-digit result.
            string its_Value = "";
            string s_Langs = sydetro.iasm.Language;
            switch (code)
            {
                // For example, DataBit.DataBit7 with any language runs one of three identical
                // branches and returns "7". int.Parse on that text gives 7.
                case DataBit.DataBit7:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "7"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "7"; break;
                        default:
                            its_Value = "7"; break;
                    }
                    break;
                // DataBit8 gives "8" in every language branch.
                case DataBit.DataBit8:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "8"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "8"; break;
                        default:
                            its_Value = "8"; break;
                    }
                    break;
            }
            // A caller that parses this text as an integer must allow for the empty string, which
            // int.Parse rejects.
            return its_Value;
        }

        /// <summary>
        /// Returns the number of stop bits as a digit: StopBit1 gives "1" and StopBit2 gives "2".
        /// Any other value has no case and returns an empty string.
        /// </summary>
        public static string GetCommCodeName(StopBit code)
        {
            // The result starts empty and is replaced only by "1" or "2".
            string its_Value = "";
            string s_Langs = sydetro.iasm.Language;
            switch (code)
            {
                // The digit matches the number in the member name, not the enum's underlying
                // integer, so changing the numeric values in the enum would leave this text
                // unchanged.
                case StopBit.StopBit1:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "1"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "1"; break;
                        default:
                            its_Value = "1"; break;
                    }
                    break;
                // StopBit2 gives "2" in every language branch.
                case StopBit.StopBit2:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "2"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "2"; break;
                        default:
                            its_Value = "2"; break;
                    }
                    break;
            }
            // The possible results are "1", "2" or the empty string.
            return its_Value;
        }

        /// <summary>
        /// Returns a label for each of sixteen listed project sections. Every case looks up a key
        /// in one unbroken run, from __SYS_0355 for ProjectInfo to __SYS_0370 for SystemLangs, in
        /// the same order as the cases. No literal text is used, so every label here comes from
        /// GetAppResource.
        /// </summary>
        public static string GetCommCodeName(RefProjectList code)
        {
            // The result starts empty and is returned only for a section outside the sixteen
            // cases.
            string its_Value = "";
            string s_Langs = sydetro.iasm.Language;
            switch (code)
            {
                // ProjectInfo takes __SYS_0355, the first key of this method's run. Each later
                // case takes the next number.
                case RefProjectList.ProjectInfo:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0355", "프로젝트 요약", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0355", "프로젝트 요약", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0355", "프로젝트 요약", "", "", ""); break;
                    }
                    break;
                case RefProjectList.DeviceSetting:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0356", "접속기기", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0356", "접속기기", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0356", "접속기기", "", "", ""); break;
                    }
                    break;
                case RefProjectList.ProjectScreen:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0357", "화면설정", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0357", "화면설정", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0357", "화면설정", "", "", ""); break;
                    }
                    break;
                // AuthSetting takes __SYS_0358, the fourth key, matching its fourth place in the
                // list.
                case RefProjectList.AuthSetting:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0358", "보안설정", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0358", "보안설정", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0358", "보안설정", "", "", ""); break;
                    }
                    break;
                case RefProjectList.KeyWindowSetting:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0359", "키윈도우설정", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0359", "키윈도우설정", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0359", "키윈도우설정", "", "", ""); break;
                    }
                    break;
                // ResourceTableSetting takes __SYS_0360. The label is whatever that key yields;
                // the member name is not used in the text.
                case RefProjectList.ResourceTableSetting:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0360", "언어설정", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0360", "언어설정", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0360", "언어설정", "", "", ""); break;
                    }
                    break;
                case RefProjectList.DeviceSaveSetting:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0361", "저장장치사용설정", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0361", "저장장치사용설정", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0361", "저장장치사용설정", "", "", ""); break;
                    }
                    break;
                case RefProjectList.GlobalScriptSetting:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0362", "전역스크립트설정", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0362", "전역스크립트설정", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0362", "전역스크립트설정", "", "", ""); break;
                    }
                    break;
                case RefProjectList.OtherSetting:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0363", "기타설정", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0363", "기타설정", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0363", "기타설정", "", "", ""); break;
                    }
                    break;
                // BarCodeSetting takes __SYS_0364. As in every case here, the text shown comes
                // from the key and the Korean text passed, not from the member name.
                case RefProjectList.BarCodeSetting:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0364", "특수기기설정", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0364", "특수기기설정", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0364", "특수기기설정", "", "", ""); break;
                    }
                    break;
                case RefProjectList.AuxiliarySetting:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0365", "보조 설정", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0365", "보조 설정", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0365", "보조 설정", "", "", ""); break;
                    }
                    break;
                // The four screen entries, BaseScreenSetting, WindowsScreenSetting,
                // KeyScreenSetting and OverlabScreenSetting, take the consecutive keys __SYS_0366
                // to __SYS_0369.
                case RefProjectList.BaseScreenSetting:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0366", "베이스 화면", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0366", "베이스 화면", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0366", "베이스 화면", "", "", ""); break;
                    }
                    break;
                case RefProjectList.WindowsScreenSetting:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0367", "윈도우 화면", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0367", "윈도우 화면", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0367", "윈도우 화면", "", "", ""); break;
                    }
                    break;
                case RefProjectList.KeyScreenSetting:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0368", "키 윈도우 화면", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0368", "키 윈도우 화면", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0368", "키 윈도우 화면", "", "", ""); break;
                    }
                    break;
                // OverlabScreenSetting uses the "Overlab" spelling as its enum member. The text
                // comes from __SYS_0369, so the spelling has no effect on what is shown.
                case RefProjectList.OverlabScreenSetting:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0369", "오버랩 화면", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0369", "오버랩 화면", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0369", "오버랩 화면", "", "", ""); break;
                    }
                    break;
                // SystemLangs closes the run with __SYS_0370. The next key, __SYS_0371, belongs to
                // the RefCommSetting overload, so a new section here would need a key from
                // elsewhere.
                case RefProjectList.SystemLangs:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0370", "시스템언어설정", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0370", "시스템언어설정", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0370", "시스템언어설정", "", "", ""); break;
                    }
                    break;
            }
            // A listed section returns its lookup result; any other returns an empty string.
            return its_Value;
        }

        /// <summary>
        /// Returns a label for each of eleven listed shared settings. Seven of them take the
        /// consecutive keys __SYS_0371 to __SYS_0377. SoundInfo, Table and Script use __SYS_0170,
        /// __SYS_0354 and __SYS_0183, and SystemLoggiing continues the run at __SYS_0378. Every
        /// case goes through GetAppResource.
        /// </summary>
        public static string GetCommCodeName(RefCommSetting code)
        {
            // The result starts empty and stays empty for a setting outside the eleven cases.
            string its_Value = "";
            string s_Langs = sydetro.iasm.Language;
            switch (code)
            {
                // LinkAddressSetting takes __SYS_0371, the first key of this method's run,
                // directly after the last key used by RefProjectList.
                case RefCommSetting.LinkAddressSetting:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0371", "링크디바이스", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0371", "링크디바이스", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0371", "링크디바이스", "", "", ""); break;
                    }
                    break;
                case RefCommSetting.FlowAlarmSetting:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0372", "흐름알람", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0372", "흐름알람", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0372", "흐름알람", "", "", ""); break;
                    }
                    break;
                case RefCommSetting.HistoryAlarmSetting:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0373", "이력알람", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0373", "이력알람", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0373", "이력알람", "", "", ""); break;
                    }
                    break;
                // Scheduler takes __SYS_0374, the fourth key, in step with its fourth place in the
                // case list.
                case RefCommSetting.Scheduler:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0374", "스케줄러", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0374", "스케줄러", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0374", "스케줄러", "", "", ""); break;
                    }
                    break;
                case RefCommSetting.RecipeSetting:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0375", "레시피", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0375", "레시피", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0375", "레시피", "", "", ""); break;
                    }
                    break;
                case RefCommSetting.LogSetting:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0376", "로깅", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0376", "로깅", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0376", "로깅", "", "", ""); break;
                    }
                    break;
                // TagDataList takes __SYS_0377, the last consecutive key before the cases that use
                // keys from elsewhere.
                case RefCommSetting.TagDataList:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0377", "태그", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0377", "태그", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0377", "태그", "", "", ""); break;
                    }
                    break;
                // SoundInfo uses __SYS_0170, outside this method's run. Its label therefore
                // follows any change made to that key.
                case RefCommSetting.SoundInfo:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0170", "소리파일", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0170", "소리파일", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0170", "소리파일", "", "", ""); break;
                    }
                    break;
                // Table passes the same key, __SYS_0354, and the same Korean text as
                // TableHeaderTitleTypes.LangsTable. The two calls have identical arguments, so
                // editing that one resource changes both labels.
                case RefCommSetting.Table:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0354", "다국어테이블", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0354", "다국어테이블", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0354", "다국어테이블", "", "", ""); break;
                    }
                    break;
                // SystemLoggiing is matched by its enum spelling. It takes __SYS_0378, picking up
                // the run of keys after the two cases that use keys from elsewhere.
                case RefCommSetting.SystemLoggiing:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0378", "시스템 로깅", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0378", "시스템 로깅", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0378", "시스템 로깅", "", "", ""); break;
                    }
                    break;
                // Script uses __SYS_0183, outside the run, so it shares its text with any other
                // reader of that key.
                case RefCommSetting.Script:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0183", "스크립트", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0183", "스크립트", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0183", "스크립트", "", "", ""); break;
                    }
                    break;
            }
            // The lookup result for the matched setting, or the empty string, is returned.
            return its_Value;
        }

        /// <summary>
        /// Returns a label for each of eleven listed menu entries. The keys run unbroken from
        /// __SYS_0379 for MenuProject to __SYS_0389 for MenuHelp, in case order. Every label comes
        /// from GetAppResource, with the same arguments in each language branch.
        /// </summary>
        public static string GetCommCodeName(RefMenuSetting code)
        {
            // The result starts empty and is returned only for a menu entry outside the eleven
            // cases.
            string its_Value = "";
            string s_Langs = sydetro.iasm.Language;
            switch (code)
            {
                // MenuProject takes __SYS_0379, directly after the RefCommSetting overload's last
                // consecutive key.
                case RefMenuSetting.MenuProject:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0379", "현재프로젝트", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0379", "현재프로젝트", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0379", "현재프로젝트", "", "", ""); break;
                    }
                    break;
                case RefMenuSetting.MenuShape:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0380", "도형", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0380", "도형", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0380", "도형", "", "", ""); break;
                    }
                    break;
                case RefMenuSetting.MenuObject:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0381", "오브젝트", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0381", "오브젝트", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0381", "오브젝트", "", "", ""); break;
                    }
                    break;
                case RefMenuSetting.MenuEdit:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0382", "편집", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0382", "편집", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0382", "편집", "", "", ""); break;
                    }
                    break;
                case RefMenuSetting.MenuView:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0383", "보기", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0383", "보기", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0383", "보기", "", "", ""); break;
                    }
                    break;
                // MenuCommSetting takes __SYS_0384, the sixth key, in step with its sixth place in
                // the case list.
                case RefMenuSetting.MenuCommSetting:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0384", "공통설정", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0384", "공통설정", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0384", "공통설정", "", "", ""); break;
                    }
                    break;
                case RefMenuSetting.MenuUtility:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0385", "유틸리티", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0385", "유틸리티", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0385", "유틸리티", "", "", ""); break;
                    }
                    break;
                case RefMenuSetting.MenuLibrary:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0386", "라이브러리", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0386", "라이브러리", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0386", "라이브러리", "", "", ""); break;
                    }
                    break;
                // MenuCom and MenuCommSetting are separate members with separate keys, __SYS_0387
                // and __SYS_0384, so their labels can differ.
                case RefMenuSetting.MenuCom:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0387", "통신", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0387", "통신", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0387", "통신", "", "", ""); break;
                    }
                    break;
                case RefMenuSetting.MenuWindows:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0388", "창", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0388", "창", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0388", "창", "", "", ""); break;
                    }
                    break;
                // MenuHelp is the last case and takes __SYS_0389. The next key, __SYS_0390, is
                // used by the DeviceConnectType overload.
                case RefMenuSetting.MenuHelp:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0389", "도움말", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0389", "도움말", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0389", "도움말", "", "", ""); break;
                    }
                    break;
            }
            // A listed menu entry gives its lookup result; any other gives an empty string.
            return its_Value;
        }

        /// <summary>
        /// Returns a code for a base shape: the member name with its underscore replaced by a
        /// hyphen. LP_001 gives "LP-001", SW_020 gives "SW-020" and F_006 gives "F-006", while None
        /// gives "None". The forty literals are written out case by case rather than built with
        /// string.Replace, so a new member needs a new case. The text is the same in every
        /// language.
        /// </summary>
        public static string GetCommCodeName(BaseShapes code)
        {
            // The result starts empty. A shape with no case returns it, which is distinct from
            // BaseShapes.None, which returns "None".
            string its_Value = "";
            string s_Langs = sydetro.iasm.Language;
            switch (code)
            {
                // None is a named member and returns the literal "None", not an empty string. A
                // caller can therefore tell it apart from an unlisted shape.
                case BaseShapes.None:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "None"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "None"; break;
                        default:
                            its_Value = "None"; break;
                    }
                    break;
                // The LP cases cover only odd numbers from 001 to 025. Each literal keeps the
                // three-digit, zero-padded number from the member name.
                case BaseShapes.LP_001:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "LP-001"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "LP-001"; break;
                        default:
                            its_Value = "LP-001"; break;
                    }
                    break;
                case BaseShapes.LP_003:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "LP-003"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "LP-003"; break;
                        default:
                            its_Value = "LP-003"; break;
                    }
                    break;
                case BaseShapes.LP_005:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "LP-005"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "LP-005"; break;
                        default:
                            its_Value = "LP-005"; break;
                    }
                    break;
                case BaseShapes.LP_007:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "LP-007"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "LP-007"; break;
                        default:
                            its_Value = "LP-007"; break;
                    }
                    break;
                case BaseShapes.LP_009:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "LP-009"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "LP-009"; break;
                        default:
                            its_Value = "LP-009"; break;
                    }
                    break;
                case BaseShapes.LP_011:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "LP-011"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "LP-011"; break;
                        default:
                            its_Value = "LP-011"; break;
                    }
                    break;
                case BaseShapes.LP_013:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "LP-013"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "LP-013"; break;
                        default:
                            its_Value = "LP-013"; break;
                    }
                    break;
                case BaseShapes.LP_015:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "LP-015"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "LP-015"; break;
                        default:
                            its_Value = "LP-015"; break;
                    }
                    break;
                case BaseShapes.LP_017:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "LP-017"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "LP-017"; break;
                        default:
                            its_Value = "LP-017"; break;
                    }
                    break;
                case BaseShapes.LP_019:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "LP-019"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "LP-019"; break;
                        default:
                            its_Value = "LP-019"; break;
                    }
                    break;
                case BaseShapes.LP_021:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "LP-021"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "LP-021"; break;
                        default:
                            its_Value = "LP-021"; break;
                    }
                    break;
                case BaseShapes.LP_023:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "LP-023"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "LP-023"; break;
                        default:
                            its_Value = "LP-023"; break;
                    }
                    break;
                case BaseShapes.LP_025:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "LP-025"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "LP-025"; break;
                        default:
                            its_Value = "LP-025"; break;
                    }
                    break;
                // The SW series starts with its odd numbers, 001 to 019. The even numbers follow
                // in their own block further down.
                case BaseShapes.SW_001:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "SW-001"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "SW-001"; break;
                        default:
                            its_Value = "SW-001"; break;
                    }
                    break;
                case BaseShapes.SW_003:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "SW-003"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "SW-003"; break;
                        default:
                            its_Value = "SW-003"; break;
                    }
                    break;
                case BaseShapes.SW_005:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "SW-005"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "SW-005"; break;
                        default:
                            its_Value = "SW-005"; break;
                    }
                    break;
                case BaseShapes.SW_007:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "SW-007"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "SW-007"; break;
                        default:
                            its_Value = "SW-007"; break;
                    }
                    break;
                case BaseShapes.SW_009:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "SW-009"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "SW-009"; break;
                        default:
                            its_Value = "SW-009"; break;
                    }
                    break;
                case BaseShapes.SW_011:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "SW-011"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "SW-011"; break;
                        default:
                            its_Value = "SW-011"; break;
                    }
                    break;
                case BaseShapes.SW_013:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "SW-013"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "SW-013"; break;
                        default:
                            its_Value = "SW-013"; break;
                    }
                    break;
                case BaseShapes.SW_015:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "SW-015"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "SW-015"; break;
                        default:
                            its_Value = "SW-015"; break;
                    }
                    break;
                case BaseShapes.SW_017:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "SW-017"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "SW-017"; break;
                        default:
                            its_Value = "SW-017"; break;
                    }
                    break;
                case BaseShapes.SW_019:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "SW-019"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "SW-019"; break;
                        default:
                            its_Value = "SW-019"; break;
                    }
                    break;
                // The even SW numbers, 002 to 020, are listed after the odd ones. A switch on an
                // enum matches by value, so this order does not affect which case runs.
                case BaseShapes.SW_002:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "SW-002"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "SW-002"; break;
                        default:
                            its_Value = "SW-002"; break;
                    }
                    break;
                case BaseShapes.SW_004:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "SW-004"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "SW-004"; break;
                        default:
                            its_Value = "SW-004"; break;
                    }
                    break;
                case BaseShapes.SW_006:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "SW-006"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "SW-006"; break;
                        default:
                            its_Value = "SW-006"; break;
                    }
                    break;
                case BaseShapes.SW_008:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "SW-008"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "SW-008"; break;
                        default:
                            its_Value = "SW-008"; break;
                    }
                    break;
                case BaseShapes.SW_010:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "SW-010"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "SW-010"; break;
                        default:
                            its_Value = "SW-010"; break;
                    }
                    break;
                case BaseShapes.SW_012:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "SW-012"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "SW-012"; break;
                        default:
                            its_Value = "SW-012"; break;
                    }
                    break;
                case BaseShapes.SW_014:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "SW-014"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "SW-014"; break;
                        default:
                            its_Value = "SW-014"; break;
                    }
                    break;
                case BaseShapes.SW_016:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "SW-016"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "SW-016"; break;
                        default:
                            its_Value = "SW-016"; break;
                    }
                    break;
                case BaseShapes.SW_018:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "SW-018"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "SW-018"; break;
                        default:
                            its_Value = "SW-018"; break;
                    }
                    break;
                // SW_020 is the highest SW case and gives "SW-020"; its zero-padding matches the
                // other SW literals.
                case BaseShapes.SW_020:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "SW-020"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "SW-020"; break;
                        default:
                            its_Value = "SW-020"; break;
                    }
                    break;
                // The F series runs from F_001 to F_006, every number present. Each gives the same
                // hyphenated form, for example F_003 gives "F-003".
                case BaseShapes.F_001:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "F-001"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "F-001"; break;
                        default:
                            its_Value = "F-001"; break;
                    }
                    break;
                case BaseShapes.F_002:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "F-002"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "F-002"; break;
                        default:
                            its_Value = "F-002"; break;
                    }
                    break;
                case BaseShapes.F_003:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "F-003"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "F-003"; break;
                        default:
                            its_Value = "F-003"; break;
                    }
                    break;
                case BaseShapes.F_004:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "F-004"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "F-004"; break;
                        default:
                            its_Value = "F-004"; break;
                    }
                    break;
                case BaseShapes.F_005:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "F-005"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "F-005"; break;
                        default:
                            its_Value = "F-005"; break;
                    }
                    break;
                case BaseShapes.F_006:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = "F-006"; break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = "F-006"; break;
                        default:
                            its_Value = "F-006"; break;
                    }
                    break;
            }
            // The result is "None", one of the hyphenated shape codes, or the empty string for an
            // unlisted shape.
            return its_Value;
        }

        /// <summary>
        /// Returns a label for how a device is connected: CPU_Direct reads __SYS_0390 and
        /// Module_Extension reads __SYS_0391. Both go through GetAppResource with the same
        /// arguments in every language branch.
        /// </summary>
        public static string GetCommCodeName(DeviceConnectType code)
        {
            // The result starts empty and stays empty for a connection type outside the two cases.
            string its_Value = "";
            string s_Langs = sydetro.iasm.Language;
            switch (code)
            {
                // CPU_Direct takes __SYS_0390, the key right after the last one used by the
                // RefMenuSetting overload.
                case DeviceConnectType.CPU_Direct:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0390", "CPU 직접 접속", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0390", "CPU 직접 접속", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0390", "CPU 직접 접속", "", "", ""); break;
                    }
                    break;
                // Module_Extension takes __SYS_0391, the highest key this class looks up.
                case DeviceConnectType.Module_Extension:
                    switch (s_Langs)
                    {
                        case "en-US":
                        case "en-us":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0391", "모듈 확장", "", "", ""); break;
                        case "ko-KR":
                        case "ko-kr":
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0391", "모듈 확장", "", "", ""); break;
                        default:
                            its_Value = sydetro.iasm.Module.GetAppResource("__SYS_0391", "모듈 확장", "", "", ""); break;
                    }
                    break;
            }
            // One of the two lookup results, or the empty string, goes back to the caller.
            return its_Value;
        }
    }
}
