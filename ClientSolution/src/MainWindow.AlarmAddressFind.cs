/*
 * Collects find-address search results from four project setting areas: link devices, flow alarms,
 * history alarms and the scheduler. Each method walks its area of ProjectData and passes every
 * device address field it reaches to CoreAddressCheck in FindAddress mode, along with the searched
 * AddressData and the isTotalCompare flag. A non-null check result is turned into a
 * FindReplaceItem by ConvertFromSettingCheckClassinfo, together with a section label, an item
 * label, an index, a field label and the name of the double-click handler. The item is then passed
 * to AddSearchResult with 1 or 2, depending on isFindSecond. Fields are checked only when the
 * setting, enum branch or value type that uses them is active.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Ribbon;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Docking;
using System.ComponentModel;
using LibrarySolution;
using sydetro;
using sydetro.Base;
using System.Xml.Serialization;
using Microsoft.Win32;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    
    public partial class MainWindow : DXRibbonWindow, INotifyPropertyChanged
    {

        #region ============================================ Link Setting ============================================

        /// <summary>
        /// Searches every link device entry for the given address. A matching bit, internal or
        /// connected-device address each adds its own result, so one entry can add up to three. The
        /// caller chooses between two search result targets through isFindSecond.
        /// </summary>
        public void LinkFindAddress(ProjectData Pdata, AddressData AddrData, bool isTotalCompare, bool isFindSecond = false)
        {
            // The section label is shared by every result from this method and is also passed into
            // CoreAddressCheck as its section argument.
            string section = Module.GetAppResource("__SYS_0371", "링크디바이스");
            // One holder is reused for each address check; it is overwritten before every null
            // test, so no result carries over from a previous field.
            MainWindow.ObjectCheckClassinfo checkclass = null;
            // With no link items, nothing is searched and the four label resources are never
            // fetched.
            if (Pdata.LinkDevice.Items.Count > 0)
            {
                // These label strings are fetched once, before the loop, rather than once per
                // item; str1 to str3 name which of the three address fields matched.
                string str0 = Module.GetAppResource("__SYS_0552", "번");
                string str1 = Module.GetAppResource("__SYS_0619", "비트 상태에서 비트 디바이스 주소");
                string str2 = Module.GetAppResource("__SYS_0620", "본체 디바이스");
                string str3 = Module.GetAppResource("__SYS_0621", "접속기기디바이스");
                foreach (LinkItem item in Pdata.LinkDevice.Items)
                {
                    // The item label is built from the item's own Index and not its list position.
                    // For example, Index 3 with a suffix of "번" gives "3번".
                    string sitem = item.Index + str0;

                    // The bit address is only meaningful for bit-condition links, so it is checked
                    // only in that case; the other two addresses are checked for every link type.
                    if (item.LinkType == LinkConditions.BitCondition)
                    {
                        // CoreAddressCheck returns null when this address does not match the
                        // search, and then no result is added.
                        checkclass = CoreAddressCheck(Pdata, AddrData, item.BitAddress, ObjectCheckMode.FindAddress, section, isTotalCompare);
                        if(checkclass != null)
                        {
                            // The result carries the link double-click handler name, the item
                            // label and item.Index, which together identify the entry to open. The
                            // last argument says which field matched.
                            FindReplaceItem fitem = ConvertFromSettingCheckClassinfo(checkclass, Pdata, this.MouseDoubleClick_Link, section, sitem, item.Index, str1);
                            // isFindSecond false sends the result to target 1 and true sends it to
                            // target 2; every add in this document follows the same rule.
                            if (isFindSecond == false) AddSearchResult(1, fitem);
                            else AddSearchResult(2, fitem);
                        }
                    }

                    // The internal address is checked for every link item, whatever its LinkType.
                    checkclass = CoreAddressCheck(Pdata, AddrData, item.InternalAddress, ObjectCheckMode.FindAddress, section, isTotalCompare);
                    if (checkclass != null)
                    {
                        FindReplaceItem fitem = ConvertFromSettingCheckClassinfo(checkclass, Pdata, this.MouseDoubleClick_Link, section, sitem, item.Index, str2);
                        if (isFindSecond == false) AddSearchResult(1, fitem);
                        else AddSearchResult(2, fitem);
                    }

                    // The connected-device address is also checked unconditionally, so an item can
                    // produce results for several fields at once.
                    checkclass = CoreAddressCheck(Pdata, AddrData, item.ConnectedDeviceAddress, ObjectCheckMode.FindAddress, section, isTotalCompare);
                    if (checkclass != null)
                    {
                        FindReplaceItem fitem = ConvertFromSettingCheckClassinfo(checkclass, Pdata, this.MouseDoubleClick_Link, section, sitem, item.Index, str3);
                        if (isFindSecond == false) AddSearchResult(1, fitem);
                        else AddSearchResult(2, fitem);
                    }

                }
            }
        }

        #endregion

        #region ============================================ FlowAlarm Setting ============================================


        /// <summary>
        /// Searches the flow alarm setting for the given address. It checks the save device when
        /// saving is enabled, then checks each alarm item's device and the sound devices that
        /// item's sound type uses. Every result uses the flow alarm double-click handler.
        /// </summary>
        public void FlowAlarmFindAddress(ProjectData Pdata, AddressData AddrData, bool isTotalCompare, bool isFindSecond = false)
        {
            // All fields come from the project's single flow alarm setting object.
            FlowAlarmSetting setting = Pdata.FlowAlarm;
            string section = Module.GetAppResource("__SYS_0622", "흐름 알람");
            MainWindow.ObjectCheckClassinfo checkclass = null;
            // The save device is checked only while FlowAlarmUseSave is true; a disabled setting's
            // device does not show up in results.
            if (setting.FlowAlarmUseSave == true)
            {
                checkclass = CoreAddressCheck(Pdata, AddrData, setting.FlowAlarmSaveDevice, ObjectCheckMode.FindAddress, section, isTotalCompare);
                if (checkclass != null)
                {
                    // The save device belongs to the whole setting rather than to one item, so the
                    // item label is empty and the index is 0.
                    FindReplaceItem fitem = ConvertFromSettingCheckClassinfo(checkclass, Pdata, this.MouseDoubleClick_FlowAlarm, section, "", 0, Module.GetAppResource("__SYS_0623", "알람 저장 디바이스"));
                    if (isFindSecond == false) AddSearchResult(1, fitem);
                    else AddSearchResult(2, fitem);
                }

            }

            // Items are searched independently of the save-device check above; an empty list skips
            // the label lookups.
            if (setting.Items.Count > 0)
            {
                // The labels are loaded once for all items; str1 names the item's main device and
                // the others name the sound-related devices.
                string str0 = Module.GetAppResource("__SYS_0552", "번");
                string str1 = Module.GetAppResource("__SYS_0201", "디바이스");

                string str2 = Module.GetAppResource("__SYS_0624", "소리설정 - 소리 출력 정지 디바이스");
                string str3 = Module.GetAppResource("__SYS_0625", "소리설정 - 간접입력 디바이스");
                string str4 = Module.GetAppResource("__SYS_0624", "소리설정 - 소리 출력 정지 디바이스");


                // An indexed loop is used because items have no index of their own here; the list
                // position i is the identifier.
                for (int i = 0; i < setting.Items.Count; i++)
                {
                    FlowAlarmItem item = setting.Items[i];
                    // The label is one-based while the index passed on is zero-based. For example,
                    // the first item (i = 0) gets the label "1번" with index 0.
                    string sitem = (i + 1) + str0;

                    // Each item's main alarm device is always checked, before its sound settings.
                    checkclass = CoreAddressCheck(Pdata, AddrData, item.Device, ObjectCheckMode.FindAddress, section, isTotalCompare);
                    if (checkclass != null)
                    {
                        FindReplaceItem fitem = ConvertFromSettingCheckClassinfo(checkclass, Pdata, this.MouseDoubleClick_FlowAlarm, section, sitem, i, str1);
                        if (isFindSecond == false) AddSearchResult(1, fitem);
                        else AddSearchResult(2, fitem);
                    }

                    // Which sound device field is relevant depends on the sound type. A beep uses
                    // no device, so that case adds nothing.
                    switch (item.SoundInfo.Type)
                    {
                        case AlramSoundType.Beep:
                            break;
                        case AlramSoundType.File:
                            // For file sounds, the stop device is compared with the searched
                            // address.
                            checkclass = CoreAddressCheck(Pdata, AddrData, item.SoundInfo.SoundStopDevice, ObjectCheckMode.FindAddress, section, isTotalCompare);
                            if (checkclass != null)
                            {
                                FindReplaceItem fitem = ConvertFromSettingCheckClassinfo(checkclass, Pdata, this.MouseDoubleClick_FlowAlarm, section, sitem, i, str2);
                                if (isFindSecond == false) AddSearchResult(1, fitem);
                                else AddSearchResult(2, fitem);
                            }
                            break;
                        case AlramSoundType.Index:
                            // For index sounds, the index device is only used when the index comes
                            // from a device rather than a fixed value, so only then is it
                            // searched.
                            if (item.SoundInfo.SoundIndexType == AlramSoundIndexTypes.Device)
                            {
                                checkclass = CoreAddressCheck(Pdata, AddrData, item.SoundInfo.SoundIndexDevice, ObjectCheckMode.FindAddress, section, isTotalCompare);
                                if (checkclass != null)
                                {
                                    FindReplaceItem fitem = ConvertFromSettingCheckClassinfo(checkclass, Pdata, this.MouseDoubleClick_FlowAlarm, section, sitem, i, str3);
                                    if (isFindSecond == false) AddSearchResult(1, fitem);
                                    else AddSearchResult(2, fitem);
                                }
                            }
                            break;
                    }
                    if (item.SoundInfo.Type == AlramSoundType.File || item.SoundInfo.Type == AlramSoundType.Index)
                    {
                        checkclass = CoreAddressCheck(Pdata, AddrData, item.SoundInfo.SoundStopDevice, ObjectCheckMode.FindAddress, section, isTotalCompare);
                        if (checkclass != null)
                        {
                            FindReplaceItem fitem = ConvertFromSettingCheckClassinfo(checkclass, Pdata, this.MouseDoubleClick_FlowAlarm, section, sitem, i, str4);
                            if (isFindSecond == false) AddSearchResult(1, fitem);
                            else AddSearchResult(2, fitem);
                        }
                    }


                }

            }
        }

        #endregion

        #region ============================================ Histroy Setting ============================================


        /// <summary>
        /// Searches the history alarm setting for the given address: first the setting-level
        /// devices, each behind its own enable flag, and then every condition in every alarm list
        /// of every group. Results carry a "movetype" tag of "setting", "group" or "item". Group
        /// and item results also carry the alarm list itself, so the double-click handler can
        /// locate what to open.
        /// </summary>
        public void HistroyFindAlarmAddress(ProjectData Pdata, AddressData AddrData, bool isTotalCompare, bool isFindSecond = false)
        {
            HistoryAlarmSetting setting = Pdata.HistoryAlarm;
            string section = Module.GetAppResource("__SYS_0626", "이력 알람");
            MainWindow.ObjectCheckClassinfo checkclass = null;
            // The delete device and the delete-complete device are checked only while the
            // delete-address feature is enabled, and both depend on the same flag.
            if (setting.UseDeleteAddress == true)
            {
                checkclass = CoreAddressCheck(Pdata, AddrData, setting.DeleteAddress, ObjectCheckMode.FindAddress, section, isTotalCompare);
                if (checkclass != null)
                {
                    // Setting-level results use a properties section label instead of the method's
                    // section string, an empty item label and index 0, because they do not belong
                    // to any list entry.
                    FindReplaceItem fitem = ConvertFromSettingCheckClassinfo(checkclass, Pdata, this.MouseDoubleClick_Histroy, Module.GetAppResource("__SYS_0627", "이력 알람 속성"), "", 0, Module.GetAppResource("__SYS_0628", "영역 삭제 - 삭제 디바이스"));
                    // The "setting" tag marks a match on the setting properties rather than on an
                    // alarm list or one of its items.
                    fitem.SetTag("movetype", "setting");
                    if (isFindSecond == false) AddSearchResult(1, fitem);
                    else AddSearchResult(2, fitem);
                }
                // The delete-complete device can match on its own even when the delete device does
                // not.
                checkclass = CoreAddressCheck(Pdata, AddrData, setting.DeleteComplete, ObjectCheckMode.FindAddress, section, isTotalCompare);
                if (checkclass != null)
                {
                    FindReplaceItem fitem = ConvertFromSettingCheckClassinfo(checkclass, Pdata, this.MouseDoubleClick_Histroy, Module.GetAppResource("__SYS_0627", "이력 알람 속성"), "", 0, Module.GetAppResource("__SYS_0629", "영역 삭제 - 삭제 완료 디바이스"));
                    fitem.SetTag("movetype", "setting");
                    if (isFindSecond == false) AddSearchResult(1, fitem);
                    else AddSearchResult(2, fitem);
                }
            }

            // The non-recovery count device is searched only when its use flag is set.
            if (setting.UseNonRecoveryAddress == true)
            {
                checkclass = CoreAddressCheck(Pdata, AddrData, setting.NonRecoveryAddress, ObjectCheckMode.FindAddress, section, isTotalCompare);
                if (checkclass != null)
                {
                    FindReplaceItem fitem = ConvertFromSettingCheckClassinfo(checkclass, Pdata, this.MouseDoubleClick_Histroy, Module.GetAppResource("__SYS_0627", "이력 알람 속성"), "", 0, Module.GetAppResource("__SYS_0630", "미복구 알람 개수 디바이스"));
                    fitem.SetTag("movetype", "setting");
                    if (isFindSecond == false) AddSearchResult(1, fitem);
                    else AddSearchResult(2, fitem);
                }
            }
            // The backup device and the backup-complete device are both guarded by the backup
            // flag.
            if (setting.UseBackupDeviceAddress == true)
            {
                checkclass = CoreAddressCheck(Pdata, AddrData, setting.BackupDeviceAddress, ObjectCheckMode.FindAddress, section, isTotalCompare);
                if (checkclass != null)
                {
                    FindReplaceItem fitem = ConvertFromSettingCheckClassinfo(checkclass, Pdata, this.MouseDoubleClick_Histroy, Module.GetAppResource("__SYS_0627", "이력 알람 속성"), "", 0, Module.GetAppResource("__SYS_0631", "백업 디바이스"));
                    fitem.SetTag("movetype", "setting");
                    if (isFindSecond == false) AddSearchResult(1, fitem);
                    else AddSearchResult(2, fitem);
                }
                // The backup-complete device comes from the BackpCompleteDevice property.
                checkclass = CoreAddressCheck(Pdata, AddrData, setting.BackpCompleteDevice, ObjectCheckMode.FindAddress, section, isTotalCompare);
                if (checkclass != null)
                {
                    FindReplaceItem fitem = ConvertFromSettingCheckClassinfo(checkclass, Pdata, this.MouseDoubleClick_Histroy, Module.GetAppResource("__SYS_0627", "이력 알람 속성"), "", 0, Module.GetAppResource("__SYS_0632", "백업 완료 디바이스"));
                    fitem.SetTag("movetype", "setting");
                    if (isFindSecond == false) AddSearchResult(1, fitem);
                    else AddSearchResult(2, fitem);
                }
            }
            // The print start and print complete devices are searched only when printing is
            // enabled.
            if (setting.UsePrint == true)
            {
                checkclass = CoreAddressCheck(Pdata, AddrData, setting.PrintStartAddress, ObjectCheckMode.FindAddress, section, isTotalCompare);
                if (checkclass != null)
                {
                    FindReplaceItem fitem = ConvertFromSettingCheckClassinfo(checkclass, Pdata, this.MouseDoubleClick_Histroy, Module.GetAppResource("__SYS_0627", "이력 알람 속성"), "", 0, Module.GetAppResource("__SYS_0633", "인쇄 시작 디바이스"));
                    fitem.SetTag("movetype", "setting");
                    if (isFindSecond == false) AddSearchResult(1, fitem);
                    else AddSearchResult(2, fitem);
                }
                checkclass = CoreAddressCheck(Pdata, AddrData, setting.PrintCompleteAddress, ObjectCheckMode.FindAddress, section, isTotalCompare);
                if (checkclass != null)
                {
                    FindReplaceItem fitem = ConvertFromSettingCheckClassinfo(checkclass, Pdata, this.MouseDoubleClick_Histroy, Module.GetAppResource("__SYS_0627", "이력 알람 속성"), "", 0, Module.GetAppResource("__SYS_0634", "인쇄 완료 디바이스"));
                    fitem.SetTag("movetype", "setting");
                    if (isFindSecond == false) AddSearchResult(1, fitem);
                    else AddSearchResult(2, fitem);
                }
            }


            // Groups hold alarm lists, and lists hold conditions; each level is walked in order,
            // so results appear grouped by list.
            if (setting.GroupData.Count > 0)
            {
                foreach (HistoryAlarmGroup group in setting.GroupData)
                {
                    if (group.AlarmList.Count > 0)
                    {
                        foreach (HistoryAlarmList list in group.AlarmList)
                        {
                            // The selected-alarm display device belongs to the list, not to a
                            // condition, so it is checked once per list and only when its flag is
                            // set.
                            if (list.UseSelectedAlarmAddress == true)
                            {
                                checkclass = CoreAddressCheck(Pdata, AddrData, list.SelectAlarmAddress, ObjectCheckMode.FindAddress, section, isTotalCompare);
                                if (checkclass != null)
                                {
                                    // List-level results use the alarm list section label with an
                                    // empty item label and index 0.
                                    FindReplaceItem fitem = ConvertFromSettingCheckClassinfo(checkclass, Pdata, this.MouseDoubleClick_Histroy, Module.GetAppResource("__SYS_0635", "알람목록"), "", 0, Module.GetAppResource("__SYS_0636", "선택 알람 표시 디바이스"));
                                    // A "group" tag together with the list object lets the handler
                                    // open the list itself rather than one of its conditions.
                                    fitem.SetTag("movetype", "group");
                                    fitem.SetTag("HistoryAlarmList", list);
                                    if (isFindSecond == false) AddSearchResult(1, fitem);
                                    else AddSearchResult(2, fitem);
                                }
                            }
                            // Each condition is identified by its zero-based position i; the label
                            // shown is i + 1 followed by the suffix.
                            for (int i = 0; i < list.Conditions.Count; i++)
                            {
                                HistoryAlarmItem item = list.Conditions[i];

                                checkclass = CoreAddressCheck(Pdata, AddrData, item.AlarmItemAddress, ObjectCheckMode.FindAddress, section, isTotalCompare);
                                if (checkclass != null)
                                {
                                    // The condition's own alarm address is always checked,
                                    // whatever the list's device type.
                                    FindReplaceItem fitem = ConvertFromSettingCheckClassinfo(checkclass, Pdata, this.MouseDoubleClick_Histroy, Module.GetAppResource("__SYS_0635", "알람목록"), (i + 1) + Module.GetAppResource("__SYS_0552", "번"), i, Module.GetAppResource("__SYS_0201", "디바이스"));
                                    // The "item" tag plus the list reference and index i point the
                                    // handler at one condition inside one list.
                                    fitem.SetTag("movetype", "item");
                                    fitem.SetTag("HistoryAlarmList", list);
                                    if (isFindSecond == false) AddSearchResult(1, fitem);
                                    else AddSearchResult(2, fitem);
                                }

                                // The occurrence-count device is per condition but enabled per
                                // list, so the list flag controls this check for every condition
                                // in it.
                                if (list.UseAlarmSaveCount == true)
                                {
                                    checkclass = CoreAddressCheck(Pdata, AddrData, item.AlarmOcurrenceCountAddress, ObjectCheckMode.FindAddress, section, isTotalCompare);
                                    if (checkclass != null)
                                    {
                                        FindReplaceItem fitem = ConvertFromSettingCheckClassinfo(checkclass, Pdata, this.MouseDoubleClick_Histroy, Module.GetAppResource("__SYS_0635", "알람목록"), (i + 1) + Module.GetAppResource("__SYS_0552", "번"), i, Module.GetAppResource("__SYS_0637", "횟수 저장 디바이스"));
                                        fitem.SetTag("movetype", "item");
                                        fitem.SetTag("HistoryAlarmList", list);
                                        if (isFindSecond == false) AddSearchResult(1, fitem);
                                        else AddSearchResult(2, fitem);
                                    }
                                }

                                // Comparison operand addresses exist only for numeric alarms; for
                                // other device types only the alarm address and count device above
                                // are searched.
                                if (list.DeviceType == AlarmDataType.Number)
                                {
                                    // Condition, its middle value and its number area can each be
                                    // null, and every level is tested before it is used.
                                    if (item.Condition != null)
                                    {
                                        if (item.Condition.MiddleValue != null)
                                        {
                                            // An operand is searched only when it refers to a
                                            // device address rather than a constant.
                                            if (item.Condition.MiddleValue.ValueType == NumberValueType.Address)
                                            {
                                                checkclass = CoreAddressCheck(Pdata, AddrData, item.Condition.MiddleValue.ValueAddress, ObjectCheckMode.FindAddress, section, isTotalCompare);
                                                if (checkclass != null)
                                                {
                                                    // The middle value is reported with the operator B
                                                    // label.
                                                    FindReplaceItem fitem = ConvertFromSettingCheckClassinfo(checkclass, Pdata, this.MouseDoubleClick_Histroy, Module.GetAppResource("__SYS_0635", "알람목록"), (i + 1) + Module.GetAppResource("__SYS_0552", "번"), i, Module.GetAppResource("__SYS_0638", "알람 조건 - 연산자B"));
                                                    fitem.SetTag("movetype", "item");
                                                    fitem.SetTag("HistoryAlarmList", list);
                                                    if (isFindSecond == false) AddSearchResult(1, fitem);
                                                    else AddSearchResult(2, fitem);
                                                }
                                            }
                                        }
                                        // The number area holds the start and end operands, and
                                        // each is checked separately for null and for address
                                        // type.
                                        if (item.Condition.NumberArea != null)
                                        {
                                            if (item.Condition.NumberArea.StartValue != null)
                                            {
                                                if (item.Condition.NumberArea.StartValue.ValueType == NumberValueType.Address)
                                                {
                                                    checkclass = CoreAddressCheck(Pdata, AddrData, item.Condition.NumberArea.StartValue.ValueAddress, ObjectCheckMode.FindAddress, section, isTotalCompare);
                                                    if (checkclass != null)
                                                    {
                                                        // The start value is reported with the operator A
                                                        // label.
                                                        FindReplaceItem fitem = ConvertFromSettingCheckClassinfo(checkclass, Pdata, this.MouseDoubleClick_Histroy, Module.GetAppResource("__SYS_0635", "알람목록"), (i + 1) + Module.GetAppResource("__SYS_0552", "번"), i, Module.GetAppResource("__SYS_0639", "알람 조건 - 연산자A"));
                                                        fitem.SetTag("movetype", "item");
                                                        fitem.SetTag("HistoryAlarmList", list);
                                                        if (isFindSecond == false) AddSearchResult(1, fitem);
                                                        else AddSearchResult(2, fitem);
                                                    }
                                                }
                                            }
                                            // The end value follows the same null and address-type
                                            // tests as the start value.
                                            if (item.Condition.NumberArea.EndValue != null)
                                            {
                                                if (item.Condition.NumberArea.EndValue.ValueType == NumberValueType.Address)
                                                {
                                                    checkclass = CoreAddressCheck(Pdata, AddrData, item.Condition.NumberArea.EndValue.ValueAddress, ObjectCheckMode.FindAddress, section, isTotalCompare);
                                                    if (checkclass != null)
                                                    {
                                                        // The end value is reported with the operator C
                                                        // label.
                                                        FindReplaceItem fitem = ConvertFromSettingCheckClassinfo(checkclass, Pdata, this.MouseDoubleClick_Histroy, Module.GetAppResource("__SYS_0635", "알람목록"), (i + 1) + Module.GetAppResource("__SYS_0552", "번"), i, Module.GetAppResource("__SYS_0640", "알람 조건 - 연산자C"));
                                                        fitem.SetTag("movetype", "item");
                                                        fitem.SetTag("HistoryAlarmList", list);
                                                        if (isFindSecond == false) AddSearchResult(1, fitem);
                                                        else AddSearchResult(2, fitem);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region ============================================ Scheduler Setting ============================================

        /// <summary>
        /// Searches every scheduler item for the given address. It first checks the devices of the
        /// item's trigger condition, chosen by logging type and condition type, then the devices of
        /// each run action, chosen by run type. All results use the scheduler handler name and the
        /// item's own Index.
        /// </summary>
        public void SchedulerFindAddress(ProjectData Pdata, AddressData AddrData, bool isTotalCompare, bool isFindSecond = false)
        {
            Scheduler setting = Pdata.SchedulerSetting;
            string section = Module.GetAppResource("__SYS_0374", "스케줄러");
            MainWindow.ObjectCheckClassinfo checkclass = null;
            // With no scheduler items, the handler name and labels are never built.
            if (setting.Items.Count > 0)
            {
                // The handler name is read once and reused as the double-click argument for every
                // result.
                string modevalue = MouseDoubleClick_Scheduler;
                string str0 = Module.GetAppResource("__SYS_0552", "번");
                // The section argument passed to the converter is this str1 label, while
                // CoreAddressCheck receives the section string; both come from the same resource
                // key.
                string str1 = Module.GetAppResource("__SYS_0374", "스케줄러");
                string str2 = Module.GetAppResource("__SYS_0200", "주기(디바이스)");
                string str3 = Module.GetAppResource("__SYS_0201", "디바이스");
                string str4 = Module.GetAppResource("__SYS_0642", "조건 - 워드디바이스 - 피연산자A 디바이스");
                string str5 = Module.GetAppResource("__SYS_0643", "조건 - 워드디바이스 - 피연산자B 디바이스");
                string str6 = Module.GetAppResource("__SYS_0644", "조건 - 워드디바이스 - 피연산자C 디바이스");
                string str7 = Module.GetAppResource("__SYS_0645", "기본 - 동작 - 비트ON");
                string str8 = Module.GetAppResource("__SYS_0646", "기본 - 동작 - 비트OFF");
                string str9 = Module.GetAppResource("__SYS_0647", "기본 - 동작 - 비트반전");
                string str10 = Module.GetAppResource("__SYS_0648", "기본 - 동작 - 워드 - 기본디바이스");
                string str11 = Module.GetAppResource("__SYS_0649", "기본 - 동작 - 워드");


                foreach (SchedulerItem item in setting.Items)
                {
                    // The item label uses item.Index, as the link search does. For example, Index
                    // 5 gives "5번" when the suffix is "번".
                    string sitem = item.Index + str0;
                    // The item's Index is passed as the result index, so a double-click can target
                    // this scheduler item.
                    int SetSchItem = item.Index;

                    // A periodic trigger uses one device, while a conditional trigger uses either
                    // a bit device or up to three word operands. Only the fields for the active
                    // type are searched.
                    switch (item.Conditions.LoggingType)
                    {
                        case LoggingConditionType.Period:
                            // For periodic logging, the device comes from the nested
                            // Conditions.Device.Device path.
                            checkclass = CoreAddressCheck(Pdata, AddrData, item.Conditions.Device.Device, ObjectCheckMode.FindAddress, section, isTotalCompare);
                            if (checkclass != null)
                            {
                                FindReplaceItem fitem = ConvertFromSettingCheckClassinfo(checkclass, Pdata, modevalue, str1, sitem, SetSchItem, str2);
                                if (isFindSecond == false) AddSearchResult(1, fitem);
                                else AddSearchResult(2, fitem);
                            }
                            break;
                        case LoggingConditionType.Condition:
                            // A conditional trigger searches the bit device or the word operands
                            // depending on ConditionType; any other value adds nothing.
                            switch (item.Conditions.Condition.ConditionType)
                            {
                                case LoggingDeviceType.Bit:
                                    checkclass = CoreAddressCheck(Pdata, AddrData, item.Conditions.Condition.BitDevice, ObjectCheckMode.FindAddress, section, isTotalCompare);
                                    if (checkclass != null)
                                    {
                                        FindReplaceItem fitem = ConvertFromSettingCheckClassinfo(checkclass, Pdata, modevalue, str1, sitem, SetSchItem, str3);
                                        if (isFindSecond == false) AddSearchResult(1, fitem);
                                        else AddSearchResult(2, fitem);
                                    }
                                    break;
                                case LoggingDeviceType.Word:
                                    // The word condition can hold a start, middle and end operand.
                                    // Each of them starts as null so that a missing number area
                                    // skips its two operands.
                                    NumberTranser wordtransfer = item.Conditions.Condition.WordDevice;
                                    NumberData number1 = null;
                                    NumberData number2 = null;
                                    NumberData number3 = null;
                                    // Start and end exist only inside the number area, while the
                                    // middle value is read directly and can still be null.
                                    if (wordtransfer.NumberArea != null)
                                    {
                                        number1 = wordtransfer.NumberArea.StartValue;
                                        number3 = wordtransfer.NumberArea.EndValue;
                                    }
                                    number2 = wordtransfer.MiddleValue;
                                    // Each operand is searched only if it is present and refers to
                                    // an address rather than a constant. number1, number2 and
                                    // number3 map to the operand A, B and C labels.
                                    if (number1 != null)
                                    {
                                        if (number1.ValueType == NumberValueType.Address)
                                        {
                                            checkclass = CoreAddressCheck(Pdata, AddrData, number1.ValueAddress, ObjectCheckMode.FindAddress, section, isTotalCompare);
                                            if (checkclass != null)
                                            {
                                                FindReplaceItem fitem = ConvertFromSettingCheckClassinfo(checkclass, Pdata, modevalue, str1, sitem, SetSchItem, str4);
                                                if (isFindSecond == false) AddSearchResult(1, fitem);
                                                else AddSearchResult(2, fitem);
                                            }
                                        }
                                    }
                                    if (number2 != null)
                                    {
                                        if (number2.ValueType == NumberValueType.Address)
                                        {
                                            checkclass = CoreAddressCheck(Pdata, AddrData, number2.ValueAddress, ObjectCheckMode.FindAddress, section, isTotalCompare);
                                            if (checkclass != null)
                                            {
                                                FindReplaceItem fitem = ConvertFromSettingCheckClassinfo(checkclass, Pdata, modevalue, str1, sitem, SetSchItem, str5);
                                                if (isFindSecond == false) AddSearchResult(1, fitem);
                                                else AddSearchResult(2, fitem);
                                            }
                                        }
                                    }
                                    if (number3 != null)
                                    {
                                        if (number3.ValueType == NumberValueType.Address)
                                        {
                                            checkclass = CoreAddressCheck(Pdata, AddrData, number3.ValueAddress, ObjectCheckMode.FindAddress, section, isTotalCompare);
                                            if (checkclass != null)
                                            {
                                                FindReplaceItem fitem = ConvertFromSettingCheckClassinfo(checkclass, Pdata, modevalue, str1, sitem, SetSchItem, str6);
                                                if (isFindSecond == false) AddSearchResult(1, fitem);
                                                else AddSearchResult(2, fitem);
                                            }
                                        }
                                    }
                                    break;
                            }
                            break;


                    }

                    // Run actions are searched after the trigger, for every item, whatever kind of
                    // trigger it has.
                    if (item.Runinfos.Count > 0)
                    {
                        foreach (SchedulerRun run in item.Runinfos)
                        {
                            // The three bit run types search the same BitAddress and differ only
                            // in the field label reported with a match.
                            switch (run.RunType)
                            {
                                case SchedulerRunType.BitON:
                                    checkclass = CoreAddressCheck(Pdata, AddrData, run.BitAddress, ObjectCheckMode.FindAddress, section, isTotalCompare);
                                    if (checkclass != null)
                                    {
                                        FindReplaceItem fitem = ConvertFromSettingCheckClassinfo(checkclass, Pdata, modevalue, str1, sitem, SetSchItem, str7);
                                        if (isFindSecond == false) AddSearchResult(1, fitem);
                                        else AddSearchResult(2, fitem);
                                    }
                                    break;
                                case SchedulerRunType.Bitoff:
                                    checkclass = CoreAddressCheck(Pdata, AddrData, run.BitAddress, ObjectCheckMode.FindAddress, section, isTotalCompare);
                                    if (checkclass != null)
                                    {
                                        FindReplaceItem fitem = ConvertFromSettingCheckClassinfo(checkclass, Pdata, modevalue, str1, sitem, SetSchItem, str8);
                                        if (isFindSecond == false) AddSearchResult(1, fitem);
                                        else AddSearchResult(2, fitem);
                                    }
                                    break;
                                case SchedulerRunType.BitFilp:
                                    checkclass = CoreAddressCheck(Pdata, AddrData, run.BitAddress, ObjectCheckMode.FindAddress, section, isTotalCompare);
                                    if (checkclass != null)
                                    {
                                        FindReplaceItem fitem = ConvertFromSettingCheckClassinfo(checkclass, Pdata, modevalue, str1, sitem, SetSchItem, str9);
                                        if (isFindSecond == false) AddSearchResult(1, fitem);
                                        else AddSearchResult(2, fitem);
                                    }
                                    break;
                                // A word action always searches its target address, and it may
                                // also search an operand address.
                                case SchedulerRunType.Word:

                                    // The target address is read through
                                    // WordAddress.NumberAddress.Address. This path is followed
                                    // without null checks, unlike the condition operands above.
                                    checkclass = CoreAddressCheck(Pdata, AddrData, run.WordAddress.NumberAddress.Address, ObjectCheckMode.FindAddress, section, isTotalCompare);
                                    if (checkclass != null)
                                    {
                                        FindReplaceItem fitem = ConvertFromSettingCheckClassinfo(checkclass, Pdata, modevalue, str1, sitem, SetSchItem, str10);
                                        if (isFindSecond == false) AddSearchResult(1, fitem);
                                        else AddSearchResult(2, fitem);
                                    }
                                    // Only the Write, Subtract and Add functions take an operand
                                    // value, so only those can have a second address to search.
                                    if (run.WordAddress.FuntionType == WordFunctionType.Write || run.WordAddress.FuntionType == WordFunctionType.Subtract || run.WordAddress.FuntionType == WordFunctionType.Add)
                                    {
                                        // The operand is searched only when it refers to a device
                                        // address; a constant operand adds nothing.
                                        if (run.WordAddress.NumberValue.ValueType == NumberValueType.Address)
                                        {

                                            checkclass = CoreAddressCheck(Pdata, AddrData, run.WordAddress.NumberValue.ValueAddress, ObjectCheckMode.FindAddress, section, isTotalCompare);
                                            if (checkclass != null)
                                            {
                                                // An operand match is reported with the word label
                                                // str11, which keeps it apart from a target-address
                                                // match reported with str10.
                                                FindReplaceItem fitem = ConvertFromSettingCheckClassinfo(checkclass, Pdata, modevalue, str1, sitem, SetSchItem, str11);
                                                if (isFindSecond == false) AddSearchResult(1, fitem);
                                                else AddSearchResult(2, fitem);
                                            }
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                }

            }
        }


        #endregion

    }
}
