/*
 * The partial MainWindow code here does two jobs. It walks one animation layer's move and rotate
 * conditions to collect device-address check results, and it fills, clears and responds to two
 * search-result lists. CoreAnimation builds a resource-based label path for each condition
 * address, passes the address to CoreAddressCheck, and appends each non-null result to the
 * caller's ret.items. ClearSearchResult and AddSearchResult share one target-number rule: 0 means
 * both lists, 1 means SearchList1 and 2 means SearchList2. The double-click handler reads the
 * "type" tag and other keyed tags stored on a FindReplaceItem and routes to the matching Move_
 * navigation method.
 */
namespace ClientSolution {
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Resources;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using Xceed.Wpf.Toolkit;
    using DevExpress.Xpf.Core;
    using DevExpress.Xpf.Ribbon;
    using DevExpress.Xpf.Bars;
    using Csv;
    
    
    /// <summary>
    /// MainWindow에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : DXRibbonWindow, INotifyPropertyChanged {

        /// <summary>
        /// Collects check results for every device address that an animation layer's move and
        /// rotate conditions refer to. Results are only ever appended to ret.items and nothing is
        /// removed, so one ret can gather results from several calls. The incoming StrBuilder value
        /// is never read, because each branch assigns a fresh builder to the parameter first.
        /// Reassigning a by-value parameter leaves the caller's builder untouched. Move and rotate
        /// are handled independently, so a layer using both can add results from each. A DeviceType
        /// other than BitDevice or WordDevice adds nothing.
        /// </summary>
        public void CoreAnimation(ref MainWindow.ObjectCheckClass ret, LibrarySolution.ProjectData Pdata, MainWindow.ObjectCheckMode WorkType, LibrarySolution.AddressData AddrData, bool isTotalCompare, LibrarySolution.AnimaionLayer Checkitem, System.Text.StringBuilder StrBuilder) {
            // The move block only runs when UseMoveAni is set, so MoveAni is only read for layers
            // that enable it.
            if (Checkitem.UseMoveAni) {
                switch (Checkitem.MoveAni.ConditionInfo.DeviceType) {
                    case LibrarySolution.AnimationConditionAddressType.BitDevice:
                        // A new builder per branch keeps the label from carrying text left over
                        // from an earlier branch or from the caller.
                        StrBuilder = new System.Text.StringBuilder();
                        // Each label is a path of resource lookups joined by " - ". Here it is the
                        // animation text, then the move text, then the bit-device text.
                        StrBuilder.Append(sydetro.iasm.Module.GetAppResource("__SYS_0686", "애니메이션", "", "", "") + " - " + sydetro.iasm.Module.GetAppResource("__SYS_0101", "이동", "", "", ""));
                        StrBuilder.Append(" - ");
                        StrBuilder.Append(sydetro.iasm.Module.GetAppResource("__SYS_0216", "비트디바이스", "", "", ""));
                        // A bit condition has a single address to check. CoreAddressCheck
                        // returning null means there is nothing to record, so only non-null
                        // results are added.
                        MainWindow.ObjectCheckClassinfo result11 = this.CoreAddressCheck(Pdata, Checkitem.MoveAni.ConditionInfo.Bit_Address, AddrData, WorkType, StrBuilder.ToString(), isTotalCompare);
                        if (result11 != null) {
                            ret.items.Add(result11);
                        }
                        break;
                    // A word condition adds the word-device text and a trailing " - ". It then
                    // branches on how the word value is addressed.
                    case LibrarySolution.AnimationConditionAddressType.WordDevice:
                        StrBuilder = new System.Text.StringBuilder();
                        StrBuilder.Append(sydetro.iasm.Module.GetAppResource("__SYS_0686", "애니메이션", "", "", "") + " - " + sydetro.iasm.Module.GetAppResource("__SYS_0101", "이동", "", "", ""));
                        StrBuilder.Append(" - ");
                        StrBuilder.Append(sydetro.iasm.Module.GetAppResource("__SYS_0217", "워드디바이스", "", "", ""));
                        StrBuilder.Append(" - ");
                        // A Word_Condition other than Direct or InDirect builds a label but checks
                        // no address.
                        switch (Checkitem.MoveAni.ConditionInfo.Word_Condition) {
                            case LibrarySolution.AnimationConditionWordType.Direct:
                                StrBuilder.Append(sydetro.iasm.Module.GetAppResource("__SYS_0131", "직접", "", "", ""));
                                // In direct mode only Word_DirectAddress is checked, labelled with
                                // the direct text.
                                MainWindow.ObjectCheckClassinfo result22 = this.CoreAddressCheck(Pdata, Checkitem.MoveAni.ConditionInfo.Word_DirectAddress, AddrData, WorkType, StrBuilder.ToString(), isTotalCompare);
                                if (result22 != null) {
                                    ret.items.Add(result22);
                                }
                                break;
                            // In indirect mode the NumberTranser can contribute up to four
                            // addresses: the base device (AddressInfo.Address), operand B
                            // (MiddleValue), operand A (NumberArea.StartValue) and operand C
                            // (NumberArea.EndValue). Each part is checked on its own, so one
                            // missing part does not stop the others.
                            case LibrarySolution.AnimationConditionWordType.InDirect:
                                StrBuilder.Append(sydetro.iasm.Module.GetAppResource("__SYS_0285", "간접", "", "", ""));
                                StrBuilder.Append(" - ");
                                LibrarySolution.NumberTranser chk1 = Checkitem.MoveAni.ConditionInfo.Word_InDirectAddress;
                                if (null != chk1.AddressInfo) {
                                    if (null != chk1.AddressInfo.Address) {
                                        // The shared prefix, ending in " - ", is copied into a
                                        // separate builder. Appending the base-device text
                                        // directly to StrBuilder would leave that text at the
                                        // front of every later operand label.
                                        System.Text.StringBuilder sb2 = new System.Text.StringBuilder();
                                        sb2.Append(StrBuilder.ToString());
                                        sb2.Append(sydetro.iasm.Module.GetAppResource("__SYS_0521", "기준디바이스", "", "", ""));
                                        MainWindow.ObjectCheckClassinfo result33 = this.CoreAddressCheck(Pdata, chk1.AddressInfo.Address, AddrData, WorkType, sb2.ToString(), isTotalCompare);
                                        if (result33 != null) {
                                            ret.items.Add(result33);
                                        }
                                    }
                                }
                                // MiddleValue is skipped when null. When it is present, it is
                                // checked only if it holds a device.
                                if (null != chk1.MiddleValue) {
                                    LibrarySolution.NumberData number1 = chk1.MiddleValue;
                                    // Only values whose ValueType is Device carry a ValueAddress
                                    // worth checking. Constant values add no result.
                                    if (number1.ValueType == LibrarySolution.NumberValueType.Device) {
                                        System.Text.StringBuilder sb3 = new System.Text.StringBuilder();
                                        sb3.Append(StrBuilder.ToString());
                                        sb3.Append(sydetro.iasm.Module.GetAppResource("__SYS_0683", "피연산자B", "", "", ""));
                                        MainWindow.ObjectCheckClassinfo result44 = this.CoreAddressCheck(Pdata, number1.ValueAddress, AddrData, WorkType, sb3.ToString(), isTotalCompare);
                                        if (result44 != null) {
                                            ret.items.Add(result44);
                                        }
                                    }
                                }
                                // NumberArea gives a start/end pair. StartValue and EndValue are
                                // null-checked and type-checked separately, so a range with only
                                // one device end still reports that end.
                                if (null != chk1.NumberArea) {
                                    if (null != chk1.NumberArea.StartValue) {
                                        LibrarySolution.NumberData number2 = chk1.NumberArea.StartValue;
                                        if (number2.ValueType == LibrarySolution.NumberValueType.Device) {
                                            System.Text.StringBuilder sb4 = new System.Text.StringBuilder();
                                            sb4.Append(StrBuilder.ToString());
                                            // StartValue is reported as operand A, even though
                                            // MiddleValue above is reported as operand B, so label
                                            // order differs from check order.
                                            sb4.Append(sydetro.iasm.Module.GetAppResource("__SYS_0684", "피연산자A", "", "", ""));
                                            MainWindow.ObjectCheckClassinfo result55 = this.CoreAddressCheck(Pdata, number2.ValueAddress, AddrData, WorkType, sb4.ToString(), isTotalCompare);
                                            if (result55 != null) {
                                                ret.items.Add(result55);
                                            }
                                        }
                                    }
                                    if (null != chk1.NumberArea.EndValue) {
                                        LibrarySolution.NumberData number3 = chk1.NumberArea.EndValue;
                                        if (number3.ValueType == LibrarySolution.NumberValueType.Device) {
                                            System.Text.StringBuilder sb5 = new System.Text.StringBuilder();
                                            sb5.Append(StrBuilder.ToString());
                                            // EndValue is labelled as operand C and completes the
                                            // set of up to four indirect results for this
                                            // condition.
                                            sb5.Append(sydetro.iasm.Module.GetAppResource("__SYS_0685", "피연산자C", "", "", ""));
                                            MainWindow.ObjectCheckClassinfo result66 = this.CoreAddressCheck(Pdata, number3.ValueAddress, AddrData, WorkType, sb5.ToString(), isTotalCompare);
                                            if (result66 != null) {
                                                ret.items.Add(result66);
                                            }
                                        }
                                    }
                                }
                                break;
                        }
                        break;
                }
            }
            // The rotate block mirrors the move block step for step. The only difference is the
            // second label segment, which uses the rotate resource key instead of the move one. It
            // runs whether or not the move block added anything.
            if (Checkitem.UseRotateAni) {
                switch (Checkitem.RotateAni.ConditionInfo.DeviceType) {
                    case LibrarySolution.AnimationConditionAddressType.BitDevice:
                        // Again a fresh builder, so the rotate labels do not include any move text
                        // built above.
                        StrBuilder = new System.Text.StringBuilder();
                        StrBuilder.Append(sydetro.iasm.Module.GetAppResource("__SYS_0686", "애니메이션", "", "", "") + " - " + sydetro.iasm.Module.GetAppResource("__SYS_0687", "회전", "", "", ""));
                        StrBuilder.Append(" - ");
                        StrBuilder.Append(sydetro.iasm.Module.GetAppResource("__SYS_0216", "비트디바이스", "", "", ""));
                        // Bit condition for rotation: one address, recorded only when
                        // CoreAddressCheck returns a non-null result.
                        MainWindow.ObjectCheckClassinfo result77 = this.CoreAddressCheck(Pdata, Checkitem.RotateAni.ConditionInfo.Bit_Address, AddrData, WorkType, StrBuilder.ToString(), isTotalCompare);
                        if (result77 != null) {
                            ret.items.Add(result77);
                        }
                        break;
                    case LibrarySolution.AnimationConditionAddressType.WordDevice:
                        StrBuilder = new System.Text.StringBuilder();
                        StrBuilder.Append(sydetro.iasm.Module.GetAppResource("__SYS_0686", "애니메이션", "", "", "") + " - " + sydetro.iasm.Module.GetAppResource("__SYS_0687", "회전", "", "", ""));
                        StrBuilder.Append(" - ");
                        StrBuilder.Append(sydetro.iasm.Module.GetAppResource("__SYS_0217", "워드디바이스", "", "", ""));
                        StrBuilder.Append(" - ");
                        // Same word-condition split as for movement. Unknown Word_Condition values
                        // add nothing.
                        switch (Checkitem.RotateAni.ConditionInfo.Word_Condition) {
                            case LibrarySolution.AnimationConditionWordType.Direct:
                                StrBuilder.Append(sydetro.iasm.Module.GetAppResource("__SYS_0131", "직접", "", "", ""));
                                MainWindow.ObjectCheckClassinfo result88 = this.CoreAddressCheck(Pdata, Checkitem.RotateAni.ConditionInfo.Word_DirectAddress, AddrData, WorkType, StrBuilder.ToString(), isTotalCompare);
                                if (result88 != null) {
                                    ret.items.Add(result88);
                                }
                                break;
                            case LibrarySolution.AnimationConditionWordType.InDirect:
                                StrBuilder.Append(sydetro.iasm.Module.GetAppResource("__SYS_0285", "간접", "", "", ""));
                                StrBuilder.Append(" - ");
                                // Indirect rotation checks the same four optional parts as
                                // indirect movement. Each is labelled from a copy of the shared
                                // prefix so the suffixes never pile up.
                                LibrarySolution.NumberTranser chk2 = Checkitem.RotateAni.ConditionInfo.Word_InDirectAddress;
                                if (null != chk2.AddressInfo) {
                                    if (null != chk2.AddressInfo.Address) {
                                        System.Text.StringBuilder sb6 = new System.Text.StringBuilder();
                                        sb6.Append(StrBuilder.ToString());
                                        sb6.Append(sydetro.iasm.Module.GetAppResource("__SYS_0521", "기준디바이스", "", "", ""));
                                        // Base device of the indirect rotation address, checked
                                        // only when both AddressInfo and its Address are non-null.
                                        MainWindow.ObjectCheckClassinfo result99 = this.CoreAddressCheck(Pdata, chk2.AddressInfo.Address, AddrData, WorkType, sb6.ToString(), isTotalCompare);
                                        if (result99 != null) {
                                            ret.items.Add(result99);
                                        }
                                    }
                                }
                                if (null != chk2.MiddleValue) {
                                    LibrarySolution.NumberData number4 = chk2.MiddleValue;
                                    // As with movement, only a device-typed middle value is
                                    // checked.
                                    if (number4.ValueType == LibrarySolution.NumberValueType.Device) {
                                        System.Text.StringBuilder sb7 = new System.Text.StringBuilder();
                                        sb7.Append(StrBuilder.ToString());
                                        sb7.Append(sydetro.iasm.Module.GetAppResource("__SYS_0683", "피연산자B", "", "", ""));
                                        MainWindow.ObjectCheckClassinfo result110 = this.CoreAddressCheck(Pdata, number4.ValueAddress, AddrData, WorkType, sb7.ToString(), isTotalCompare);
                                        if (result110 != null) {
                                            ret.items.Add(result110);
                                        }
                                    }
                                }
                                // Start and end of the rotation range are checked independently,
                                // each only when non-null and device-typed.
                                if (null != chk2.NumberArea) {
                                    if (null != chk2.NumberArea.StartValue) {
                                        LibrarySolution.NumberData number5 = chk2.NumberArea.StartValue;
                                        if (number5.ValueType == LibrarySolution.NumberValueType.Device) {
                                            System.Text.StringBuilder sb8 = new System.Text.StringBuilder();
                                            sb8.Append(StrBuilder.ToString());
                                            sb8.Append(sydetro.iasm.Module.GetAppResource("__SYS_0684", "피연산자A", "", "", ""));
                                            MainWindow.ObjectCheckClassinfo result111 = this.CoreAddressCheck(Pdata, number5.ValueAddress, AddrData, WorkType, sb8.ToString(), isTotalCompare);
                                            if (result111 != null) {
                                                ret.items.Add(result111);
                                            }
                                        }
                                    }
                                    if (null != chk2.NumberArea.EndValue) {
                                        LibrarySolution.NumberData number6 = chk2.NumberArea.EndValue;
                                        if (number6.ValueType == LibrarySolution.NumberValueType.Device) {
                                            System.Text.StringBuilder sb9 = new System.Text.StringBuilder();
                                            sb9.Append(StrBuilder.ToString());
                                            sb9.Append(sydetro.iasm.Module.GetAppResource("__SYS_0685", "피연산자C", "", "", ""));
                                            MainWindow.ObjectCheckClassinfo result112 = this.CoreAddressCheck(Pdata, number6.ValueAddress, AddrData, WorkType, sb9.ToString(), isTotalCompare);
                                            if (result112 != null) {
                                                ret.items.Add(result112);
                                            }
                                        }
                                    }
                                }
                                break;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// TargetNo 0 clears both lists, 1 clears only SearchList1 and 2 clears only SearchList2.
        /// Any other value clears nothing. The two checks are separate ifs rather than else-if so
        /// that 0 can match both.
        /// </summary>
        public void ClearSearchResult(int TargetNo) {
            if ((TargetNo == 0) 
                        || (TargetNo == 1)) {
                this.SearchList1.Items.Clear();
            }
            if ((TargetNo == 0) 
                        || (TargetNo == 2)) {
                this.SearchList2.Items.Clear();
            }
        }
        
        /// <summary>
        /// Builds a FindReplaceItem from the five strings and adds it through the item overload
        /// below, using the same TargetNo rule. FindReplaceItem is a reference type, because the
        /// handler below casts to it with as. The returned object is therefore the same instance
        /// held by the list or lists, so tags set on it afterwards are what the double-click
        /// handler later reads.
        /// </summary>
        public LibrarySolution.FindReplaceItem AddSearchResult(int TargetNo, string DeviceAddr, string TagName, string Location, string ObjectName, string Description) {
            LibrarySolution.FindReplaceItem ret = new LibrarySolution.FindReplaceItem();
            ret.DeviceAddr = DeviceAddr;
            ret.TagName = TagName;
            ret.Location = Location;
            ret.ObjectName = ObjectName;
            ret.Description = Description;
            this.AddSearchResult(TargetNo, ret);
            return ret;
        }
        
        /// <summary>
        /// With TargetNo 0 the same instance goes into both lists, so a change to it shows in both.
        /// For a TargetNo other than 0, 1 or 2 nothing is added, but the item is still returned.
        /// </summary>
        public LibrarySolution.FindReplaceItem AddSearchResult(int TargetNo, LibrarySolution.FindReplaceItem item) {
            if ((TargetNo == 0) 
                        || (TargetNo == 1)) {
                this.SearchList1.Items.Add(item);
            }
            if ((TargetNo == 0) 
                        || (TargetNo == 2)) {
                this.SearchList2.Items.Add(item);
            }
            return item;
        }

        /// <summary>
        /// Double-click handler for the search lists. It only acts when the event source is a
        /// ListViewItem whose Content is a FindReplaceItem. Clicks elsewhere, such as on a header
        /// or empty space, return without doing anything.
        /// </summary>
        private void SearchGrid_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            ListViewItem item = e.Source as ListViewItem;
            if (null == item)
                return;
            LibrarySolution.FindReplaceItem rowitem = item.Content as LibrarySolution.FindReplaceItem;
            if (null != rowitem) {
                // The "type" tag selects the destination. "screenfind" is compared with a literal,
                // and every other kind is compared with a MouseDoubleClick_ member string. A type
                // matching none of them does nothing.
                string type = rowitem.GetTagString("type");
                if (type == "screenfind") {
                    // Screen results carry the project, the screen and an object key. All three
                    // are passed on so the matching object on that screen can be selected. The as
                    // casts yield null if a tag holds a different type.
                    LibrarySolution.ProjectData pd = rowitem.GetTag("projectdata") as LibrarySolution.ProjectData;
                    LibrarySolution.ScreenData scd = rowitem.GetTag("screen") as LibrarySolution.ScreenData;
                    int objectkey = sydetro.ExtensionObject.ToInteger(rowitem.GetTag("objectkey"));
                    this.Move_ScreenObjectSelected(pd, scd, objectkey);
                }
                else if (type == this.MouseDoubleClick_Link) {
                    // Link results need only the project and the index of the link device entry.
                    LibrarySolution.ProjectData pd = rowitem.GetTag("projectdata") as LibrarySolution.ProjectData;
                    int index = sydetro.ExtensionObject.ToInteger(rowitem.GetTag("index"));
                    this.Move_LinkDevice(pd, index);
                }
                else if (type == this.MouseDoubleClick_FlowAlarm) {
                    // Flow-alarm results use the same project-plus-index pair as link results.
                    LibrarySolution.ProjectData pd = rowitem.GetTag("projectdata") as LibrarySolution.ProjectData;
                    int index = sydetro.ExtensionObject.ToInteger(rowitem.GetTag("index"));
                    this.Move_FlowAlarm(pd, index);
                }
                else if (type == this.MouseDoubleClick_Histroy) {
                    LibrarySolution.ProjectData pd = rowitem.GetTag("projectdata") as LibrarySolution.ProjectData;
                    int index = sydetro.ExtensionObject.ToInteger(rowitem.GetTag("index"));

                    // History results have three cases. "setting" opens the common history-alarm
                    // settings with only the project. "group" opens the stored HistoryAlarmList
                    // with -1 in place of an item index. Any other movetype opens that list at the
                    // stored index.
                    string movetype = rowitem.GetTagString("movetype");
                    if (movetype == "setting") {
                        this.Move_HistoryAlarmCommon(pd);
                        
                    }
                    else if (movetype == "group") {
                        LibrarySolution.HistoryAlarmList HistoryAlarmList = rowitem.GetTag("HistoryAlarmList") as LibrarySolution.HistoryAlarmList;
                        this.Move_HistoryAlarmList(pd, HistoryAlarmList, -1);
                    } else {
                        LibrarySolution.HistoryAlarmList HistoryAlarmList = rowitem.GetTag("HistoryAlarmList") as LibrarySolution.HistoryAlarmList;
                        this.Move_HistoryAlarmList(pd, HistoryAlarmList, index);
                    }
                }
                else if (type == this.MouseDoubleClick_Scheduler) {
                    // Scheduler results use the project and index.
                    LibrarySolution.ProjectData pd = rowitem.GetTag("projectdata") as LibrarySolution.ProjectData;
                    int index = sydetro.ExtensionObject.ToInteger(rowitem.GetTag("index"));
                    this.Move_Scheduler(pd, index);
                }
                else if (type == this.MouseDoubleClick_Logging) {
                    LibrarySolution.ProjectData pd = rowitem.GetTag("projectdata") as LibrarySolution.ProjectData;
                    int index = sydetro.ExtensionObject.ToInteger(rowitem.GetTag("index"));
                    // Logging results use "setting" for the common logging page. Otherwise the
                    // stored index selects the logging entry.
                    string movetype = rowitem.GetTagString("movetype");
                    if (movetype == "setting") {
                        this.Move_LoggingCommom(pd);
                    }
                    else {
                        this.Move_Logging(pd, index);
                    }
                }
                else if (type == this.MouseDoubleClick_Recipe) {
                    LibrarySolution.ProjectData pd = rowitem.GetTag("projectdata") as LibrarySolution.ProjectData;
                    int index = sydetro.ExtensionObject.ToInteger(rowitem.GetTag("index"));
                    // For recipes, "setting" opens the common recipe page. Otherwise the
                    // RecipeItem stored under the "recipe" tag is passed with -1, so the entry is
                    // identified by the object rather than by the index tag.
                    string movetype = rowitem.GetTagString("movetype");
                    if (movetype == "setting")
                    {
                        this.Move_RecipeCommon(pd);
                    }
                    else
                    {
                        LibrarySolution.RecipeItem recipe = rowitem.GetTag("recipe") as LibrarySolution.RecipeItem;
                        this.Move_RecipeMove(pd, recipe, -1);
                    }
                }
                else if (type == this.MouseDoubleClick_Tag) {
                    // Tag results need both a group number and an index within that group. Both
                    // are converted from their stored tags with ToInteger.
                    LibrarySolution.ProjectData pd = rowitem.GetTag("projectdata") as LibrarySolution.ProjectData;
                    int index = sydetro.ExtensionObject.ToInteger(rowitem.GetTag("index"));
                    int group = sydetro.ExtensionObject.ToInteger(rowitem.GetTag("group"));
                    this.Move_Tag(pd, group, index);
                }
                else if (type == this.MouseDoubleClick_SystemLogging) {
                    // System logging navigation takes only the project.
                    LibrarySolution.ProjectData pd = rowitem.GetTag("projectdata") as LibrarySolution.ProjectData;
                    int index = sydetro.ExtensionObject.ToInteger(rowitem.GetTag("index"));
                    this.Move_SystemLogging(pd);
                }
                else if (type == this.MouseDoubleClick_ProjectSetting) {
                    // Project-setting results pass the project and the stored index.
                    LibrarySolution.ProjectData pd = rowitem.GetTag("projectdata") as LibrarySolution.ProjectData;
                    int index = sydetro.ExtensionObject.ToInteger(rowitem.GetTag("index"));
                    this.Move_ProjectSetting(pd, index);
                }
                else if (type == this.MouseDoubleClick_Scirpt) {
                    // Script results are routed by the ScriptData stored under "scriptdata"
                    // together with the index. The project is not passed to the move call.
                    LibrarySolution.ProjectData pd = rowitem.GetTag("projectdata") as LibrarySolution.ProjectData;
                    int index = sydetro.ExtensionObject.ToInteger(rowitem.GetTag("index"));
                    LibrarySolution.ScriptData sp = rowitem.GetTag("scriptdata") as LibrarySolution.ScriptData;
                    this.Move_Scirpt(sp, index);
                }
            }
        }
    }
}
