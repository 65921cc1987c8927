/*
 * Validates the project-properties settings of one project and reports each problem to the
 * window's error list. Check_ProjectInfo reads the settings from the target communication object
 * and checks them against the project data: the name, the screen devices and screen numbers,
 * passwords, key windows, language devices, global scripts, barcode devices, e-mail and FTP. Every
 * failing check builds a localized message from resource keys, adds it through AddError, tags the
 * returned item with a type, the project and a tab value, and sets the caller's ValidateError
 * flag. There is no early return, so one call can add many errors, and nothing here clears the
 * flag or removes earlier errors.
 */
using DevExpress.Xpf.Ribbon;
using DevExpress.Xpf.Docking;
using System;
using System.Windows;
using Serilog;
using System.Windows.Controls.Primitives;
using LibrarySolution;
using System.Linq;
using System.Windows.Controls;
using sydetro;
using DevExpress.Xpf.Grid;
using Microsoft.Win32;
using System.Text;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Net.NetworkInformation;
using System.Net.Mail;
using System.Net.Mime;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices.WindowsRuntime;

namespace ClientSolution
{
    public partial class MainWindow : DXRibbonWindow
    {        
        /// <summary>
        /// Runs every check in a fixed order and returns nothing; results leave only through
        /// AddError and e. Because e is passed by ref, setting e.ValidateError writes the caller's
        /// own variable even if ManualValidatingArgs is a value type. The flag is only ever set to
        /// true here, so a caller that needs a fresh result must reset it before calling.
        /// </summary>
        private void Check_ProjectInfo(ProjectData Pdata, sydetro.Type.HwCommStruct Target, ref sydetro.Type.COMMDEFINE.ManualValidatingArgs e)
        {
            // Every setting below is read from this converted view of Target. Pdata is used only
            // to resolve addresses, screen numbers and script IDs and to tag errors. The cast
            // throws if Target cannot be converted to ProjectDataComm.
            ProjectDataComm Tag = (ProjectDataComm)Target;
            // Stored under the "Type" tag of every error this method adds, next to the project and
            // a tab value.
            string TypeTag = RB18_1;
            // Shared out-flag for all address checks in the method. Each check reads it
            // immediately after its own InvaildCheckAddressDataString call, and that value decides
            // whether that device is reported.
            bool CheckAddressBox = false;
            
            // Holds the text returned by the latest address check. It becomes the detail part of a
            // message only when that check flags an error, and the next check overwrites it.
            string AlertString = "";
            #region 프로젝트 속성 체크 -> 기본정보 체크

                        // The name check runs only when an Information block exists; a null block
                        // raises no name error.
                        if (Tag.Information != null)
            {
                if (Tag.Information.ProjectName.IsNullOrEmpty())
                {
                    // Every failing check follows the same steps: set the flag, build the message,
                    // add the error, then tag the returned item.
                    e.ValidateError = true;
                    // Messages in this and most later sections take the form "[project properties]
                    // - <setting> : <detail>", with each part looked up by its resource key. The
                    // e-mail and FTP sections use a different layout.
                    StringBuilder errorString = new StringBuilder();
                    errorString.Append("[");
                    errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성", "", "", ""));
                    errorString.Append("]");
                    errorString.Append(" - ");
                    errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0969", "프로젝트 요약 - 프로젝트명", "", "", ""));
                    errorString.Append(" : ");
                    errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0970", "프로젝트명이 입력 되지 않았습니다.", "", "", ""));
                    // AddError returns the created item, and the item is tagged right away so the
                    // error carries its project and source.
                    ErrorItem error = AddError(ErrorType.Error, "", "", errorString.ToString(), "Validate");
                    error.SetTag("Type", TypeTag);
                    error.SetTag("project", Pdata);
                    // Tab "1" is used only for the name check. Screen, key window and language
                    // errors share "3", security uses "4", global scripts "8", e-mail and FTP "9",
                    // and barcode devices "10".
                    error.SetTag("tab", "1");
                }
            }

            #endregion

            #region 프로젝트 속성 체크 -> 화면설정 체크

            // The four device-address checks sit inside this null guard. The start, boot and saver
            // screen-number checks further down are outside it.
            if (Tag.ScreenSetting != null)
            {
                // When screen change is turned off, none of the four addresses is validated, even
                // if their own Use flags are set.
                if (Tag.ScreenSetting.UseScreenChange)
                {
                    // Each address is validated only when its own Use flag is on. The four checks
                    // are independent, so this block can add up to four errors.
                    if (Tag.ScreenSetting.UseScreenChangeAddress)
                    {
                        // The returned text becomes the message detail, placed after the setting
                        // name. The name and screen-number checks use a fixed resource string
                        // instead.
                        AlertString = AddressFunc.InvaildCheckAddressDataString(Pdata, Tag.ScreenSetting.ScreenChangeAddress, ref CheckAddressBox);
                        // A true CheckAddressBox means the address was rejected; false lets the
                        // device pass without a message.
                        if (CheckAddressBox)
                        {
                            e.ValidateError = true;
                            StringBuilder errorString = new StringBuilder();
                            errorString.Append("[");
                            errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성", "", "", ""));
                            errorString.Append("]");
                            errorString.Append(" - ");
                            errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0671", "화면 설정 - 화면 전환 디바이스", "", "", ""));
                            errorString.Append(" : ");
                            // AlertString was set by the call just above, so the detail here
                            // describes this device and not an earlier one.
                            errorString.Append(AlertString);
                            ErrorItem error = AddError(ErrorType.Error, "", "", errorString.ToString(), "Validate");
                            error.SetTag("Type", TypeTag);
                            error.SetTag("project", Pdata);
                            error.SetTag("tab", "3");
                        }
                    }
                    // The current-screen write address is checked the same way. It reports under
                    // its own setting label so the user can tell which device failed.
                    if (Tag.ScreenSetting.UseScreenWriteAddress)
                    {
                        AlertString = AddressFunc.InvaildCheckAddressDataString(Pdata, Tag.ScreenSetting.ScreenWriteAddress, ref CheckAddressBox);
                        if (CheckAddressBox)
                        {
                            e.ValidateError = true;
                            StringBuilder errorString = new StringBuilder();
                            errorString.Append("[");
                            errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성", "", "", ""));
                            errorString.Append("]");
                            errorString.Append(" - ");
                            errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0672", "화면 설정 - 현재 화면 디바이스", "", "", ""));
                            errorString.Append(" : ");
                            errorString.Append(AlertString);
                            ErrorItem error = AddError(ErrorType.Error, "", "", errorString.ToString(), "Validate");
                            error.SetTag("Type", TypeTag);
                            error.SetTag("project", Pdata);
                            error.SetTag("tab", "3");
                        }
                    }
                    // Global window devices 1 and 2 are checked the same way, each under its own
                    // Use flag and label.
                    if (Tag.ScreenSetting.UseGlobalScreenAddress1)
                    {
                        AlertString = AddressFunc.InvaildCheckAddressDataString(Pdata, Tag.ScreenSetting.GlobalScreenAddress1, ref CheckAddressBox);
                        if (CheckAddressBox)
                        {
                            e.ValidateError = true;
                            StringBuilder errorString = new StringBuilder();
                            errorString.Append("[");
                            errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성", "", "", ""));
                            errorString.Append("]");
                            errorString.Append(" - ");
                            errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0673", "화면 설정 - 전역 윈도우1 디바이스", "", "", ""));
                            errorString.Append(" : ");
                            errorString.Append(AlertString);
                            ErrorItem error = AddError(ErrorType.Error, "", "", errorString.ToString(), "Validate");
                            error.SetTag("Type", TypeTag);
                            error.SetTag("project", Pdata);
                            error.SetTag("tab", "3");
                        }
                    }
                    if (Tag.ScreenSetting.UseGlobalScreenAddress2)
                    {
                        AlertString = AddressFunc.InvaildCheckAddressDataString(Pdata, Tag.ScreenSetting.GlobalScreenAddress2, ref CheckAddressBox);
                        if (CheckAddressBox)
                        {
                            e.ValidateError = true;
                            StringBuilder errorString = new StringBuilder();
                            errorString.Append("[");
                            errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성", "", "", ""));
                            errorString.Append("]");
                            errorString.Append(" - ");
                            errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0674", "화면 설정 - 전역 윈도우2 디바이스", "", "", ""));
                            errorString.Append(" : ");
                            errorString.Append(AlertString);
                            ErrorItem error = AddError(ErrorType.Error, "", "", errorString.ToString(), "Validate");
                            error.SetTag("Type", TypeTag);
                            error.SetTag("project", Pdata);
                            error.SetTag("tab", "3");
                        }
                    }
                }
            }
            // The start screen is checked unconditionally, not only when screen change is on. An
            // error is added when ScreenNoExist returns false, so a true result is what counts as
            // the screen being present. Only screens of type root_usersc satisfy the lookup.
            if (!ScreenFunc.ScreenNoExist(Pdata, Tag.ScreenSetting.StartScreenID, ScreenType.root_usersc))
            {
                e.ValidateError = true;
                StringBuilder errorString = new StringBuilder();
                errorString.Append("[");
                errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성", "", "", ""));
                errorString.Append("]");
                errorString.Append(" - ");
                errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0971", "화면 설정 - 시작 화면 번호", "", "", ""));
                errorString.Append(" : ");
                errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0972", "시작 화면 번호가 존재 하지 않습니다.", "", "", ""));
                ErrorItem error = AddError(ErrorType.Error, "", "", errorString.ToString(), "Validate");
                error.SetTag("Type", TypeTag);
                error.SetTag("project", Pdata);
                error.SetTag("tab", "3");
            }
            // The boot screen is checked only when enabled, using the same root_usersc lookup as
            // the start screen. While it is disabled, its number is not checked at all.
            if (Tag.ScreenSetting.UseBootScreen)
            {
                if (!ScreenFunc.ScreenNoExist(Pdata, Tag.ScreenSetting.BootScreenID, ScreenType.root_usersc))
                {
                    e.ValidateError = true;
                    StringBuilder errorString = new StringBuilder();
                    errorString.Append("[");
                    errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성", "", "", ""));
                    errorString.Append("]");
                    errorString.Append(" - ");
                    errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0973", "화면 설정 - 부팅 화면 번호", "", "", ""));
                    errorString.Append(" : ");
                    errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0974", "부팅 화면 번호가 존재 하지 않습니다.", "", "", ""));
                    ErrorItem error = AddError(ErrorType.Error, "", "", errorString.ToString(), "Validate");
                    error.SetTag("Type", TypeTag);
                    error.SetTag("project", Pdata);
                    error.SetTag("tab", "3");
                }
            }
            // The saver screen follows the boot-screen pattern. The two checks are independent, so
            // both can fail in one run.
            if (Tag.ScreenSetting.UseSaverScreen)
            {
                if (!ScreenFunc.ScreenNoExist(Pdata, Tag.ScreenSetting.SaverScreenID, ScreenType.root_usersc))
                {
                    e.ValidateError = true;
                    StringBuilder errorString = new StringBuilder();
                    errorString.Append("[");
                    errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성", "", "", ""));
                    errorString.Append("]");
                    errorString.Append(" - ");
                    errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0975", "화면 설정 - 화면 보호기 화면 번호", "", "", ""));
                    errorString.Append(" : ");
                    errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0976", "화면 보호기 번호가 존재 하지 않습니다.", "", "", ""));
                    ErrorItem error = AddError(ErrorType.Error, "", "", errorString.ToString(), "Validate");
                    error.SetTag("Type", TypeTag);
                    error.SetTag("project", Pdata);
                    error.SetTag("tab", "3");
                }
            }
            #endregion
            #region 프로젝트 속성 체크 -> 보안설정 체크

            // The admin and project passwords are checked separately, and only while their feature
            // is enabled. Both failures reuse detail key __SYS_0983 and differ only in the setting
            // label.
            if (Tag.AllAuth.UseAdmin)
            {
                if (Tag.AllAuth.AdminPassword.IsNullOrEmpty())
                {
                    e.ValidateError = true;
                    StringBuilder errorString = new StringBuilder();
                    errorString.Append("[");
                    errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성", "", "", ""));
                    errorString.Append("]");
                    errorString.Append(" - ");
                    errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0982", "보안 설정 - 최고 관리자 비밀번호", "", "", ""));
                    errorString.Append(" : ");
                    errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0983", "비밀번호가 설정 되어 있지 않습니다.", "", "", ""));
                    ErrorItem error = AddError(ErrorType.Error, "", "", errorString.ToString(), "Validate");
                    error.SetTag("Type", TypeTag);
                    error.SetTag("project", Pdata);
                    error.SetTag("tab", "4");
                }
            }
            if (Tag.AllAuth.UseProjectPassword)
            {
                if (Tag.AllAuth.ProjectPassword.IsNullOrEmpty())
                {
                    e.ValidateError = true;
                    StringBuilder errorString = new StringBuilder();
                    errorString.Append("[");
                    errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성", "", "", ""));
                    errorString.Append("]");
                    errorString.Append(" - ");
                    errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0984", "보안 설정 - 프로젝트 보안 - 비밀번호", "", "", ""));
                    errorString.Append(" : ");
                    errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0983", "비밀번호가 설정 되어 있지 않습니다.", "", "", ""));
                    ErrorItem error = AddError(ErrorType.Error, "", "", errorString.ToString(), "Validate");
                    error.SetTag("Type", TypeTag);
                    error.SetTag("project", Pdata);
                    error.SetTag("tab", "4");
                }
            }
            #endregion
            #region 프로젝트 속성 체크 -> 키윈도우 체크

            // All four key-entry windows (DEC, HEX, ASCII, REAL) are checked every time, with no
            // Use flag. Each must exist as a key window (as frmProjectCommSetting checks), so a normal
            // screen with the same number does not count.
            if (!ScreenFunc.ScreenNoExist(Pdata, Tag.KeyWindows.KeyDec, ScreenType.KeyWindows))
            {
                // All four key-window failures share the setting label __SYS_0977 and tell the
                // keys apart only by their detail message.
                e.ValidateError = true;
                StringBuilder errorString = new StringBuilder();
                errorString.Append("[");
                errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성", "", "", ""));
                errorString.Append("]");
                errorString.Append(" - ");
                errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0977", "키 윈도우 설정", "", "", ""));
                errorString.Append(" : ");
                errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0978", "DEC 키 윈도우 번호가 존재 하지 않습니다.", "", "", ""));
                ErrorItem error = AddError(ErrorType.Error, "", "", errorString.ToString(), "Validate");
                error.SetTag("Type", TypeTag);
                error.SetTag("project", Pdata);
                error.SetTag("tab", "3");
            }
            // HEX, ASCII and REAL follow the DEC pattern. All four run even if an earlier one
            // failed, so a project with none of the four key windows gets four errors.
            if (!ScreenFunc.ScreenNoExist(Pdata, Tag.KeyWindows.KeyHex, ScreenType.KeyWindows))
            {
                e.ValidateError = true;
                StringBuilder errorString = new StringBuilder();
                errorString.Append("[");
                errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성", "", "", ""));
                errorString.Append("]");
                errorString.Append(" - ");
                errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0977", "키 윈도우 설정", "", "", ""));
                errorString.Append(" : ");
                errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0979", "HEX 키 윈도우 번호가 존재 하지 않습니다.", "", "", ""));
                ErrorItem error = AddError(ErrorType.Error, "", "", errorString.ToString(), "Validate");
                error.SetTag("Type", TypeTag);
                error.SetTag("project", Pdata);
                error.SetTag("tab", "3");
            }
            if (!ScreenFunc.ScreenNoExist(Pdata, Tag.KeyWindows.KeyAscii, ScreenType.KeyWindows))
            {
                e.ValidateError = true;
                StringBuilder errorString = new StringBuilder();
                errorString.Append("[");
                errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성", "", "", ""));
                errorString.Append("]");
                errorString.Append(" - ");
                errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0977", "키 윈도우 설정", "", "", ""));
                errorString.Append(" : ");
                errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0980", "ASCII 키 윈도우 번호가 존재 하지 않습니다.", "", "", ""));
                ErrorItem error = AddError(ErrorType.Error, "", "", errorString.ToString(), "Validate");
                error.SetTag("Type", TypeTag);
                error.SetTag("project", Pdata);
                error.SetTag("tab", "3");
            }
            if (!ScreenFunc.ScreenNoExist(Pdata, Tag.KeyWindows.KeyReal, ScreenType.KeyWindows))
            {
                e.ValidateError = true;
                StringBuilder errorString = new StringBuilder();
                errorString.Append("[");
                errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성", "", "", ""));
                errorString.Append("]");
                errorString.Append(" - ");
                errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0977", "키 윈도우 설정", "", "", ""));
                errorString.Append(" : ");
                errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0981", "REAL 키 윈도우 번호가 존재 하지 않습니다.", "", "", ""));
                ErrorItem error = AddError(ErrorType.Error, "", "", errorString.ToString(), "Validate");
                error.SetTag("Type", TypeTag);
                error.SetTag("project", Pdata);
                error.SetTag("tab", "3");
            }

            #endregion

            #region 프로젝트 속성 체크 -> 언어설정 체크

            // The language-switch devices for the vector-font and bitmap-font multilingual tables
            // are validated like the screen devices, each only under its own Use flag.
            if (Tag.ResoruceSetting.UseDeviceLang)
            {
                AlertString = AddressFunc.InvaildCheckAddressDataString(Pdata, Tag.ResoruceSetting.LangDevice, ref CheckAddressBox);
                if (CheckAddressBox)
                {
                    e.ValidateError = true;
                    StringBuilder errorString = new StringBuilder();
                    errorString.Append("[");
                    errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성", "", "", ""));
                    errorString.Append("]");
                    errorString.Append(" - ");
                    errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0985", "언어 설정 - 벡터 폰트 다국어 테이블 언어전환 디바이스", "", "", ""));
                    errorString.Append(" : ");
                    errorString.Append(AlertString);
                    ErrorItem error = AddError(ErrorType.Error, "", "", errorString.ToString(), "Validate");
                    error.SetTag("Type", TypeTag);
                    error.SetTag("project", Pdata);
                    error.SetTag("tab", "3");
                }
            }
            // This check is independent of the vector-font one, so both can report in one run.
            if (Tag.ResoruceSetting.UseBitmapFontDeviceLang)
            {
                AlertString = AddressFunc.InvaildCheckAddressDataString(Pdata, Tag.ResoruceSetting.BitmapFontLangDevice, ref CheckAddressBox);
                if (CheckAddressBox)
                {
                    e.ValidateError = true;
                    StringBuilder errorString = new StringBuilder();
                    errorString.Append("[");
                    errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성", "", "", ""));
                    errorString.Append("]");
                    errorString.Append(" - ");
                    errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0986", "언어 설정 - 비트맵 폰트 다국어 테이블 언어전환 디바이스", "", "", ""));
                    errorString.Append(" : ");
                    errorString.Append(AlertString);
                    ErrorItem error = AddError(ErrorType.Error, "", "", errorString.ToString(), "Validate");
                    error.SetTag("Type", TypeTag);
                    error.SetTag("project", Pdata);
                    error.SetTag("tab", "3");
                }
            }
            #endregion
            #region 프로젝트 속성 체크 -> 전역 스크립트 설정 체크

            // With an empty list this section adds nothing. Otherwise each entry is checked for
            // its device address and for its script reference, so one entry can add two errors.
            if(Tag.GlobalScript.Count != 0)
            {
                // Entries are read in list order, and the loop does not modify the list.
                foreach(GlobalScriptSetting GlobalScript in Tag.GlobalScript)
                {
                    // The number shown to the user is 1-based, so the third entry reports 3.
                    // IndexOf scans from the start for each entry, so the work grows with the
                    // square of the list length. An entry equal to an earlier one reports the
                    // earlier position.
                    int index = Tag.GlobalScript.IndexOf(GlobalScript) + 1;
                    // The device check comes first, and its result does not prevent the script
                    // check below.
                    AlertString = AddressFunc.InvaildCheckAddressDataString(Pdata, GlobalScript.Device, ref CheckAddressBox);
                    if (CheckAddressBox)
                    {
                        e.ValidateError = true;
                        StringBuilder errorString = new StringBuilder();
                        errorString.Append("[");
                        errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성", "", "", ""));
                        errorString.Append("]");
                        errorString.Append(" - ");
                        errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0987", "전역 스크립트 설정", "", "", ""));
                        errorString.Append(" ");
                        // The number is followed by the __SYS_0552 suffix, so the label reads as
                        // the setting name, a space, then the entry number with that suffix.
                        errorString.Append(index.ToString() + sydetro.iasm.Module.GetAppResource("__SYS_0552", "번", "", "", ""));
                        errorString.Append(" : ");
                        errorString.Append(AlertString);
                        ErrorItem error = AddError(ErrorType.Error, "", "", errorString.ToString(), "Validate");
                        error.SetTag("Type", TypeTag);
                        error.SetTag("project", Pdata);
                        error.SetTag("tab", "8");
                    }
                    // When the project has scripts, an entry passes only if some script's ScriptID
                    // equals its ScriptIndex. When the project has none, every entry is reported
                    // as missing: two entries and an empty script list give two errors, numbered 1
                    // and 2.
                    if (Pdata.AllScript.Items.Count != 0)
                    {
                        // Only equality of ScriptID and ScriptIndex is tested; the script itself
                        // is not examined.
                        if(!Pdata.AllScript.Items.Exists(Data => Data.ScriptID == GlobalScript.ScriptIndex))
                        {
                            e.ValidateError = true;
                            StringBuilder errorString = new StringBuilder();
                            errorString.Append("[");
                            errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성", "", "", ""));
                            errorString.Append("]");
                            errorString.Append(" - ");
                            errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0678", "전역 스크립트 설정 - 스크립트", "", "", ""));
                            errorString.Append(" ");
                            errorString.Append(index.ToString() + sydetro.iasm.Module.GetAppResource("__SYS_0552", "번", "", "", ""));
                            errorString.Append(" : ");
                            errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0781", "스크립트가 존재 하지 않습니다.", "", "", ""));
                            ErrorItem error = AddError(ErrorType.Error, "", "", errorString.ToString(), "Validate");
                            error.SetTag("Type", TypeTag);
                            error.SetTag("project", Pdata);
                            error.SetTag("tab", "8");
                        }

                    }
                    else
                    {
                        // This message inserts the global-script setting label before the script
                        // label, so its wording differs from the branch above even though the
                        // detail text is the same.
                        e.ValidateError = true;
                        StringBuilder errorString = new StringBuilder();
                        errorString.Append("[");
                        errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성", "", "", ""));
                        errorString.Append("]");
                        errorString.Append(" - ");
                        errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0987", "전역 스크립트 설정", "", "", ""));
                        errorString.Append(" - ");
                        errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0678", "전역 스크립트 설정 - 스크립트", "", "", ""));
                        errorString.Append(" ");
                        errorString.Append(index.ToString() + sydetro.iasm.Module.GetAppResource("__SYS_0552", "번", "", "", ""));
                        errorString.Append(" : ");
                        errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0781", "스크립트가 존재 하지 않습니다.", "", "", ""));
                        ErrorItem error = AddError(ErrorType.Error, "", "", errorString.ToString(), "Validate");
                        error.SetTag("Type", TypeTag);
                        error.SetTag("project", Pdata);
                        error.SetTag("tab", "8");
                    }

                }
            }
            #endregion
            #region 프로젝트 속성 체크 -> 기타설정 체크
            #region 특수기기 체크
            // Serial and USB barcode settings are checked by the same rules. Each part is skipped
            // when its object is null or its UseBarCode flag is off.
            if (Tag.BarCodeSetting != null)
            {
                if (Tag.BarCodeSetting.SerialBarcodeSetting != null)
                {
                    // An enabled barcode reader needs a valid save address. The read-complete
                    // address is checked only when UseReadAddress is also set.
                    if (Tag.BarCodeSetting.SerialBarcodeSetting.UseBarCode)
                    {
                        AlertString = AddressFunc.InvaildCheckAddressDataString(Pdata, Tag.BarCodeSetting.SerialBarcodeSetting.SaveAddress, ref CheckAddressBox);
                        if (CheckAddressBox)
                        {
                            e.ValidateError = true;
                            StringBuilder errorString = new StringBuilder();
                            errorString.Append("[");
                            errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성", "", "", ""));
                            errorString.Append("]");
                            errorString.Append(" - ");
                            errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0679", "특수기기 설정 - 시리얼 바코드 - 데이터 저장 디바이스", "", "", ""));
                            errorString.Append(" : ");
                            errorString.Append(AlertString);
                            ErrorItem error = AddError(ErrorType.Error, "", "", errorString.ToString(), "Validate");
                            error.SetTag("Type", TypeTag);
                            error.SetTag("project", Pdata);
                            error.SetTag("tab", "10");
                        }
                        // Because this check is nested under UseBarCode, a read address is never
                        // validated for a disabled reader.
                        if (Tag.BarCodeSetting.SerialBarcodeSetting.UseReadAddress)
                        {
                            AlertString = AddressFunc.InvaildCheckAddressDataString(Pdata, Tag.BarCodeSetting.SerialBarcodeSetting.ReadAddress, ref CheckAddressBox);
                            if (CheckAddressBox)
                            {
                                e.ValidateError = true;
                                StringBuilder errorString = new StringBuilder();
                                errorString.Append("[");
                                errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성", "", "", ""));
                                errorString.Append("]");
                                errorString.Append(" - ");
                                errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0680", "특수기기 설정 - 시리얼 바코드 -  읽기 완료 디바이스", "", "", ""));
                                errorString.Append(" : ");
                                errorString.Append(AlertString);
                                ErrorItem error = AddError(ErrorType.Error, "", "", errorString.ToString(), "Validate");
                                error.SetTag("Type", TypeTag);
                                error.SetTag("project", Pdata);
                                error.SetTag("tab", "10");
                            }
                        }
                    }
                }
                // The USB reader follows the same rules as the serial reader but uses its own
                // labels, __SYS_0681 and __SYS_1001.
                if (Tag.BarCodeSetting.UsbBarcodeSetting != null)
                {
                    if (Tag.BarCodeSetting.UsbBarcodeSetting.UseBarCode)
                    {
                        AlertString = AddressFunc.InvaildCheckAddressDataString(Pdata, Tag.BarCodeSetting.UsbBarcodeSetting.SaveAddress, ref CheckAddressBox);
                        if (CheckAddressBox)
                        {
                            e.ValidateError = true;
                            StringBuilder errorString = new StringBuilder();
                            errorString.Append("[");
                            errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성", "", "", ""));
                            errorString.Append("]");
                            errorString.Append(" - ");
                            errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0681", "특수기기 설정 - USB 바코드 - 데이터 저장 디바이스", "", "", ""));
                            errorString.Append(" : ");
                            errorString.Append(AlertString);
                            ErrorItem error = AddError(ErrorType.Error, "", "", errorString.ToString(), "Validate");
                            error.SetTag("Type", TypeTag);
                            error.SetTag("project", Pdata);
                            error.SetTag("tab", "10");
                        }
                        if (Tag.BarCodeSetting.UsbBarcodeSetting.UseReadAddress)
                        {
                            AlertString = AddressFunc.InvaildCheckAddressDataString(Pdata, Tag.BarCodeSetting.UsbBarcodeSetting.ReadAddress, ref CheckAddressBox);
                            if (CheckAddressBox)
                            {
                                e.ValidateError = true;
                                StringBuilder errorString = new StringBuilder();
                                errorString.Append("[");
                                errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성", "", "", ""));
                                errorString.Append("]");
                                errorString.Append(" - ");
                                errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_1001", "특수기기 설정 - USB 바코드 -  읽기 완료 디바이스", "", "", ""));
                                errorString.Append(" : ");
                                errorString.Append(AlertString);
                                ErrorItem error = AddError(ErrorType.Error, "", "", errorString.ToString(), "Validate");
                                error.SetTag("Type", TypeTag);
                                error.SetTag("project", Pdata);
                                error.SetTag("tab", "10");
                            }
                        }
                    }
                }                
            }
            #endregion
            #region 이메일 체크
            // E-mail settings are checked only while e-mail is enabled. Sender, receiver and
            // server address are always checked in one pass, and authentication is checked when it
            // is used.
            if (Tag.Mail.UseEmail)
            {
                // Each address gets at most one error. An empty value skips the format check, and
                // a filled one is passed to IsValidEmail.
                if (Tag.Mail.Sender.IsNullOrEmpty())
                {
                    e.ValidateError = true;
                    StringBuilder errorString = new StringBuilder();
                    // Unlike the earlier sections, these messages have no brackets. The setting
                    // follows " : " and the detail follows " - ", and the extra Append(" ") puts
                    // two spaces before the colon.
                    errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성", "", "", ""));
                    errorString.Append(" ");
                    errorString.Append(" : ");
                    errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0988", "기타설정 - E-mail", "", "", ""));
                    errorString.Append(" - ");
                    errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0989", "보내는 주소가 입력 되지 않았습니다.", "", "", ""));
                    ErrorItem error = AddError(ErrorType.Error, "", "", errorString.ToString(), "Validate");
                    error.SetTag("Type", TypeTag);
                    error.SetTag("project", Pdata);
                    error.SetTag("tab", "9");
                }
                else
                {
                    // IsValidEmail alone decides the format, and this method applies no further
                    // rule.
                    if (!sydetro.iasm.Identify.IsValidEmail(Tag.Mail.Sender))
                    {
 
                        e.ValidateError = true;
                        StringBuilder errorString = new StringBuilder();
                        errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성", "", "", ""));
                        errorString.Append(" ");
                        errorString.Append(" : ");
                        errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0988", "기타설정 - E-mail", "", "", ""));
                        errorString.Append(" - ");
                        errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0990", "보내는 주소가 올바르지 않습니다.", "", "", ""));
                        ErrorItem error = AddError(ErrorType.Error, "", "", errorString.ToString(), "Validate");
                        error.SetTag("Type", TypeTag);
                        error.SetTag("project", Pdata);
                        error.SetTag("tab", "9");
                    }
                }
                // The receiver follows the sender pattern with its own two messages: empty, or
                // invalid format.
                if (Tag.Mail.Receiver.IsNullOrEmpty())
                {
                    e.ValidateError = true;
                    StringBuilder errorString = new StringBuilder();
                    errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성", "", "", ""));
                    errorString.Append(" ");
                    errorString.Append(" : ");
                    errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0988", "기타설정 - E-mail", "", "", ""));
                    errorString.Append(" - ");
                    errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0991", "받는사람 주소가 입력 되지 않았습니다.", "", "", ""));
                    ErrorItem error = AddError(ErrorType.Error, "", "", errorString.ToString(), "Validate");
                    error.SetTag("Type", TypeTag);
                    error.SetTag("project", Pdata);
                    error.SetTag("tab", "9");
                }
                else
                {
                    if (!sydetro.iasm.Identify.IsValidEmail(Tag.Mail.Receiver))
                    {

                        e.ValidateError = true;
                        StringBuilder errorString = new StringBuilder();
                        errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성", "", "", ""));
                        errorString.Append(" ");
                        errorString.Append(" : ");
                        errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0988", "기타설정 - E-mail", "", "", ""));
                        errorString.Append(" - ");
                        errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0992", "받는사람 주소가 올바르지 않습니다.", "", "", ""));
                        ErrorItem error = AddError(ErrorType.Error, "", "", errorString.ToString(), "Validate");
                        error.SetTag("Type", TypeTag);
                        error.SetTag("project", Pdata);
                        error.SetTag("tab", "9");
                    }
                }

                // 서버주소 체크
                string Address = "";
                // Only the field matching MailServerType is read, and the other server field is
                // ignored even when filled. For any other type, Address keeps its empty initial
                // value.
                switch (Tag.Mail.MailServerType)
                {
                    case MailServerTypes.IP:
                        Address = Tag.Mail.MailServerIP;
                        break;
                    case MailServerTypes.SMTP:
                        Address = Tag.Mail.MailServerSMTP;
                        break;
                }
                // An empty Address gives one error, whose detail names the field that was
                // expected.
                if (Address.IsNullOrEmpty())
                {
                    e.ValidateError = true;
                    StringBuilder errorString = new StringBuilder();
                    errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성", "", "", ""));
                    errorString.Append(" ");
                    errorString.Append(" : ");
                    errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0988", "기타설정 - E-mail", "", "", ""));
                    errorString.Append(" - ");
                    // This switch mirrors the one above, so the detail names the IP field or the
                    // SMTP name according to the same server type.
                    switch (Tag.Mail.MailServerType)
                    {
                        case MailServerTypes.IP:
                            errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0993", "메일 서버 IP가 입력되지 않았습니다.", "", "", ""));
                            break;
                        case MailServerTypes.SMTP:
                            errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0994", "SMTP 서버 이름이 입력되지 않았습니다.", "", "", ""));
                            break;
                    }
                    ErrorItem error = AddError(ErrorType.Error, "", "", errorString.ToString(), "Validate");
                    error.SetTag("Type", TypeTag);
                    error.SetTag("project", Pdata);
                    error.SetTag("tab", "9");
                }
                // 인증체크
                if (Tag.Mail.UseAuth)
                {
                    // The ID and password are checked independently, so missing both adds two
                    // errors. The detail keys __SYS_0996 and __SYS_0997 are shared with the FTP
                    // authentication checks.
                    if (Tag.Mail.MailAuthID.IsNullOrEmpty())
                    {
                        e.ValidateError = true;
                        StringBuilder errorString = new StringBuilder();
                        errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성", "", "", ""));
                        errorString.Append(" ");
                        errorString.Append(" : ");
                        errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0995", "기타설정 - E-mail - 사용자 인증", "", "", ""));
                        errorString.Append(" - ");
                        errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0996", "사용자 이름이 입력 되지 않았습니다.", "", "", ""));
                        ErrorItem error = AddError(ErrorType.Error, "", "", errorString.ToString(), "Validate");
                        error.SetTag("Type", TypeTag);
                        error.SetTag("project", Pdata);
                        error.SetTag("tab", "9");
                    }
                    if (Tag.Mail.MailAuthPWD.IsNullOrEmpty())
                    {
                        e.ValidateError = true;
                        StringBuilder errorString = new StringBuilder();
                        errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성", "", "", ""));
                        errorString.Append(" ");
                        errorString.Append(" : ");
                        errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0995", "기타설정 - E-mail - 사용자 인증", "", "", ""));
                        errorString.Append(" - ");
                        errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0997", "비밀번호가 입력 되지 않았습니다.", "", "", ""));
                        ErrorItem error = AddError(ErrorType.Error, "", "", errorString.ToString(), "Validate");
                        error.SetTag("Type", TypeTag);
                        error.SetTag("project", Pdata);
                        error.SetTag("tab", "9");
                    }
                }
            }
            #endregion
            #region FTP 체크
            // FTP checks run only while FTP is enabled.
            if (Tag.FTP.UseFTP)
            {
                IPAddress ipAddress;
                if (!IPAddress.TryParse(Tag.FTP.FtpAddress, out ipAddress))
                {
                    e.ValidateError = true;
                    StringBuilder errorString = new StringBuilder();
                    errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성", "", "", ""));
                    errorString.Append(" ");
                    errorString.Append(" : ");
                    errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0998", "기타설정 - FTP", "", "", ""));
                    errorString.Append(" - ");
                    errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0999", "주소가 올바르지 않습니다.", "", "", ""));
                    ErrorItem error = AddError(ErrorType.Error, "", "", errorString.ToString(), "Validate");
                    error.SetTag("Type", TypeTag);
                    error.SetTag("project", Pdata);
                    error.SetTag("tab", "9");
                }
                // The authentication fields are checked only when FTP authentication is on.
                if (Tag.FTP.UseFtpAuth)
                {
                    if (Tag.FTP.FtpID.IsNullOrEmpty())
                    {
                        e.ValidateError = true;
                        StringBuilder errorString = new StringBuilder();
                        errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성", "", "", ""));
                        errorString.Append(" ");
                        errorString.Append(" : ");
                        errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_1000", "기타설정 - FTP - 사용자 인증", "", "", ""));
                        errorString.Append(" - ");
                        errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0996", "사용자 이름이 입력 되지 않았습니다.", "", "", ""));
                        ErrorItem error = AddError(ErrorType.Error, "", "", errorString.ToString(), "Validate");
                        error.SetTag("Type", TypeTag);
                        error.SetTag("project", Pdata);
                        error.SetTag("tab", "9");
                    }
                    // The password is checked even when the ID error above has already been added,
                    // so both can appear together.
                    if (Tag.FTP.FtpPWD.IsNullOrEmpty())
                    {
                        e.ValidateError = true;
                        StringBuilder errorString = new StringBuilder();
                        errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성", "", "", ""));
                        errorString.Append(" ");
                        errorString.Append(" : ");
                        errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_1000", "기타설정 - FTP - 사용자 인증", "", "", ""));
                        errorString.Append(" - ");
                        errorString.Append(sydetro.iasm.Module.GetAppResource("__SYS_0997", "비밀번호가 입력 되지 않았습니다.", "", "", ""));
                        ErrorItem error = AddError(ErrorType.Error, "", "", errorString.ToString(), "Validate");
                        error.SetTag("Type", TypeTag);
                        error.SetTag("project", Pdata);
                        error.SetTag("tab", "9");
                    }
                }
            }
            #endregion
            #endregion
        }

    }
}
