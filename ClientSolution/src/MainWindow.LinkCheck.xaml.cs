/*
 * Runs the validation checks for screen-number references and link-device settings, adding each
 * problem as a warning entry in the error list. ObjectScreenIDErrorCheck asks ScreenFunc whether a
 * screen number exists for a given screen type and adds one warning if it does not.
 * LinkValidateCheck walks every entry of a LinkAddressSetting, checks its addresses through
 * AddressFunc, and flags a zero data length or repeat cycle. Each warning is tagged with "Type"
 * and the project, and the link check also raises the caller's ValidateError flag. Both methods
 * only add entries and never clear earlier ones.
 */
using DevExpress.Mvvm;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Ribbon;
using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.CodeCompletion;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;
using ICSharpCode.AvalonEdit.Highlighting;
using ICSharpCode.AvalonEdit.Highlighting.Xshd;
using sydetro;
using sydetro.Type;
using LibrarySolution;
using System.ComponentModel;
using DevExpress.Xpf.Docking;
using System.Text;
using SharpLua;
using GarphicDrawingPannelLibrary;
using System.Windows.Threading;
using Microsoft.VisualBasic.Logging;
using System.Timers;
using Serilog;
using Serilog.Events;
using System.IO.Compression;
using System.Windows.Automation.Provider;
using System.Net.Sockets;
using System.Windows.Markup;
using System.Windows.Markup.Localizer;

namespace ClientSolution
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : DXRibbonWindow, INotifyPropertyChanged, IStyleConnector
    {
        /// <summary>
        /// Returns true only when a warning was added. ScrType defaults to Base, so callers
        /// checking another screen kind must pass it explicitly.
        /// </summary>
        private bool ObjectScreenIDErrorCheck(string Type, string ObjectName, string ObjectRealName, ProjectData project, ScreenData CheckData, GraphicsCommStruct CheckItem, int ScreenID, ScreenType ScrType = ScreenType.Base)
        {
            bool BoolValue = false;

            // The lookup is made against the project passed in, so the same ScreenID can pass for
            // one screen type and fail for another.
            if (!LibrarySolution.ScreenFunc.ScreenNoExist(project, ScreenID, ScrType))
            {
                //화면번호가 존재 하지 않습니다.
                ErrorItem addItem = AddErrorObject(ErrorType.Warning, "", "", CreateErrorMeg(ObjectName, ObjectRealName, iasm.Module.GetAppResource("__SYS_0941", "화면번호"), iasm.Module.GetAppResource("__SYS_1058", "화면번호가 존재 하지 않습니다."), null), "Validate", CheckData);
                // Unlike the link warnings, this one also carries the checked object and its
                // screen, so the entry stays tied to the object that caused it.
                addItem.SetTag("Type", Type);
                addItem.SetTag("obejctdata", CheckItem);
                addItem.SetTag("screen", CheckData);
                addItem.SetTag("project", project);
                BoolValue = true;
            }
            return BoolValue;
        }

        /// <summary>
        /// The cast below throws InvalidCastException if target is not a LinkAddressSetting. e is
        /// passed by ref and is only ever set to true, so a true from an earlier check is never
        /// reset here.
        /// </summary>
        private void LinkValidateCheck(ProjectData project, HwCommStruct target, ref COMMDEFINE.ManualValidatingArgs e)
        {
            // Every warning raised by this method is tagged with this same "link" type.
            string Type = "link";
            var settings = (LinkAddressSetting)target;
            // An empty item list adds no warnings and leaves e untouched.
            if (settings.Items.Count != 0)
            {
                foreach (var item in settings.Items)
                {
                    // IsNewLoad is filled by the address check and read as "the address failed".
                    // ValidateResult receives the check's message text, which is appended after "
                    // - ".
                    bool IsNewLoad = false;
                    string ValidateResult = "";
                    // The bit address is validated only for Triggered links.
                    if (item.LinkType == LinkConditions.Triggered)
                    {
                        ValidateResult = AddressFunc.InvaildCheckAddressDataString(project, item.BitAddress, ref IsNewLoad);
                        if (IsNewLoad)
                        {
                            e.ValidateError = true;

                            //링크 디바이스
                            StringBuilder ErrorStr = new StringBuilder();
                            ErrorStr.Append(iasm.Module.GetAppResource("__SYS_0745", "링크 디바이스"));
                            ErrorStr.Append(" ");
                            // With the default resource texts, index 3 gives "링크 디바이스 3번  : 비트
                            // 디바이스 - " followed by ValidateResult. There are two spaces before the
                            // colon because " " and " : " are both appended.
                            ErrorStr.Append($"{item.Index.ToString() + iasm.Module.GetAppResource("__SYS_0552", "번")}");
                            ErrorStr.Append(" ");
                            ErrorStr.Append(" : ");
                            ErrorStr.Append(iasm.Module.GetAppResource("__SYS_0870", "비트 디바이스"));//비트 디바이스
                            ErrorStr.Append(" - ");
                            ErrorStr.Append(ValidateResult);

                            // The item index goes in as the second argument. No screen is
                            // attached, because link settings are checked outside any screen.
                            ErrorItem addItem = AddError(ErrorType.Warning, item.Index.ToString(), "", $"{ErrorStr.ToString()}", "Validate");
                            addItem.SetTag("Type", Type);
                            addItem.SetTag("project", project);
                        }
                    }
                    else
                    {
                        // For any other link type, the bit address is cleared, so running
                        // validation also changes the settings object.
                        item.BitAddress = null;
                    }

                    // The internal address is checked for every item, whatever its link type.
                    ValidateResult = AddressFunc.InvaildCheckAddressDataString(project, item.InternalAddress, ref IsNewLoad);
                    if (IsNewLoad)
                    {
                        e.ValidateError = true;

                        //링크 디바이스
                        StringBuilder ErrorStr = new StringBuilder();
                        ErrorStr.Append(iasm.Module.GetAppResource("__SYS_0745", "링크 디바이스"));
                        ErrorStr.Append(" ");
                        ErrorStr.Append($"{item.Index.ToString() + iasm.Module.GetAppResource("__SYS_0552", "번")}");
                        ErrorStr.Append(" ");
                        ErrorStr.Append(" : ");
                        ErrorStr.Append(iasm.Module.GetAppResource("__SYS_1004", "본체 내부 디바이스"));//본체 내부 디바이스
                        ErrorStr.Append(" - ");
                        ErrorStr.Append(ValidateResult);

                        ErrorItem addItem = AddError(ErrorType.Warning, item.Index.ToString(), "", $"{ErrorStr.ToString()}", "Validate");
                        addItem.SetTag("Type", Type);
                        addItem.SetTag("project", project);
                    }

                    // The connected-device address is also checked for every item, with the same
                    // message layout and only the middle label changed.
                    ValidateResult = AddressFunc.InvaildCheckAddressDataString(project, item.ConnectedDeviceAddress, ref IsNewLoad);
                    if (IsNewLoad)
                    {
                        e.ValidateError = true;

                        //링크 디바이스
                        StringBuilder ErrorStr = new StringBuilder();
                        ErrorStr.Append(iasm.Module.GetAppResource("__SYS_0745", "링크 디바이스"));
                        ErrorStr.Append(" ");
                        ErrorStr.Append($"{item.Index.ToString() + iasm.Module.GetAppResource("__SYS_0552", "번")}");
                        ErrorStr.Append(" ");
                        ErrorStr.Append(" : ");
                        ErrorStr.Append(iasm.Module.GetAppResource("__SYS_1005", "접속기기 디바이스"));//접속기기 디바이스
                        ErrorStr.Append(" - ");
                        ErrorStr.Append(ValidateResult);
                        ErrorItem addItem = AddError(ErrorType.Warning, item.Index.ToString(), "", $"{ErrorStr.ToString()}", "Validate");
                        addItem.SetTag("Type", Type);
                        addItem.SetTag("project", project);
                    }

                    //데이터 길이가 0이면 오류
                    if (item.CommLength == 0)
                    {
                        e.ValidateError = true;

                        //링크 디바이스
                        StringBuilder ErrorStr = new StringBuilder();
                        // This message is built without the spaces the address messages use. Index
                        // 3 gives "링크 디바이스3번 : 통신 데이터 길이가 0입니다.".
                        ErrorStr.Append($"{iasm.Module.GetAppResource("__SYS_0745", "링크 디바이스") + item.Index.ToString() + iasm.Module.GetAppResource("__SYS_0552", "번")}");
                        ErrorStr.Append(" : ");
                        ErrorStr.Append(iasm.Module.GetAppResource("__SYS_1006", "통신 데이터 길이가 0입니다."));//통신 데이터 길이가 0입니다.

                        ErrorItem addItem = AddError(ErrorType.Warning, item.Index.ToString(), "", $"{ErrorStr.ToString()}", "Validate");
                        addItem.SetTag("Type", Type);
                        addItem.SetTag("project", project);
                    }

                    //반복주기가 0이면 오류
                    if (item.RepeatCycle == 0)
                    {
                        // The checks are independent, so one item can add up to five warnings:
                        // bit, internal and connected addresses, length and cycle.
                        e.ValidateError = true;

                        //링크 디바이스
                        StringBuilder ErrorStr = new StringBuilder();
                        ErrorStr.Append($"{iasm.Module.GetAppResource("__SYS_0745", "링크 디바이스") + item.Index.ToString() + iasm.Module.GetAppResource("__SYS_0552", "번")}");
                        ErrorStr.Append(" : ");
                        ErrorStr.Append(iasm.Module.GetAppResource("__SYS_1008", "반복주기가 0입니다."));//반복주기가 0입니다.

                        ErrorItem addItem = AddError(ErrorType.Warning, item.Index.ToString(), "", $"{ErrorStr.ToString()}", "Validate");
                        addItem.SetTag("Type", Type);
                        addItem.SetTag("project", project);
                    }
                }
            }
        }
    }
}
