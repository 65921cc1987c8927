/*
 * Converts setting and action enum values into the text shown for them, with one GetCommCodeName
 * overload per enum type, so the compiler picks the mapping from the static type of the argument.
 * Each overload is a self-contained switch: most cases ask iasm.Module.GetAppResource for a text
 * under a "__SYS_" key, passing the Korean label alongside the key, and the rest return fixed
 * literals. The methods keep no state of their own and can be called in any order. A value with no
 * case returns an empty string. The class is static and partial, so other files can add more
 * members.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Shapes;
using sydetro;
namespace LibrarySolution
{
    /// <summary>
    /// 환경설정등에 쓰이는 값들을 코드값으로 출력시켜주는 함수들
    /// </summary>
    public static partial class COMMCODEINFO
    {
        #region 액션처리

        /// <summary>
        /// 해당 값을 보고 실제 액션 내용을 보여주는 코드값이 있는지 확인하여 그에 해당하는 값을 콤보박스에 출력
        /// </summary>
        public static string GetCommCodeName(PiePannelShape code)
        {
            // The result starts empty, so a shape value with no case below comes back as an empty
            // string rather than null.
            string returnString = "";
            string language = iasm.Language;
            // The switch matches named members only. A value cast from an integer that names no
            // listed member falls through to default and keeps the empty result.
            switch (code)
            {
                // The resource call receives the key first and the Korean text second. The three
                // trailing empty strings are passed unchanged in every call in this class.
                case PiePannelShape.Ellipse: returnString = iasm.Module.GetAppResource("__SYS_0045", "원", "", "", ""); break;
                case PiePannelShape.Half: returnString = iasm.Module.GetAppResource("__SYS_0225", "반원", "", "", ""); break;
                // Fraction labels are literals, so they read the same whatever language iasm is
                // set to and need no resource key.
                case PiePannelShape.Quarter: returnString = "1/4"; break;
                case PiePannelShape.QuarterThree: returnString = "3/4"; break;
                // The default case does nothing, which leaves the empty string from the start of
                // the method as the answer.
                default: break;
            }
            // The result is whatever the matching case assigned, or an empty string when no case
            // matched.
            return returnString;
        }


        #endregion

        #region 레서피 편집기 관련
        /// <summary>
        /// 해당 값을 보고 실제 액션 내용을 보여주는 코드값이 있는지 확인하여 그에 해당하는 값을 콤보박스에 출력
        /// </summary>
        public static string GetCommCodeName(RecipeEditor_Sub code)
        {
            // The same empty-string fallback applies here: an editor value that is not Open, Save
            // or SaveAs yields an empty label.
            string returnString = "";
            string language = iasm.Language;
            switch (code)
            {
                // Keys __SYS_0226 to __SYS_0228 follow the keys used by the shape labels. Changing
                // the text under one of these keys changes it everywhere that key is looked up.
                case RecipeEditor_Sub.Open: returnString = iasm.Module.GetAppResource("__SYS_0226", "열기", "", "", ""); break;
                case RecipeEditor_Sub.Save: returnString = iasm.Module.GetAppResource("__SYS_0227", "저장", "", "", ""); break;
                // The passed Korean text is the only place in this method where the wording of the
                // SaveAs label appears.
                case RecipeEditor_Sub.SaveAs: returnString = iasm.Module.GetAppResource("__SYS_0228", "다른이름으로 저장", "", "", ""); break;
                default: break;
            }
            return returnString;
        }
        #endregion

        #region 파일관리자관련

        /// <summary>
        /// 해당 값을 보고 실제 액션 내용을 보여주는 코드값이 있는지 확인하여 그에 해당하는 값을 콤보박스에 출력
        /// </summary>
        public static string GetCommCodeName(FileManager_Sub code)
        {
            // Eight file manager values are mapped below. Any other value returns an empty string.
            string returnString = "";
            string language = iasm.Language;
            switch (code)
            {
                // Keys __SYS_0229 to __SYS_0232 are also used by the Filelist_Sub overload, so
                // editing their text changes the paging and line labels in both lists at once.
                case FileManager_Sub.PageDown: returnString = iasm.Module.GetAppResource("__SYS_0229", "페이지 아래로", "", "", ""); break;
                case FileManager_Sub.PageUp: returnString = iasm.Module.GetAppResource("__SYS_0230", "페이지 위로", "", "", ""); break;
                case FileManager_Sub.LineDown: returnString = iasm.Module.GetAppResource("__SYS_0231", "한 줄 아래로", "", "", ""); break;
                case FileManager_Sub.LineUp: returnString = iasm.Module.GetAppResource("__SYS_0232", "한 줄 위로", "", "", ""); break;
                // The two copy directions use separate keys (__SYS_0233 and __SYS_0234), so each
                // direction can be worded on its own. The direction is also written into the
                // passed Korean text.
                case FileManager_Sub.CopyLeftRight: returnString = iasm.Module.GetAppResource("__SYS_0233", "파일 복사 (왼쪽 -> 오른쪽)", "", "", ""); break;
                case FileManager_Sub.CopyRightLeft: returnString = iasm.Module.GetAppResource("__SYS_0234", "파일 복사 (오른쪽 -> 왼쪽)", "", "", ""); break;
                case FileManager_Sub.Install: returnString = iasm.Module.GetAppResource("__SYS_0235", "설치", "", "", ""); break;
                // Delete reuses key __SYS_0102 rather than a key from the 0229–0235 run, so its
                // text is shared with whatever else looks up that key.
                case FileManager_Sub.Delete: returnString = iasm.Module.GetAppResource("__SYS_0102", "삭제", "", "", ""); break;
                default: break;
            }
            return returnString;
        }


        #endregion

        #region 파일목록관련

        /// <summary>
        /// 해당 값을 보고 실제 액션 내용을 보여주는 코드값이 있는지 확인하여 그에 해당하는 값을 콤보박스에 출력
        /// </summary>
        public static string GetCommCodeName(Filelist_Sub code)
        {
            // This mirrors the file manager overload for the file list enum, but it offers a
            // single Copy action with no direction.
            string returnString = "";
            string language = iasm.Language;
            switch (code)
            {
                // These four cases pass the same keys and Korean texts as the FileManager_Sub
                // cases, so both enums show identical paging labels.
                case Filelist_Sub.PageDown: returnString = iasm.Module.GetAppResource("__SYS_0229", "페이지 아래로", "", "", ""); break;
                case Filelist_Sub.PageUp: returnString = iasm.Module.GetAppResource("__SYS_0230", "페이지 위로", "", "", ""); break;
                case Filelist_Sub.LineDown: returnString = iasm.Module.GetAppResource("__SYS_0231", "한 줄 아래로", "", "", ""); break;
                case Filelist_Sub.LineUp: returnString = iasm.Module.GetAppResource("__SYS_0232", "한 줄 위로", "", "", ""); break;
                // Copy has its own key, __SYS_0236, distinct from both directional copy keys in
                // the file manager overload.
                case Filelist_Sub.Copy: returnString = iasm.Module.GetAppResource("__SYS_0236", "파일 복사", "", "", ""); break;
                default: break;
            }
            return returnString;
        }
        #endregion

        #region 멀티미디어 관련

        /// <summary>
        /// 해당 값을 보고 실제 액션 내용을 보여주는 코드값이 있는지 확인하여 그에 해당하는 값을 콤보박스에 출력
        /// </summary>
        public static string GetCommCodeName(Multimedia_Sub code)
        {
            // The multimedia action labels use the consecutive keys __SYS_0237 to __SYS_0248, one
            // key per case, in the same order as the cases.
            string returnString = "";
            string language = iasm.Language;
            switch (code)
            {
                // Play, Stop and Pause map to separate keys, so none of their labels depends on
                // another.
                case Multimedia_Sub.Play: returnString = iasm.Module.GetAppResource("__SYS_0237", "재생", "", "", ""); break;
                case Multimedia_Sub.Stop: returnString = iasm.Module.GetAppResource("__SYS_0238", "정지", "", "", ""); break;
                case Multimedia_Sub.Pause: returnString = iasm.Module.GetAppResource("__SYS_0239", "일시정지", "", "", ""); break;
                case Multimedia_Sub.NextPlay: returnString = iasm.Module.GetAppResource("__SYS_0240", "다음 동영상 재생", "", "", ""); break;
                case Multimedia_Sub.BeforePlay: returnString = iasm.Module.GetAppResource("__SYS_0241", "이전 동영상 재생", "", "", ""); break;
                // NewPlayList is looked up under __SYS_0242 with the Korean text shown here. The
                // label comes from the resource call, not from the member name.
                case Multimedia_Sub.NewPlayList: returnString = iasm.Module.GetAppResource("__SYS_0242", "다음 플레이리스트", "", "", ""); break;
                case Multimedia_Sub.BeforePlayList: returnString = iasm.Module.GetAppResource("__SYS_0243", "이전 플레이 리스트", "", "", ""); break;
                case Multimedia_Sub.Mute: returnString = iasm.Module.GetAppResource("__SYS_0244", "음소거", "", "", ""); break;
                case Multimedia_Sub.RecordStart: returnString = iasm.Module.GetAppResource("__SYS_0245", "녹화시작", "", "", ""); break;
                case Multimedia_Sub.RecordStop: returnString = iasm.Module.GetAppResource("__SYS_0246", "녹화정지", "", "", ""); break;
                // The title bar show and hide values each have their own key, so each can be
                // renamed without touching the other.
                case Multimedia_Sub.TitleBarShow: returnString = iasm.Module.GetAppResource("__SYS_0247", "타이틀바보이기", "", "", ""); break;
                case Multimedia_Sub.TitleBarHide: returnString = iasm.Module.GetAppResource("__SYS_0248", "타이틀바숨기기", "", "", ""); break;
                default: break;
            }
            return returnString;
        }

        #endregion

        #region 기타

        /// <summary>
        /// 해당 값을 보고 실제 액션 내용을 보여주는 코드값이 있는지 확인하여 그에 해당하는 값을 콤보박스에 출력
        /// </summary>
        public static string GetCommCodeName(Another_Sub code)
        {
            // The miscellaneous actions cover language switching, login, logout and the key window
            // number. Any other value returns an empty string.
            string returnString = "";
            string language = iasm.Language;
            switch (code)
            {
                // The vector and bitmap language switches differ only in the passed text and key
                // (__SYS_0249 and __SYS_0250).
                case Another_Sub.VectorLangChange: returnString = iasm.Module.GetAppResource("__SYS_0249", "언어 전환 벡터", "", "", ""); break;
                case Another_Sub.BitmapLangChange: returnString = iasm.Module.GetAppResource("__SYS_0250", "언어 전환  비트맵", "", "", ""); break;
                case Another_Sub.Login: returnString = iasm.Module.GetAppResource("__SYS_0251", "로그인", "", "", ""); break;
                case Another_Sub.LogOut: returnString = iasm.Module.GetAppResource("__SYS_0252", "로그아웃", "", "", ""); break;
                // ChangeKeyWindow is looked up under __SYS_2065, well outside the 0249–0252 run
                // used by the cases above it.
                case Another_Sub.ChangeKeyWindow: returnString = iasm.Module.GetAppResource("__SYS_2065", "키윈도우 번호", "", "", ""); break;
                default: break;
            }
            return returnString;
        }


        #endregion

        #region 컨트롤 숫자키값 (ControlKey_Sub)

        /// <summary>
        /// 해당 값을 보고 실제 액션 내용을 보여주는 코드값이 있는지 확인하여 그에 해당하는 값을 콤보박스에 출력
        /// </summary>
        public static string GetCommCodeName(ControlKey_Sub code)
        {
            // Control key names are returned as fixed English literals and never go through the
            // resource lookup, so they stay the same in every language.
            string returnString = "";
            string language = iasm.Language;
            switch (code)
            {
                // "Back Space" keeps a space that the member name Back_Space writes as an
                // underscore, so the label cannot be produced from the member name.
                case ControlKey_Sub.Clear: returnString = "Clear"; break;
                case ControlKey_Sub.Back_Space: returnString = "Back Space"; break;
                case ControlKey_Sub.Enter: returnString = "Enter"; break;
                case ControlKey_Sub.ESC: returnString = "ESC"; break;
                default: break;
            }
            return returnString;
        }


        #endregion

        #region PLC관련

        /// <summary>
        /// 해당 값을 보고 실제 액션 내용을 보여주는 코드값이 있는지 확인하여 그에 해당하는 값을 콤보박스에 출력
        /// </summary>
        public static string GetCommCodeName(PLCLargeCommand code)
        {
            // Only two large command groups are mapped: basic and applied. The per-instruction
            // labels come from the PLCBasicComm overload below.
            string returnString = "";
            string language = iasm.Language;
            switch (code)
            {
                // Keys __SYS_0253 and __SYS_0254 give the group names. Any other group value
                // yields an empty string.
                case PLCLargeCommand.Basic_Comm: returnString = iasm.Module.GetAppResource("__SYS_0253", "기본명령", "", "", ""); break;
                case PLCLargeCommand.Apply_Comm: returnString = iasm.Module.GetAppResource("__SYS_0254", "응용명령", "", "", ""); break;
                default: break;
            }
            return returnString;
        }

        /// <summary>
        /// 해당 값을 보고 실제 액션 내용을 보여주는 코드값이 있는지 확인하여 그에 해당하는 값을 콤보박스에 출력
        /// </summary>
        public static string GetCommCodeName(PLCBasicComm code)
        {
            // Each basic PLC instruction maps to its own key from __SYS_0255 to __SYS_0282, in the
            // same order as the cases, so the 28 cases use 28 keys.
            string returnString = "";
            string language = iasm.Language;
            switch (code)
            {
                // The passed Korean text puts a category word before the mnemonic in parentheses,
                // for example the contact category followed by (LOAD). The mnemonic is spelled out
                // in the text and is not taken from the member name, which carries an extra _S or
                // _D suffix.
                case PLCBasicComm.NOP: returnString = iasm.Module.GetAppResource("__SYS_0255", "무처리 명령", "", "", ""); break;
                case PLCBasicComm.LOAD_S: returnString = iasm.Module.GetAppResource("__SYS_0256", "접점 명령(LOAD)", "", "", ""); break;
                case PLCBasicComm.LOADN_S: returnString = iasm.Module.GetAppResource("__SYS_0257", "접점 명령(LOADN)", "", "", ""); break;
                case PLCBasicComm.LOADP_S: returnString = iasm.Module.GetAppResource("__SYS_0258", "접점 명령(LOADP)", "", "", ""); break;
                case PLCBasicComm.LOADF_S: returnString = iasm.Module.GetAppResource("__SYS_0259", "접점 명령(LOADF)", "", "", ""); break;
                case PLCBasicComm.AND_S: returnString = iasm.Module.GetAppResource("__SYS_0260", "접점 명령(AND)", "", "", ""); break;
                case PLCBasicComm.ANDN_S: returnString = iasm.Module.GetAppResource("__SYS_0261", "접점 명령(ANDN)", "", "", ""); break;
                case PLCBasicComm.ANDP_S: returnString = iasm.Module.GetAppResource("__SYS_0262", "접점 명령(ANDP)", "", "", ""); break;
                case PLCBasicComm.ANDF_S: returnString = iasm.Module.GetAppResource("__SYS_0263", "접점 명령(ANDF)", "", "", ""); break;
                case PLCBasicComm.ANDL: returnString = iasm.Module.GetAppResource("__SYS_0264", "접점 명령(ANDL)", "", "", ""); break;
                case PLCBasicComm.OR_S: returnString = iasm.Module.GetAppResource("__SYS_0265", "접점 명령(OR)", "", "", ""); break;
                case PLCBasicComm.ORN_S: returnString = iasm.Module.GetAppResource("__SYS_0266", "접점 명령(ORN)", "", "", ""); break;
                case PLCBasicComm.ORP_S: returnString = iasm.Module.GetAppResource("__SYS_0267", "접점 명령(ORP)", "", "", ""); break;
                case PLCBasicComm.ORF_S: returnString = iasm.Module.GetAppResource("__SYS_0268", "접점 명령(ORF)", "", "", ""); break;
                case PLCBasicComm.ORL: returnString = iasm.Module.GetAppResource("__SYS_0269", "접점 명령(ORL)", "", "", ""); break;
                case PLCBasicComm.OUT_D: returnString = iasm.Module.GetAppResource("__SYS_0270", "출력 명령(OUT)", "", "", ""); break;
                // The Syyy.xx variants of OUT and SET have separate keys (__SYS_0271 and
                // __SYS_0275), and their texts show that operand form after the mnemonic.
                case PLCBasicComm.OUT_Syyy_xx_D: returnString = iasm.Module.GetAppResource("__SYS_0271", "출력 명령(OUT Syyy.xx)", "", "", ""); break;
                case PLCBasicComm.OUTP_D: returnString = iasm.Module.GetAppResource("__SYS_0272", "출력 명령(OUTP)", "", "", ""); break;
                case PLCBasicComm.OUTF_D: returnString = iasm.Module.GetAppResource("__SYS_0273", "출력 명령(OUTF)", "", "", ""); break;
                case PLCBasicComm.SET_D: returnString = iasm.Module.GetAppResource("__SYS_0274", "출력 명령(SET)", "", "", ""); break;
                case PLCBasicComm.SET_Syyy_xx_D: returnString = iasm.Module.GetAppResource("__SYS_0275", "출력 명령(SET Syyy.xx)", "", "", ""); break;
                case PLCBasicComm.RST_D: returnString = iasm.Module.GetAppResource("__SYS_0276", "출력 명령(RST)", "", "", ""); break;
                case PLCBasicComm.ALT_D: returnString = iasm.Module.GetAppResource("__SYS_0277", "반전 명령(ALT)", "", "", ""); break;
                case PLCBasicComm.NOT: returnString = iasm.Module.GetAppResource("__SYS_0278", "반전 명령(NOT)", "", "", ""); break;
                // MPUSH, MLOAD and MPOP share one category word in the passed text and differ only
                // in the mnemonic and the key.
                case PLCBasicComm.MPUSH: returnString = iasm.Module.GetAppResource("__SYS_0279", "스텍 명령(MPUSH)", "", "", ""); break;
                case PLCBasicComm.MLOAD: returnString = iasm.Module.GetAppResource("__SYS_0280", "스텍 명령(MLOAD)", "", "", ""); break;
                case PLCBasicComm.MPOP: returnString = iasm.Module.GetAppResource("__SYS_0281", "스텍 명령(MPOP)", "", "", ""); break;
                // END is the last mapped instruction, with key __SYS_0282. Instructions added to
                // the enum without a case here get an empty label.
                case PLCBasicComm.END: returnString = iasm.Module.GetAppResource("__SYS_0282", "종료 명령(END)", "", "", ""); break;
                default: break;
            }
            return returnString;
        }

        /// <summary>
        /// 해당 값을 보고 실제 액션 내용을 보여주는 코드값이 있는지 확인하여 그에 해당하는 값을 콤보박스에 출력
        /// </summary>
        public static string GetCommCodeName(PLCApplyComm code)
        {
            string returnString = "";
            string language = iasm.Language;
            switch (code)
            {
                default: break;
            }
            return returnString;
        }

        #endregion

        #region 모델 관련

        /// <summary>
        /// 모델폰트종류
        /// </summary>
        public static string GetCommCodeName(ModelFontKinds code)
        {
            // The font kind labels name vector fonts, bitmap fonts, or both for ALL.
            string returnString = "";
            string language = iasm.Language;
            switch (code)
            {
                // ALL uses its own key (__SYS_0283) instead of joining the two single-font labels,
                // so its wording is set separately.
                case ModelFontKinds.ALL: returnString = iasm.Module.GetAppResource("__SYS_0283", "벡터 및 비트맵 폰트", "", "", ""); break;
                case ModelFontKinds.VectorFont: returnString = iasm.Module.GetAppResource("__SYS_0106", "벡터폰트", "", "", ""); break;
                case ModelFontKinds.BitmapFont: returnString = iasm.Module.GetAppResource("__SYS_0284", "비트맵폰트", "", "", ""); break;
                default: break;
            }
            return returnString;
        }
        #endregion

        #region 애니메이션 관련

        /// <summary>
        /// AnimationConditionAddressType
        /// </summary>
        public static string GetCommCodeName(AnimationConditionAddressType code)
        {
            string returnString = "";
            string language = iasm.Language;
            switch (code)
            {
                // Bit and word address types reuse keys __SYS_0216 and __SYS_0217, so their text
                // is shared with any other lookup of those keys.
                case AnimationConditionAddressType.Bit: returnString = iasm.Module.GetAppResource("__SYS_0216", "비트디바이스", "", "", ""); break;
                case AnimationConditionAddressType.Word: returnString = iasm.Module.GetAppResource("__SYS_0217", "워드디바이스", "", "", ""); break;
                default: break;
            }
            return returnString;
        }

        /// <summary>
        /// AnimationConditionWordType
        /// </summary>
        public static string GetCommCodeName(AnimationConditionWordType code)
        {
            string returnString = "";
            string language = iasm.Language;
            switch (code)
            {
                // Direct reuses the existing key __SYS_0131, while InDirect uses the newer
                // __SYS_0285. The two labels therefore come from entries that are not next to each
                // other.
                case AnimationConditionWordType.Direct: returnString = iasm.Module.GetAppResource("__SYS_0131", "직접", "", "", ""); break;
                case AnimationConditionWordType.InDirect: returnString = iasm.Module.GetAppResource("__SYS_0285", "간접", "", "", ""); break;
                default: break;
            }
            return returnString;
        }

        /// <summary>
        /// PointMoveControlType
        /// </summary>
        public static string GetCommCodeName(PointMoveControlType code)
        {
            string returnString = "";
            string language = iasm.Language;
            switch (code)
            {
                // Axis labels are literals. XY becomes "X,Y" with a comma, so the label is not
                // simply the member name.
                case PointMoveControlType.X: returnString = "X"; break;
                case PointMoveControlType.Y: returnString = "Y"; break;
                // No language lookup happens for any axis value, so these three labels look the
                // same whatever the interface language is.
                case PointMoveControlType.XY: returnString = "X,Y"; break;
                default: break;
            }
            return returnString;
        }


        /// <summary>
        /// PointMoveImageChangeType
        /// </summary>
        public static string GetCommCodeName(PointMoveImageChangeType code)
        {
            string returnString = "";
            string language = iasm.Language;
            switch (code)
            {
                // The two image change modes use keys __SYS_0286 and __SYS_0287. Any other value
                // yields an empty string.
                case PointMoveImageChangeType.LocalChange: returnString = iasm.Module.GetAppResource("__SYS_0286", "종속위치", "", "", ""); break;
                case PointMoveImageChangeType.AutoChange: returnString = iasm.Module.GetAppResource("__SYS_0287", "자동변경", "", "", ""); break;
                default: break;
            }
            return returnString;
        }


        #endregion

        #region 멀티미디어 관련

        /// <summary>
        /// 데이터소스 종류
        /// </summary>
        public static string GetCommCodeName(MultimediaTypes code)
        {
            string returnString = "";
            string language = iasm.Language;
            switch (code)
            {
                // Each data source appears twice, once for a single file and once for a folder.
                // File and folder variants have adjacent keys (0288/0289, 0290/0291, 0292/0293),
                // so paired labels can be kept consistent.
                case MultimediaTypes.CFCard: returnString = iasm.Module.GetAppResource("__SYS_0288", "CF카드 (파일)", "", "", ""); break;
                case MultimediaTypes.CFCardFolder: returnString = iasm.Module.GetAppResource("__SYS_0289", "CF카드 (폴더)", "", "", ""); break;
                case MultimediaTypes.USBFile: returnString = iasm.Module.GetAppResource("__SYS_0290", "USB메모리 (파일)", "", "", ""); break;
                case MultimediaTypes.USBFolder: returnString = iasm.Module.GetAppResource("__SYS_0291", "USB메모리 (폴더)", "", "", ""); break;
                case MultimediaTypes.FTPFile: returnString = iasm.Module.GetAppResource("__SYS_0292", "FTP서버 (파일)", "", "", ""); break;
                case MultimediaTypes.FTPFolder: returnString = iasm.Module.GetAppResource("__SYS_0293", "FTP서버 (폴더)", "", "", ""); break;
                // Internal reuses __SYS_0218, while the Internal value of RecordSaveLocation uses
                // __SYS_0159 with slightly different spacing in its Korean text. The two internal
                // memory labels can therefore differ.
                case MultimediaTypes.Internal: returnString = iasm.Module.GetAppResource("__SYS_0218", "내부 메모리", "", "", ""); break;
                default: break;
            }
            return returnString;
        }

        /// <summary>
        /// MultimediaRepeatKind
        /// </summary>
        public static string GetCommCodeName(MultimediaRepeatKind code)
        {
            string returnString = "";
            string language = iasm.Language;
            switch (code)
            {
                // The two repeat modes are looked up under __SYS_0294 and __SYS_0295: play the
                // list once, or repeat it.
                case MultimediaRepeatKind.OnePlay: returnString = iasm.Module.GetAppResource("__SYS_0294", "플레이 리스트 한번 실행", "", "", ""); break;
                case MultimediaRepeatKind.RepeatPlay: returnString = iasm.Module.GetAppResource("__SYS_0295", "플레이 리스트 반복 실행", "", "", ""); break;
                default: break;
            }
            return returnString;
        }

        /// <summary>
        /// RecordSaveLocation
        /// </summary>
        public static string GetCommCodeName(RecordSaveLocation code)
        {
            string returnString = "";
            string language = iasm.Language;
            switch (code)
            {
                // The save locations use the consecutive keys __SYS_0159 to __SYS_0162, separate
                // from the keys used for the multimedia data sources.
                case RecordSaveLocation.Internal: returnString = iasm.Module.GetAppResource("__SYS_0159", "내부메모리", "", "", ""); break;
                case RecordSaveLocation.CFCard: returnString = iasm.Module.GetAppResource("__SYS_0160", "CF카드", "", "", ""); break;
                case RecordSaveLocation.USB: returnString = iasm.Module.GetAppResource("__SYS_0161", "USB메모리", "", "", ""); break;
                case RecordSaveLocation.FTP: returnString = iasm.Module.GetAppResource("__SYS_0162", "FTP서버", "", "", ""); break;
                default: break;
            }
            return returnString;
        }


        /// <summary>
        /// RecordScreenSizes
        /// </summary>
        public static string GetCommCodeName(RecordScreenSizes code)
        {
            string returnString = "";
            string language = iasm.Language;
            switch (code)
            {
                // Screen size labels are literals that carry the pixel size. QCIF(176*144) is
                // 25,344 pixels and QVGA(320*240) is 76,800, about three times as many.
                case RecordScreenSizes.QCIF: returnString = "QCIF(176*144)"; break;
                case RecordScreenSizes.QVGA: returnString = "QVGA(320*240)"; break;
                default: break;
            }
            return returnString;
        }


        /// <summary>
        /// RecordFrameCounts
        /// </summary>
        public static string GetCommCodeName(RecordFrameCounts code)
        {
            string returnString = "";
            string language = iasm.Language;
            switch (code)
            {
                // Frame rate labels are fixed English literals. The number in each label matches
                // the number in its member name (15 or 30).
                case RecordFrameCounts.Frame15: returnString = "15Frame/Second"; break;
                case RecordFrameCounts.Frame30: returnString = "30Frame/Second"; break;
                default: break;
            }
            return returnString;
        }


        /// <summary>
        /// RecordBitRates
        /// </summary>
        public static string GetCommCodeName(RecordBitRates code)
        {
            string returnString = "";
            string language = iasm.Language;
            switch (code)
            {
                // Bit rate labels are literals whose numbers double from case to case: 256, 512,
                // 1024. The unit text is the same in all three.
                case RecordBitRates.KB256: returnString = "256KB/Second"; break;
                case RecordBitRates.KB512: returnString = "512KB/Second"; break;
                case RecordBitRates.KB1024: returnString = "1024KB/Second"; break;
                default: break;
            }
            return returnString;
        }


        /// <summary>
        /// RecordMovieScreenSizes
        /// </summary>
        public static string GetCommCodeName(RecordMovieScreenSizes code)
        {
            string returnString = "";
            string language = iasm.Language;
            switch (code)
            {
                // The movie sizes repeat the two recording size labels word for word and add
                // VGA(640*480). That is 307,200 pixels, four times QVGA.
                case RecordMovieScreenSizes.QCIF: returnString = "QCIF(176*144)"; break;
                case RecordMovieScreenSizes.QVGA: returnString = "QVGA(320*240)"; break;
                case RecordMovieScreenSizes.VGA: returnString = "VGA(640*480)"; break;
                default: break;
            }
            return returnString;
        }


        #endregion

        #region 콤보박스관련

        /// <summary>
        /// OptionListDisplayTypes
        /// </summary>
        public static string GetCommCodeName(OptionListDisplayTypes code)
        {
            string returnString = "";
            string language = iasm.Language;
            switch (code)
            {
                // The list display modes use keys __SYS_0297 and __SYS_0298 for the list box and
                // drop-down list labels.
                case OptionListDisplayTypes.Listbox: returnString = iasm.Module.GetAppResource("__SYS_0297", "리스트박스", "", "", ""); break;
                case OptionListDisplayTypes.DropDownBox: returnString = iasm.Module.GetAppResource("__SYS_0298", "드롭다운리스트", "", "", ""); break;
                default: break;
            }
            return returnString;
        }

        /// <summary>
        /// OptionListDataTypes
        /// </summary>
        public static string GetCommCodeName(OptionListDataTypes code)
        {
            string returnString = "";
            string language = iasm.Language;
            switch (code)
            {
                // The data source values use keys __SYS_0299 to __SYS_0301. Any other data type
                // value returns an empty string.
                case OptionListDataTypes.Static: returnString = iasm.Module.GetAppResource("__SYS_0299", "고정값", "", "", ""); break;
                case OptionListDataTypes.LoggingDate: returnString = iasm.Module.GetAppResource("__SYS_0300", "로깅날짜", "", "", ""); break;
                case OptionListDataTypes.UserAdmin: returnString = iasm.Module.GetAppResource("__SYS_0301", "사용자계정", "", "", ""); break;
                default: break;
            }
            return returnString;
        }

        /// <summary>
        /// OptionListOrderBy
        /// </summary>
        public static string GetCommCodeName(OptionListOrderBy code)
        {
            string returnString = "";
            string language = iasm.Language;
            switch (code)
            {
                // The sort order labels use adjacent keys: __SYS_0302 for ascending and __SYS_0303
                // for descending.
                case OptionListOrderBy.Asc: returnString = iasm.Module.GetAppResource("__SYS_0302", "오름차순", "", "", ""); break;
                case OptionListOrderBy.Desc: returnString = iasm.Module.GetAppResource("__SYS_0303", "내림차순", "", "", ""); break;
                default: break;
            }
            return returnString;
        }

        #endregion

        #region 통신설정관련

        /// <summary>
        /// CommModes
        /// </summary>
        public static string GetCommCodeName(CommModes code)
        {
            string returnString = "";
            string language = iasm.Language;
            switch (code)
            {
                // Master and Slave are returned as English literals, so they do not change with
                // the interface language.
                case CommModes.Master: returnString = "Master"; break;
                case CommModes.Slave: returnString = "Slave"; break;
                default: break;
            }
            return returnString;
        }

        #endregion

        #region 어드레스입력방식

        /// <summary>
        /// AddressInputFlag
        /// </summary>
        public static string GetCommCodeName(AddressInputFlag code)
        {
            string returnString = "";
            string language = iasm.Language;
            switch (code)
            {
                // ASCII uses key __SYS_0445, far from the 0305–0310 run used by most of the size
                // cases below.
                case AddressInputFlag.ASCII: returnString = iasm.Module.GetAppResource("__SYS_0445", "아스키", "", "", ""); break;
                case AddressInputFlag.Bit1: returnString = iasm.Module.GetAppResource("__SYS_0305", "비트1", "", "", ""); break;
                // The labels name the unit that each flag stands for. Bit4 (four bits) is labelled
                // as a nibble, and Byte1 as a byte.
                case AddressInputFlag.Bit4: returnString = iasm.Module.GetAppResource("__SYS_0306", "니블", "", "", ""); break;
                case AddressInputFlag.Byte1: returnString = iasm.Module.GetAppResource("__SYS_0307", "바이트", "", "", ""); break;
                // Byte2 (two bytes) is labelled as a word under the shared key __SYS_0179, and
                // Byte4 (four bytes) as a double word under __SYS_0308.
                case AddressInputFlag.Byte2: returnString = iasm.Module.GetAppResource("__SYS_0179", "워드", "", "", ""); break;
                case AddressInputFlag.Byte4: returnString = iasm.Module.GetAppResource("__SYS_0308", "더블워드", "", "", ""); break;
                // Byte8 has no word-based name, so its text states the size directly as 8 bytes.
                // Number uses __SYS_0310 for a plain numeric input label.
                case AddressInputFlag.Byte8: returnString = iasm.Module.GetAppResource("__SYS_0309", "8바이트", "", "", ""); break;
                case AddressInputFlag.Number: returnString = iasm.Module.GetAppResource("__SYS_0310", "숫자", "", "", ""); break;
                default: break;
            }
            return returnString;
        }
        #endregion

        #region 포인트라인속성

        /// <summary>
        /// PointStyleFlag
        /// </summary>
        public static string GetCommCodeName(PointStyleFlag code)
        {
            string returnString = "";
            string language = iasm.Language;
            switch (code)
            {
                // None reuses key __SYS_0156 and Rectangle reuses __SYS_0043. The arrow, diamond
                // and circle styles use the run __SYS_0311 to __SYS_0317.
                case PointStyleFlag.None: returnString = iasm.Module.GetAppResource("__SYS_0156", "없음", "", "", ""); break;
                case PointStyleFlag.OpenArrow: returnString = iasm.Module.GetAppResource("__SYS_0311", "열린화살표", "", "", ""); break;
                case PointStyleFlag.FillArrow: returnString = iasm.Module.GetAppResource("__SYS_0312", "꽉찬화살표", "", "", ""); break;
                case PointStyleFlag.SharpArrow: returnString = iasm.Module.GetAppResource("__SYS_0313", "날카로운화살표", "", "", ""); break;
                case PointStyleFlag.Diamond: returnString = iasm.Module.GetAppResource("__SYS_0314", "마름모", "", "", ""); break;
                case PointStyleFlag.Rectangle: returnString = iasm.Module.GetAppResource("__SYS_0043", "사각형", "", "", ""); break;
                case PointStyleFlag.FillCircle: returnString = iasm.Module.GetAppResource("__SYS_0315", "꽉찬 원", "", "", ""); break;
                case PointStyleFlag.OpenCircle: returnString = iasm.Module.GetAppResource("__SYS_0316", "열린 원", "", "", ""); break;
                case PointStyleFlag.Start: returnString = iasm.Module.GetAppResource("__SYS_0317", "별", "", "", ""); break;
                default: break;
            }
            // The style label is returned as it is, or as an empty string for a value that matched
            // no case.
            return returnString;
        }

        #endregion
    }
}
