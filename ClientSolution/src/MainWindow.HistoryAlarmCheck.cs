/*
 * Validates a project's history alarm configuration and records every problem it finds as a
 * separate error entry, instead of stopping at the first one. One partial-class method of the main
 * window runs in a fixed order: the common settings first, then each group, each alarm list in the
 * group, and each condition item in the list. Device addresses are checked through AddressFunc,
 * multilingual tables through LanguageFunc, window screen numbers through ScreenFunc, and
 * word-type comparison expressions through OperFunc. Each failure sets the ValidateError flag on
 * the ref argument and adds an ErrorItem through AddError, tagging it with the project, the kind
 * of entry and, for list entries, the list itself.
 */
using DevExpress.Xpf.Ribbon;
using sydetro;
using sydetro.Type;
using LibrarySolution;
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using static LibrarySolution.OperFunc;
using static sydetro.iasm;

namespace ClientSolution
{
    public partial class MainWindow : DXRibbonWindow, INotifyPropertyChanged
    {
        /// <summary>
        /// Checks one history alarm setting and returns nothing. Its result is the set of errors
        /// added through AddError plus the ValidateError flag written back through e. The flag is
        /// only ever set to true here and never cleared, so a caller that resets it before the call
        /// can read it afterwards as "at least one problem found". No check returns early, so one
        /// call can add many errors: one for each failing address, table, screen or condition.
        /// </summary>
        private void Check_HistoryalarmDataCheck(ProjectData project, HwCommStruct target, ref COMMDEFINE.ManualValidatingArgs e)
        {
            // The cast assumes target holds a HistoryAlarmSetting. Every setting read below comes
            // from this reference.
            HistoryAlarmSetting historyAlarm = (HistoryAlarmSetting)target;
            // This value goes on every error as the "Type" tag, so any reader of the error list
            // can tell these entries came from the history alarm check.
            string type = "historyalarm";

            // Each InvaildCheckAddressDataString call writes visvalid through its ref parameter,
            // and the code tests it right after. True is treated as a failed address, and
            // invaddress then supplies the text appended to the message. Both variables are shared
            // by every address check in the method, so each test reads whatever the call just
            // before it produced.
            bool visvalid = false;
            string invaddress = "";

            // The delete run and delete complete addresses are checked only when the delete
            // feature is enabled; with it off, whatever they hold is ignored. The two addresses
            // are checked independently, so a single setting can add two errors here.
            if (historyAlarm.UseDeleteAddress == true)
            {
                invaddress = AddressFunc.InvaildCheckAddressDataString(project, historyAlarm.DeleteAddress, ref visvalid);
                if (visvalid == true)
                {
                    StringBuilder msg = new StringBuilder();
                    e.ValidateError = true;
                    // Common-setting messages have the layout "[common property title] - field
                    // name : address text". Both titles are resource strings fetched by key, so
                    // only the field-name key changes from block to block.
                    msg.Append($"[{Module.GetAppResource("__SYS_0627", "이력 알람 공통속성")}]");
                    msg.Append(" - ");
                    msg.Append(Module.GetAppResource("__SYS_0628", "삭제 실행 디바이스"));
                    msg.Append($" : ");
                    msg.Append(invaddress);

                    // Common-setting errors pass empty strings as the second and third AddError
                    // arguments. Item-level errors further down pass the zero-based condition
                    // index as the second argument instead.
                    ErrorItem item = AddError(ErrorType.LibraryError, "", "", msg.ToString());
                    item.SetTag("Type", type);
                    item.SetTag("project", project);
                    // A HistoryAlarmtype of "0" marks an entry that belongs to the common
                    // settings. These entries carry no HistoryAlarmList tag because no list is
                    // involved.
                    item.SetTag("HistoryAlarmtype", "0");
                }
                // The complete address is checked even when the run address has just failed. The
                // shared invaddress and visvalid are simply overwritten by this call.
                invaddress = AddressFunc.InvaildCheckAddressDataString(project, historyAlarm.DeleteComplete, ref visvalid);
                if (visvalid == true)
                {
                    StringBuilder msg = new StringBuilder();
                    e.ValidateError = true;
                    msg.Append($"[{Module.GetAppResource("__SYS_0627", "이력 알람 공통속성")}]");
                    msg.Append(" - ");
                    msg.Append(Module.GetAppResource("__SYS_0629", "삭제 완료 디바이스"));
                    msg.Append($" : ");
                    msg.Append(invaddress);

                    ErrorItem item = AddError(ErrorType.LibraryError, "", "", msg.ToString());
                    item.SetTag("Type", type);
                    item.SetTag("project", project);
                    item.SetTag("HistoryAlarmtype", "0");
                }
            }

            // The non-recovery alarm count address is a single address, checked only while its use
            // flag is on.
            if (historyAlarm.UseNonRecoveryAddress == true)
            {
                invaddress = AddressFunc.InvaildCheckAddressDataString(project, historyAlarm.NonRecoveryAddress, ref visvalid);
                if (visvalid == true)
                {
                    StringBuilder msg = new StringBuilder();
                    e.ValidateError = true;
                    msg.Append($"[{Module.GetAppResource("__SYS_0627", "이력 알람 공통속성")}]");
                    msg.Append(" - ");
                    msg.Append(Module.GetAppResource("__SYS_0630", "미복구 알람 개수 디바이스"));
                    msg.Append($" -: ");
                    msg.Append(invaddress);

                    ErrorItem item = AddError(ErrorType.LibraryError, "", "", msg.ToString());
                    item.SetTag("Type", type);
                    item.SetTag("project", project);
                    item.SetTag("HistoryAlarmtype", "0");
                }
            }

            // The backup pair follows the same pattern as the delete pair: the run address first,
            // then the complete address, each reported under its own resource field name.
            if (historyAlarm.UseBackupDeviceAddress == true)
            {
                invaddress = AddressFunc.InvaildCheckAddressDataString(project, historyAlarm.BackupDeviceAddress, ref visvalid);
                if (visvalid == true)
                {
                    StringBuilder msg = new StringBuilder();
                    e.ValidateError = true;
                    msg.Append($"[{Module.GetAppResource("__SYS_0627", "이력 알람 공통속성")}]");
                    msg.Append(" - ");
                    msg.Append(Module.GetAppResource("__SYS_0631", "백업 실행 디바이스"));
                    msg.Append($" : ");
                    msg.Append(invaddress);

                    ErrorItem item = AddError(ErrorType.LibraryError, "", "", msg.ToString());
                    item.SetTag("Type", type);
                    item.SetTag("project", project);
                    item.SetTag("HistoryAlarmtype", "0");
                }
                // The second backup check runs regardless of the first one's outcome.
                invaddress = AddressFunc.InvaildCheckAddressDataString(project, historyAlarm.BackpCompleteDevice, ref visvalid);
                if (visvalid == true)
                {
                    StringBuilder msg = new StringBuilder();
                    e.ValidateError = true;
                    msg.Append($"[{Module.GetAppResource("__SYS_0627", "이력 알람 공통속성")}]");
                    msg.Append(" - ");
                    msg.Append(Module.GetAppResource("__SYS_0632", "백업 완료 디바이스"));
                    msg.Append($" : ");
                    msg.Append(invaddress);

                    ErrorItem item = AddError(ErrorType.LibraryError, "", "", msg.ToString());
                    item.SetTag("Type", type);
                    item.SetTag("project", project);
                    item.SetTag("HistoryAlarmtype", "0");
                }
            }

            // The print start and print complete addresses are checked only when printing is
            // enabled. This is the last common-setting block; everything after it concerns groups
            // and lists.
            if (historyAlarm.UsePrint == true)
            {
                invaddress = AddressFunc.InvaildCheckAddressDataString(project, historyAlarm.PrintStartAddress, ref visvalid);
                if (visvalid == true)
                {
                    StringBuilder msg = new StringBuilder();
                    e.ValidateError = true;
                    msg.Append($"[{Module.GetAppResource("__SYS_0627", "이력 알람 공통속성")}]");
                    msg.Append(" - ");
                    msg.Append(Module.GetAppResource("__SYS_0633", "인쇄 시작 디바이스"));
                    msg.Append($" : ");
                    msg.Append(invaddress);

                    ErrorItem item = AddError(ErrorType.LibraryError, "", "", msg.ToString());
                    item.SetTag("Type", type);
                    item.SetTag("project", project);
                    item.SetTag("HistoryAlarmtype", "0");
                }
                invaddress = AddressFunc.InvaildCheckAddressDataString(project, historyAlarm.PrintCompleteAddress, ref visvalid);
                if (visvalid == true)
                {
                    StringBuilder msg = new StringBuilder();
                    e.ValidateError = true;
                    msg.Append($"[{Module.GetAppResource("__SYS_0627", "이력 알람 공통속성")}]");
                    msg.Append(" - ");
                    msg.Append(Module.GetAppResource("__SYS_0634", "인쇄 완료 디바이스"));
                    msg.Append($" : ");
                    msg.Append(invaddress);

                    ErrorItem item = AddError(ErrorType.LibraryError, "", "", msg.ToString());
                    item.SetTag("Type", type);
                    item.SetTag("project", project);
                    item.SetTag("HistoryAlarmtype", "0");
                }
            }

            // If GroupData is empty, or a group's AlarmList is empty, no list checks run and no
            // errors are added for them. The Count guards give the same outcome an empty foreach
            // would.
            if (historyAlarm.GroupData.Count != 0)
            {
                foreach (HistoryAlarmGroup group in historyAlarm.GroupData)
                {
                    if (group.AlarmList.Count != 0)
                    {
                        foreach (HistoryAlarmList list in group.AlarmList)
                        {
                            // Every list's multilingual table key is checked, whatever its use
                            // flags. A missing table is reported under the list name, not under a
                            // field name.
                            if (LanguageFunc.ExistVectorFontResourceTable(project, list.VectorTableKey) == false)
                            {
                                e.ValidateError = true;
                                StringBuilder msg = new StringBuilder();
                                msg.Append($"[{list.AlarmListName}]");
                                msg.Append(" - ");
                                msg.Append(Module.GetAppResource("__SYS_1022", "다국어 테이블이 존재하지 않습니다."));

                                // List-level errors pass empty second and third arguments, like
                                // the common-setting errors. They differ through their tags
                                // instead.
                                ErrorItem item = AddError(ErrorType.LibraryError, "", "", msg.ToString());
                                item.SetTag("Type", type);
                                item.SetTag("project", project);
                                // Attaching the list object itself lets the consumer of the error
                                // reach the exact list the problem belongs to.
                                item.SetTag("HistoryAlarmList", list);
                                item.SetTag("HistoryAlarmtype", "1");
                                // A HistoryAlarmListisMove of "0" marks an error about the list as
                                // a whole. The per-condition errors below use "1", and they also
                                // pass the condition index to AddError.
                                item.SetTag("HistoryAlarmListisMove", "0");

                            }

                            // The selected alarm display address is checked only when the list
                            // uses it. Like the other list-level checks, it runs once per list,
                            // not once per condition.
                            if (list.UseSelectedAlarmAddress == true)
                            {
                                invaddress = AddressFunc.InvaildCheckAddressDataString(project, list.SelectAlarmAddress, ref visvalid);
                                if (visvalid == true)
                                {
                                    StringBuilder msg = new StringBuilder();
                                    e.ValidateError = true;
                                    msg.Append($"[{list.AlarmListName}]");
                                    msg.Append(" - ");
                                    msg.Append(Module.GetAppResource("__SYS_0636", "선택 알람 표시 디바이스"));
                                    msg.Append(" : ");
                                    msg.Append(invaddress);

                                    ErrorItem item = AddError(ErrorType.LibraryError, "", "", msg.ToString());
                                    item.SetTag("Type", type);
                                    item.SetTag("project", project);
                                    item.SetTag("HistoryAlarmList", list);
                                    item.SetTag("HistoryAlarmtype", "1");
                                    item.SetTag("HistoryAlarmListisMove", "0");
                                }
                            }


                            // Conditions are walked by index because the index is used twice:
                            // zero-based as the second AddError argument and one-based in the
                            // message. For example, the third condition (i = 2) shows "3" followed
                            // by the resource suffix in the text, while AddError receives "2". A
                            // continue in the operand checks further down jumps straight to the
                            // next index. A break inside the word case leaves only the device-type
                            // switch, which also ends the checks for the current item.
                            for (int i = 0; i < list.Conditions.Count; i++)
                            {
                                HistoryAlarmItem item = list.Conditions[i];
                                // Every condition's alarm address is checked unconditionally,
                                // before any of the optional per-item checks.
                                invaddress = AddressFunc.InvaildCheckAddressDataString(project, item.AlarmItemAddress, ref visvalid);
                                //알람 항목 체크 
                                if (visvalid == true)
                                {
                                    StringBuilder msg = new StringBuilder();
                                    e.ValidateError = true;
                                    // Item messages start with the list name in brackets, followed
                                    // by the item word, the one-based number with its suffix, and
                                    // then the field-specific text.
                                    msg.Append($"[{list.AlarmListName}]");
                                    msg.Append(" - ");
                                    msg.Append(Module.GetAppResource("__SYS_2916", "항목"));
                                    msg.Append(" ");
                                    msg.Append((i + 1).ToString() + Module.GetAppResource("__SYS_0552", "번"));
                                    msg.Append(" ");
                                    msg.Append(" : ");
                                    msg.Append(invaddress);

                                    // The item error and the condition item are held in different
                                    // variables (titem and item), so adding an error does not
                                    // replace the HistoryAlarmItem being validated.
                                    ErrorItem titem = AddError(ErrorType.LibraryError, i.ToString(), "", msg.ToString());
                                    titem.SetTag("Type", type);
                                    titem.SetTag("project", project);
                                    titem.SetTag("HistoryAlarmList", list);
                                    titem.SetTag("HistoryAlarmtype", "1");
                                    // Each item-level entry carries both the list and the
                                    // zero-based index, and "1" in both type tags separates it
                                    // from the list-level and common-setting entries.
                                    titem.SetTag("HistoryAlarmListisMove", "1");
                                }

                                //윈도우 체크 
                                if (list.UseWindowsDetailShow == true)
                                {
                                    // When a list shows details in a window, each item's window
                                    // screen number must name an existing screen of the
                                    // window-screen type. A false result from ScreenNoExist is the
                                    // failure case.
                                    if (ScreenFunc.ScreenNoExist(project, item.WindowScreenNumber, ScreenType.WindowScreen) == false)
                                    {
                                        e.ValidateError = true;

                                        StringBuilder msg = new StringBuilder();
                                        msg.Append($"[{list.AlarmListName}]");
                                        msg.Append(" - ");
                                        msg.Append(Module.GetAppResource("__SYS_2916", "항목"));
                                        msg.Append(" ");
                                        msg.Append((i + 1).ToString() + Module.GetAppResource("__SYS_0552", "번"));
                                        msg.Append(" ");
                                        msg.Append(" : ");
                                        msg.Append(Module.GetAppResource("__SYS_1023", "윈도우 화면이 존재 하지 않습니다."));

                                        ErrorItem titem = AddError(ErrorType.LibraryError, i.ToString(), "", msg.ToString());
                                        titem.SetTag("Type", type);
                                        titem.SetTag("project", project);
                                        titem.SetTag("HistoryAlarmList", list);
                                        titem.SetTag("HistoryAlarmtype", "1");
                                        titem.SetTag("HistoryAlarmListisMove", "1");
                                    }
                                }

                                // The per-item occurrence count address is checked only when the
                                // list saves alarm counts. The message adds the field name and
                                // then the address text, separated by " - ".
                                if(list.UseAlarmSaveCount == true)
                                {
                                    invaddress = AddressFunc.InvaildCheckAddressDataString(project, item.AlarmOcurrenceCountAddress, ref visvalid);
                                    //알람 발생 횟수 저장 주소 체크 
                                    if (visvalid == true)
                                    {
                                        StringBuilder msg = new StringBuilder();
                                        e.ValidateError = true;
                                        msg.Append($"[{list.AlarmListName}]");
                                        msg.Append(" - ");
                                        msg.Append(Module.GetAppResource("__SYS_2916", "항목"));
                                        msg.Append(" ");
                                        msg.Append((i + 1).ToString() + Module.GetAppResource("__SYS_0552", "번"));
                                        msg.Append(" ");
                                        msg.Append(" : ");
                                        msg.Append(Module.GetAppResource("__SYS_0637", "횟수 저장 디바이스"));
                                        msg.Append(" - ");
                                        msg.Append($"{invaddress}");

                                        ErrorItem titem = AddError(ErrorType.LibraryError, i.ToString(), "", msg.ToString());
                                        titem.SetTag("Type", type);
                                        titem.SetTag("project", project);
                                        titem.SetTag("HistoryAlarmList", list);
                                        titem.SetTag("HistoryAlarmtype", "1");
                                        titem.SetTag("HistoryAlarmListisMove", "1");
                                    }
                                }
                                

                                //조건 타입별 체크 
                                switch (list.DeviceType)
                                {
                                    // Only word-type lists get their comparison expressions
                                    // validated. A bit-type list takes the empty Bit case, and any
                                    // other DeviceType value matches neither case, so in both
                                    // situations only the address, window and count checks above
                                    // apply.
                                    case AlarmDataType.Word:
                                        //조건식 자체가 존재하지 않음 
                                        //실제로 이런일은 있을수없지만 혹시 모르니 체크해줌.
                                        if (item.Condition == null)
                                        {
                                            // A missing Condition and a missing NumberArea produce
                                            // identical messages and tags, so the report does not
                                            // tell these two cases apart.
                                            e.ValidateError = true;
                                            StringBuilder msg = new StringBuilder();
                                            msg.Append($"[{list.AlarmListName}]");
                                            msg.Append(" - ");
                                            msg.Append(Module.GetAppResource("__SYS_2916", "항목"));
                                            msg.Append(" ");
                                            msg.Append((i + 1).ToString() + Module.GetAppResource("__SYS_0552", "번"));
                                            msg.Append(" ");
                                            msg.Append(" : ");
                                            msg.Append(Module.GetAppResource("__SYS_1009", "알람조건"));
                                            msg.Append(" - ");
                                            msg.Append(Module.GetAppResource("__SYS_1010", "조건이 입력되지 않았습니다."));

                                            ErrorItem titem = AddError(ErrorType.LibraryError, i.ToString(), "", msg.ToString());
                                            titem.SetTag("Type", type);
                                            titem.SetTag("project", project);
                                            titem.SetTag("HistoryAlarmList", list);
                                            titem.SetTag("HistoryAlarmtype", "1");
                                            titem.SetTag("HistoryAlarmListisMove", "1");
                                        }
                                        else
                                        {
                                            // NumberArea must exist before the operator checks
                                            // run, because those checks read StartValue and
                                            // EndValue from it without further null tests.
                                            if (item.Condition.NumberArea == null)
                                            {
                                                e.ValidateError = true;
                                                StringBuilder msg = new StringBuilder();
                                                msg.Append($"[{list.AlarmListName}]");
                                                msg.Append(" - ");
                                                msg.Append(Module.GetAppResource("__SYS_2916", "항목"));
                                                msg.Append(" ");
                                                msg.Append((i + 1).ToString() + Module.GetAppResource("__SYS_0552", "번"));
                                                msg.Append(" ");
                                                msg.Append(" : ");
                                                msg.Append(Module.GetAppResource("__SYS_1009", "알람조건"));
                                                msg.Append(" - ");
                                                msg.Append(Module.GetAppResource("__SYS_1010", "조건이 입력되지 않았습니다."));

                                                ErrorItem titem = AddError(ErrorType.LibraryError, i.ToString(), "", msg.ToString());
                                                titem.SetTag("Type", type);
                                                titem.SetTag("project", project);
                                                titem.SetTag("HistoryAlarmList", list);
                                                titem.SetTag("HistoryAlarmtype", "1");
                                                titem.SetTag("HistoryAlarmListisMove", "1");
                                            }
                                            else
                                            {
                                                //연산 타입 체크 
                                                OperTypes optype = OperFunc.isCheckOperType(item.Condition);

                                                //연산 타입 확인 
                                                switch (optype)
                                                {
                                                    // The range form, Wa < Wb < Wc according to the
                                                    // comment above, tests only operand A (StartValue)
                                                    // and operand B (MiddleValue). A and B may not both
                                                    // be devices and may not both be numbers. For
                                                    // example, A = number 10 with B = device passes both
                                                    // tests, while A = number 10 with B = number 20
                                                    // fails the second test.
                                                    case OperTypes.범위: //IN
                                                        //조건식 : Wa < Wb < Wc : 범위

                                                        //피연산자 A, B가 모두 디바이스 이면 X
                                                        if (item.Condition.NumberArea.StartValue.ValueType == NumberValueType.Device && item.Condition.MiddleValue.ValueType == NumberValueType.Device)
                                                        {
                                                            e.ValidateError = true;
                                                            StringBuilder msg = new StringBuilder();
                                                            msg.Append($"[{list.AlarmListName}]");
                                                            msg.Append(" - ");
                                                            msg.Append(Module.GetAppResource("__SYS_2916", "항목"));
                                                            msg.Append(" ");
                                                            msg.Append((i + 1).ToString() + Module.GetAppResource("__SYS_0552", "번"));
                                                            msg.Append(" ");
                                                            msg.Append(" : ");
                                                            msg.Append(Module.GetAppResource("__SYS_1009", "알람조건"));
                                                            msg.Append(" - ");
                                                            msg.Append(Module.GetAppResource("__SYS_0009", "연산자 조건식에서 기준 디바이스는 한개만 설정할 수 있습니다."));

                                                            ErrorItem titem = AddError(ErrorType.LibraryError, i.ToString(), "", msg.ToString());
                                                            titem.SetTag("Type", type);
                                                            titem.SetTag("project", project);
                                                            titem.SetTag("HistoryAlarmList", list);
                                                            titem.SetTag("HistoryAlarmtype", "1");
                                                            titem.SetTag("HistoryAlarmListisMove", "1");
                                                            // This continue targets the for loop, not the
                                                            // switch. The B, A and C address checks below are
                                                            // skipped for this item, and the loop moves to the
                                                            // next condition. The window and count checks for
                                                            // this item have already run by this point.
                                                            continue;
                                                        }

                                                        //피연산자 A, B가 전부 상수이면 X
                                                        if (item.Condition.NumberArea.StartValue.ValueType == NumberValueType.Number && item.Condition.MiddleValue.ValueType == NumberValueType.Number)
                                                        {
                                                            e.ValidateError = true;
                                                            StringBuilder msg = new StringBuilder();
                                                            msg.Append($"[{list.AlarmListName}]");
                                                            msg.Append(" - ");
                                                            msg.Append(Module.GetAppResource("__SYS_2916", "항목"));
                                                            msg.Append(" ");
                                                            msg.Append((i + 1).ToString() + Module.GetAppResource("__SYS_0552", "번"));
                                                            msg.Append(" ");
                                                            msg.Append(" : ");
                                                            msg.Append(Module.GetAppResource("__SYS_1009", "알람조건"));
                                                            msg.Append(" - ");
                                                            msg.Append(Module.GetAppResource("__SYS_0010", "연산자에서 최소 한개 또는 그 이상의 디바이스 값이 필요합니다."));

                                                            ErrorItem titem = AddError(ErrorType.LibraryError, i.ToString(), "", msg.ToString());
                                                            titem.SetTag("Type", type);
                                                            titem.SetTag("project", project);
                                                            titem.SetTag("HistoryAlarmList", list);
                                                            titem.SetTag("HistoryAlarmtype", "1");
                                                            titem.SetTag("HistoryAlarmListisMove", "1");
                                                            // Same jump as the first range failure: one failing
                                                            // operand rule gives exactly one condition error for
                                                            // the item, and its address checks are skipped.
                                                            continue;
                                                        }
                                                        // Both range rules passed, so control leaves the
                                                        // operator switch and falls through to the operand
                                                        // address checks.
                                                        break;
                                                    // The normal form uses all three operands, and
                                                    // deviceCount counts how many of A (StartValue), C
                                                    // (EndValue) and B (MiddleValue) are devices. For
                                                    // example, A = device, C = number, B = device gives
                                                    // 2, which is more than one and reports the
                                                    // one-device message. With all three as numbers the
                                                    // count is 0, and the second test below catches that
                                                    // case.
                                                    case OperTypes.일반: //NOT IN
                                                        //조건식 : Wa > Wb > Wc : 일반

                                                        //최대 한개 또는 그 이하의 디바이스
                                                        int deviceCount = 0;
                                                        if (item.Condition.NumberArea.StartValue.ValueType == NumberValueType.Device) deviceCount++;
                                                        if (item.Condition.NumberArea.EndValue.ValueType == NumberValueType.Device) deviceCount++;
                                                        if (item.Condition.MiddleValue.ValueType == NumberValueType.Device) deviceCount++;
                                                        // More than one device among the three operands is
                                                        // rejected. Zero or one device passes this test.
                                                        if (deviceCount > 1)
                                                        {
                                                            e.ValidateError = true;
                                                            StringBuilder msg = new StringBuilder();
                                                            msg.Append($"[{list.AlarmListName}]");
                                                            msg.Append(" - ");
                                                            msg.Append(Module.GetAppResource("__SYS_2916", "항목"));
                                                            msg.Append(" ");
                                                            msg.Append((i + 1).ToString() + Module.GetAppResource("__SYS_0552", "번"));
                                                            msg.Append(" ");
                                                            msg.Append(" : ");
                                                            msg.Append(Module.GetAppResource("__SYS_1009", "알람조건"));
                                                            msg.Append(" - ");
                                                            msg.Append(Module.GetAppResource("__SYS_0009", "연산자 조건식에서 기준 디바이스는 한개만 설정할 수 있습니다."));

                                                            ErrorItem titem = AddError(ErrorType.LibraryError, i.ToString(), "", msg.ToString());
                                                            titem.SetTag("Type", type);
                                                            titem.SetTag("project", project);
                                                            titem.SetTag("HistoryAlarmList", list);
                                                            titem.SetTag("HistoryAlarmtype", "1");
                                                            titem.SetTag("HistoryAlarmListisMove", "1");
                                                            // Like the range failures, this skips the address
                                                            // checks and moves on to the next condition.
                                                            continue;
                                                        }

                                                        //피연산자 A, B, C가 전부 상수이면 X
                                                        //최소한개 또는 그 이상의 디바이스 값이 필요합니다. 
                                                        if (item.Condition.NumberArea.StartValue.ValueType == NumberValueType.Number && item.Condition.NumberArea.EndValue.ValueType == NumberValueType.Number && item.Condition.MiddleValue.ValueType == NumberValueType.Number)
                                                        {
                                                            // This test is reached only when at most one operand
                                                            // is a device. All three numbers means no device at
                                                            // all, which is rejected with the "at least one
                                                            // device" message.
                                                            e.ValidateError = true;
                                                            StringBuilder msg = new StringBuilder();
                                                            msg.Append($"[{list.AlarmListName}]");
                                                            msg.Append(" - ");
                                                            msg.Append(Module.GetAppResource("__SYS_2916", "항목"));
                                                            msg.Append(" ");
                                                            msg.Append((i + 1).ToString() + Module.GetAppResource("__SYS_0552", "번"));
                                                            msg.Append(" ");
                                                            msg.Append(" : ");
                                                            msg.Append(Module.GetAppResource("__SYS_1009", "알람조건"));
                                                            msg.Append(" - ");
                                                            msg.Append(Module.GetAppResource("__SYS_0010", "연산자에서 최소 한개 또는 그 이상의 디바이스 값이 필요합니다."));

                                                            ErrorItem titem = AddError(ErrorType.LibraryError, i.ToString(), "", msg.ToString());
                                                            titem.SetTag("Type", type);
                                                            titem.SetTag("project", project);
                                                            titem.SetTag("HistoryAlarmList", list);
                                                            titem.SetTag("HistoryAlarmtype", "1");
                                                            titem.SetTag("HistoryAlarmListisMove", "1");
                                                            continue;
                                                        }
                                                        // An operator type other than the two cases above
                                                        // matches no case. It passes straight to the address
                                                        // checks with no operand rule applied.
                                                        break;
                                                }

                                                // B's address is checked only when MiddleValue is
                                                // present and its ValueType is Address. Other value
                                                // types are not looked up here.
                                                if (item.Condition.MiddleValue != null)
                                                {
                                                    //비교 기준값 
                                                    if (item.Condition.MiddleValue.ValueType == NumberValueType.Address)
                                                    {
                                                        // The same address check as before, now applied to
                                                        // the value B compares against. Its failure text is
                                                        // appended after the operand-B resource label.
                                                        invaddress = AddressFunc.InvaildCheckAddressDataString(project, item.Condition.MiddleValue.ValueAddress, ref visvalid);
                                                        if (visvalid == true)
                                                        {
                                                            StringBuilder msg = new StringBuilder();
                                                            e.ValidateError = true;
                                                            msg.Append($"[{list.AlarmListName}]");
                                                            msg.Append(" - ");
                                                            msg.Append(Module.GetAppResource("__SYS_2916", "항목"));
                                                            msg.Append(" ");
                                                            msg.Append((i + 1).ToString() + Module.GetAppResource("__SYS_0552", "번"));
                                                            msg.Append(" ");
                                                            msg.Append(" : ");
                                                            msg.Append(Module.GetAppResource("__SYS_1024", "알람 조건 - 피연산자B"));
                                                            msg.Append(" - ");
                                                            msg.Append(invaddress);

                                                            ErrorItem titem = AddError(ErrorType.LibraryError, i.ToString(), "", msg.ToString());
                                                            titem.SetTag("Type", type);
                                                            titem.SetTag("project", project);
                                                            titem.SetTag("HistoryAlarmList", list);
                                                            titem.SetTag("HistoryAlarmtype", "1");
                                                            titem.SetTag("HistoryAlarmListisMove", "1");
                                                            // This break sits inside the Word case of the outer
                                                            // switch, not the operator switch, so it leaves the
                                                            // device-type switch entirely. After a failing B
                                                            // address, A and C are not checked for this item,
                                                            // and the loop continues with the next condition.
                                                            break;
                                                        }
                                                    }
                                                }

                                                //시작 값 , 종료 값
                                                if (item.Condition.NumberArea != null)
                                                {
                                                    //시작값 
                                                    if (item.Condition.NumberArea.StartValue != null)
                                                    {
                                                        // A's address is checked only when StartValue exists
                                                        // and holds an address-type value. A number or
                                                        // device value here is left to the operator rules
                                                        // above.
                                                        if (item.Condition.NumberArea.StartValue.ValueType == NumberValueType.Address)
                                                        {
                                                            invaddress = AddressFunc.InvaildCheckAddressDataString(project, item.Condition.NumberArea.StartValue.ValueAddress, ref visvalid);
                                                            if (visvalid == true)
                                                            {
                                                                StringBuilder msg = new StringBuilder();
                                                                e.ValidateError = true;
                                                                msg.Append($"[{list.AlarmListName}]");
                                                                msg.Append(" - ");
                                                                msg.Append(Module.GetAppResource("__SYS_2916", "항목"));
                                                                msg.Append(" ");
                                                                msg.Append((i + 1).ToString() + Module.GetAppResource("__SYS_0552", "번"));
                                                                msg.Append(" ");
                                                                msg.Append(" : ");
                                                                msg.Append(Module.GetAppResource("__SYS_1025", "알람 조건 - 피연산자A"));
                                                                msg.Append(" - ");
                                                                msg.Append(invaddress);

                                                                ErrorItem titem = AddError(ErrorType.LibraryError, i.ToString(), "", msg.ToString());
                                                                titem.SetTag("Type", type);
                                                                titem.SetTag("project", project);
                                                                titem.SetTag("HistoryAlarmList", list);
                                                                titem.SetTag("HistoryAlarmtype", "1");
                                                                titem.SetTag("HistoryAlarmListisMove", "1");
                                                                // As with B, a failing A address ends this item's
                                                                // checks, so C is not examined. Across B, A and C,
                                                                // at most one address error is reported per item.
                                                                break;
                                                            }
                                                        }
                                                    }

                                                    //종료값 
                                                    if (item.Condition.NumberArea.EndValue != null)
                                                    {
                                                        // C is checked last, and its failure block has no
                                                        // break. Control then reaches the break that closes
                                                        // the non-null branch.
                                                        if (item.Condition.NumberArea.EndValue.ValueType == NumberValueType.Address)
                                                        {
                                                            invaddress = AddressFunc.InvaildCheckAddressDataString(project, item.Condition.NumberArea.EndValue.ValueAddress, ref visvalid);
                                                            if (visvalid == true)
                                                            {
                                                                StringBuilder msg = new StringBuilder();
                                                                e.ValidateError = true;
                                                                msg.Append($"[{list.AlarmListName}]");
                                                                msg.Append(" - ");
                                                                msg.Append(Module.GetAppResource("__SYS_2916", "항목"));
                                                                msg.Append(" ");
                                                                msg.Append((i + 1).ToString() + Module.GetAppResource("__SYS_0552", "번"));
                                                                msg.Append(" ");
                                                                msg.Append(" : ");
                                                                msg.Append(Module.GetAppResource("__SYS_1026", "알람 조건 - 피연산자C"));
                                                                msg.Append(" - ");
                                                                msg.Append(invaddress);

                                                                ErrorItem titem = AddError(ErrorType.LibraryError, i.ToString(), "", msg.ToString());
                                                                titem.SetTag("Type", type);
                                                                titem.SetTag("project", project);
                                                                titem.SetTag("HistoryAlarmList", list);
                                                                titem.SetTag("HistoryAlarmtype", "1");
                                                                titem.SetTag("HistoryAlarmListisMove", "1");
                                                            }
                                                        }
                                                    }
                                                }

                                            }
                                            // Leaves the device-type switch after the non-null
                                            // branch has run all its checks or fallen through.
                                            break;
                                        }
                                    // Reached only after the null-condition branch, because the
                                    // other branch leaves through its own break just above.
                                    break;
                                    // Bit-type lists get no expression validation. Their items
                                    // still went through the alarm address, window and count
                                    // checks earlier in the loop.
                                    case AlarmDataType.Bit:
                                        break;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
