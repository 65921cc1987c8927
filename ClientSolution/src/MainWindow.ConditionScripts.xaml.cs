/*
 * Turns the conditions found in a project into a numbered list of UserConditionScript entries and
 * writes each entry's number back onto the object that uses it. The sources are walked in a fixed
 * order: Schedule screens, every screen's graphic objects, flow alarms, history alarms, scheduler
 * settings and logging items. A single counter hands out new IDs from 1 upward. Helper methods
 * build each script and report through isExists when an ID already in the list should be reused.
 * The keys stored on objects only make sense together with the returned list, and changing the
 * traversal order renumbers everything.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;

using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.NavBar;

using ICSharpCode.AvalonEdit.Document;
using Microsoft.Win32;
using System.Collections.Concurrent;
using System.Windows.Threading;
using DevExpress.Xpf.Ribbon;
using System.ComponentModel;
using System.Windows.Markup;
using LibrarySolution;
using Serilog;


namespace ClientSolution
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : DXRibbonWindow, INotifyPropertyChanged, IComponentConnector, IStyleConnector
    {
        /// <summary>
        /// Builds the script list for PData and, as a side effect, overwrites the
        /// UserConditionScriptKey fields of the scheduler, animation, graphic, alarm and logging
        /// objects it visits. Every new script is numbered just before it is appended, so the IDs
        /// written onto objects match the ScriptID of an entry in the result. When isShow is true,
        /// a modal window listing every script is shown, and the method returns only after that
        /// window is closed.
        /// </summary>
        public List<UserConditionScript> UserConditionScriptCreate(ProjectData PData, bool isShow = false)
        {
            // Serves as both the result and the lookup handed to every helper call. Entries are
            // appended in traversal order and never removed, so earlier sources keep lower
            // positions.
            List<UserConditionScript> list1 = new List<UserConditionScript>();
            List<ScreenData> allScreens = PData.AllScreens;
            // Holds the last ID handed out. Because it starts at 0 and is incremented before use,
            // the first new script gets 1. It is also passed by ref to the BoolCondition helpers,
            // so IDs they take continue this same sequence. With exactly two new scripts and no
            // reuse, num1 ends at 2, and the two scripts carry IDs 1 and 2.
            int num1 = 0;
            // Screens are visited in AllScreens order, and that order fixes which IDs their
            // conditions receive. A Schedule screen is handled by the scheduler block first, then
            // falls through to the object scan like every other screen.
            foreach (ScreenData data in allScreens)
            {
                // Only Schedule screens with a SchedulerItem contribute scheduler conditions.
                // Other screen types go straight to the graphic-object scan below.
                if (data.Type == ScreenType.Schedule)
                {
                    if (data.SchedulerItem != null)
                    {
                        // A script is made only for Word logging whose condition type is Device.
                        // For any other combination the condition's UserConditionScriptKey is not
                        // written and keeps whatever value it already had.
                        if (data.SchedulerItem.Conditions.LoggingType == LoggingConditionType.Word)
                        {
                            if (data.SchedulerItem.Conditions.Condition.ConditionType == LoggingDeviceType.Device)
                            {
                                // Passes an empty prefix string, unlike the graphic objects below,
                                // which first build a prefix with WordAddressType.
                                UserConditionScript wordscriptItem = NumberTranserData(PData, list1, "", data.SchedulerItem.Conditions.Condition.WordDevice);
                                // This reuse-or-number pattern repeats throughout. If isExists is
                                // set, the returned ScriptID is copied onto the source object and
                                // nothing is appended. Otherwise a fresh ID is taken and the
                                // script is added. Example: if two sources yield isExists false
                                // and then true, both end up holding the same ID and num1 advances
                                // only once.
                                if (wordscriptItem.isExists)
                                {
                                    data.SchedulerItem.Conditions.Condition.UserConditionScriptKey = wordscriptItem.ScriptID;
                                }
                                else
                                {
                                    // The counter must be advanced before it is assigned. Both the
                                    // script's ScriptID and the owner's key must get this same
                                    // value before the script is appended, or the key would point
                                    // at a different entry in list1.
                                    num1 = num1 + 1;
                                    wordscriptItem.ScriptID = num1;
                                    data.SchedulerItem.Conditions.Condition.UserConditionScriptKey = num1;
                                    list1.Add(wordscriptItem);
                                }
                            }

                        }
                        // Each run entry produces at most one script. Only the BitON and Bitoff
                        // run types are handled.
                        foreach (SchedulerRun info in data.SchedulerItem.Runinfos)
                        {
                            switch(info.RunType)
                            {
                                case SchedulerRunType.BitON:
                                    // Here the last argument is false, and no comparison text is
                                    // added afterwards. The graphic objects below pass true and
                                    // append " == 1 " or " == 0 " themselves.
                                    UserConditionScript scriptitemOn = this.BITONData(PData, info.BitAddress, list1, false);
                                    if (scriptitemOn.isExists)
                                    {
                                        info.UserConditionScriptKey = scriptitemOn.ScriptID;
                                    }
                                    else
                                    {
                                        num1 = num1 + 1;
                                        // The chained assignment stores num1 in the script's
                                        // ScriptID and the run's key in one statement, keeping the
                                        // two equal.
                                        info.UserConditionScriptKey = scriptitemOn.ScriptID = num1;
                                        list1.Add(scriptitemOn);
                                    }
                                    break;
                                case SchedulerRunType.Bitoff:
                                    // Off runs use BITOFFData but otherwise follow the same
                                    // reuse-or-number steps as the BitON case above.
                                    UserConditionScript scriptitemOff = this.BITOFFData(PData, info.BitAddress, list1, false);
                                    if (scriptitemOff.isExists)
                                    {
                                        info.UserConditionScriptKey = scriptitemOff.ScriptID;
                                    }
                                    else
                                    {
                                        num1 = num1 + 1;
                                        info.UserConditionScriptKey = scriptitemOff.ScriptID = num1;
                                        list1.Add(scriptitemOff);
                                    }
                                    break;
                                // The AndMask, OrMask and HexMask runs create no script, take no
                                // ID and leave the run's UserConditionScriptKey untouched.
                                case SchedulerRunType.AndMask:
                                    break;
                                case SchedulerRunType.OrMask:
                                    break;
                                case SchedulerRunType.HexMask:
                                    break;
                            }
                        }
                    }
                }
                // The empty branch means screens without objects contribute nothing further.
                // AllObjects is still scanned on every screen, Schedule screens included.
                if (data.AllObjects.Count == 0)
                {
                }
                else
                {
                    foreach (GraphicsCommStruct obj in data.AllObjects)
                    {
                        // Classifies the object, and the switch below dispatches on that result.
                        // Each case then casts obj to a concrete graphic type, so the
                        // classification must agree with the runtime type: an explicit cast that
                        // doesn't match throws InvalidCastException. Object kinds with no case
                        // here contribute nothing.
                        ObjectList objRemark = ObjectFunc.GetObjectObjectList(obj);
                        switch (objRemark)
                        {
                            // These plain shapes only carry animation conditions; they have no
                            // visibility or enable handling in this method.
                            case ObjectList.Ellipse:
                            case ObjectList.Rect:
                            case ObjectList.RoundRect:
                            case ObjectList.Line:
                            case ObjectList.Arrow:
                            case ObjectList.Text:
                            case ObjectList.Image:
                            case ObjectList.Gif:
                            case ObjectList.ImageList:
                            case ObjectList.GraphicsList:
                            case ObjectList.Triangle:
                            case ObjectList.Spline:
                            case ObjectList.Polygon:
                            case ObjectList.Pipe:
                                // A null layer means the object has no animation settings, and the
                                // case ends with nothing added.
                                AnimaionLayer layer = ObjectFunc.GetAnimaionLayerItem(obj);
                                if (layer != null)
                                {
                                    if (layer.UseMoveAni)
                                    {
                                        // This break leaves the whole switch case, not only the
                                        // move check. So an object with UseMoveAni set but no
                                        // MoveAni also skips the rotate-animation check below.
                                        if (layer.MoveAni == null) break;
                                        // Only conditions that use a user address with an indirect
                                        // word produce a script. Any other device type or word
                                        // condition leaves ConditionInfo.UserConditionScriptKey as
                                        // it was.
                                        if (layer.MoveAni.ConditionInfo.DeviceType == AnimationConditionAddressType.Use_User)
                                        {
                                            if (layer.MoveAni.ConditionInfo.Word_Condition == AnimationConditionWordType.Word_InDirect)
                                            {
                                                // The indirect address is a NumberTranser handed
                                                // over with an empty prefix, the same way as the
                                                // scheduler word device.
                                                UserConditionScript scriptData = NumberTranserData(PData, list1, "", layer.MoveAni.ConditionInfo.Word_InDirectAddress);
                                                if (scriptData.isExists)
                                                {
                                                    layer.MoveAni.ConditionInfo.UserConditionScriptKey = scriptData.ScriptID;
                                                }
                                                else
                                                {
                                                    num1 = num1 + 1;
                                                    scriptData.ScriptID = num1;
                                                    layer.MoveAni.ConditionInfo.UserConditionScriptKey = num1;
                                                    list1.Add(scriptData);
                                                }
                                            }
                                        }
                                    }
                                    if (layer.UseRotateAni)
                                    {
                                        // As with the move animation, a null RotateAni ends the
                                        // case. The move script above, if any, has already been
                                        // numbered by then.
                                        if (layer.RotateAni == null) break;
                                        if (layer.RotateAni.ConditionInfo.DeviceType == AnimationConditionAddressType.Use_User)
                                        {
                                            if (layer.RotateAni.ConditionInfo.Word_Condition == AnimationConditionWordType.Word_InDirect)
                                            {
                                                UserConditionScript scriptData = NumberTranserData(PData, list1, "", layer.RotateAni.ConditionInfo.Word_InDirectAddress);
                                                if (scriptData.isExists)
                                                {
                                                    layer.RotateAni.ConditionInfo.UserConditionScriptKey = scriptData.ScriptID;
                                                }
                                                else
                                                {
                                                    num1 = num1 + 1;
                                                    scriptData.ScriptID = num1;
                                                    layer.RotateAni.ConditionInfo.UserConditionScriptKey = num1;
                                                    list1.Add(scriptData);
                                                }
                                            }
                                        }
                                    }
                                }
                                break;
                            case ObjectList.GraphicBitLamp:
                                GraphicBitLamp bitlamp = (GraphicBitLamp)obj;
                                // Holds the bare bit expression, captured before the comparison
                                // suffix is added. The visibility conditions then build on the bit
                                // itself rather than on the lamp's own test.
                                string str1 = "";
                                UserConditionScript scriptData2 = BITONData(PData, bitlamp.Address, list1, true);
                                str1 = scriptData2.ScriptFormat;
                                // The suffix is appended before isExists is checked, so it is
                                // added in both branches. If the helper returned ScriptFormat X,
                                // the lamp's script reads "X == 1 " while str1 stays "X".
                                scriptData2.ScriptFormat = scriptData2.ScriptFormat + " == 1 ";
                                if (scriptData2.isExists)
                                {
                                    bitlamp.UserConditionScriptKey = scriptData2.ScriptID;
                                }
                                else
                                {
                                    num1 = num1 + 1;
                                    bitlamp.UserConditionScriptKey = scriptData2.ScriptID = num1;
                                    list1.Add(scriptData2);
                                }
                                // Visibility handling runs only when the lamp has a CMVisible
                                // block and that block's UseCondition is set. A null block or a
                                // false flag means no visibility scripts.
                                if (bitlamp.Common.CMVisible != null)
                                {
                                    // Nothing is read back from this call. The helper gets list1,
                                    // so it can add scripts, and gets num1 by ref, so any IDs it
                                    // takes advance the shared counter and later objects continue
                                    // from there.
                                    if (bitlamp.Common.CMVisible.UseCondition) BoolConditionListData(PData, str1, bitlamp.Common.CMVisible.Condition, list1, ref num1);
                                }
                                break;
                            case ObjectList.WordLamp:
                                GraphicWordLamp wordlamp = (GraphicWordLamp)obj;
                                // Clearing before refilling keeps repeated runs from piling up old
                                // IDs. After the loop, UserConditionScriptKey[i] is the script for
                                // Conditions[i].
                                if (wordlamp.UserConditionScriptKey.Count != 0) wordlamp.UserConditionScriptKey.Clear();
                                // The prefix built from AddressTrans is shared by the
                                // per-condition scripts and the visibility conditions of this
                                // lamp.
                                string str2 = WordAddressType(PData, wordlamp.AddressTrans);
                                // Each condition adds exactly one key, whether reused or new, so
                                // the key count always equals the Conditions count. With three
                                // conditions and no reuse, starting from num1 = 4, the keys are 5,
                                // 6 and 7.
                                foreach (NumberTranser con in wordlamp.Conditions)
                                {
                                    UserConditionScript scriptData = NumberTranserData(PData, list1, str2, con);
                                    if (scriptData.isExists)
                                    {
                                        wordlamp.UserConditionScriptKey.Add(scriptData.ScriptID);
                                    }
                                    else
                                    {
                                        num1 = num1 + 1;
                                        scriptData.ScriptID = num1;
                                        wordlamp.UserConditionScriptKey.Add(num1);
                                        list1.Add(scriptData);
                                    }
                                }
                                if (wordlamp.Common.CMVisible != null)
                                {
                                    if (wordlamp.Common.CMVisible.UseCondition) BoolConditionListData(PData, str2, wordlamp.Common.CMVisible.Condition, list1, ref num1);
                                }
                                break;
                            case ObjectList.NLamp:
                                GraphicNLamp nLamp = (GraphicNLamp)obj;
                                // NLamp has no address prefix, so its visibility conditions get an
                                // empty string.
                                string sNLamp = "";
                                if (nLamp.Common.CMVisible != null)
                                {
                                    if (nLamp.Common.CMVisible.UseCondition) BoolConditionListData(PData, sNLamp, nLamp.Common.CMVisible.Condition, list1, ref num1);
                                }
                                break;
                            case ObjectList.BITSWITCH:
                                GraphicBitSwitch bitSwitch = (GraphicBitSwitch)obj;
                                string str4 = "";
                                // Unlike the bit lamp, this script is used only for its
                                // ScriptFormat. It is never numbered or appended, isExists is
                                // ignored, and the switch itself receives no key.
                                UserConditionScript scriptonData = BITONData(PData, bitSwitch.FunctionSetting.Bit.Address, list1, true);
                                str4 = scriptonData.ScriptFormat;
                                // The lamp condition goes through BoolConditionData, the
                                // single-condition form, while the visibility and enable blocks
                                // use the list form. All of them share the bare bit expression as
                                // prefix and the same counter.
                                if(bitSwitch.FunctionSetting.Bit.UseLamp)BoolConditionData(PData, str4, bitSwitch.FunctionSetting.Bit.LampCondition, list1, ref num1);
                                // Visibility is processed before enable. Swapping these blocks
                                // would swap the IDs the two condition sets receive.
                                if (bitSwitch.Common.CMVisible != null)
                                {
                                    if (bitSwitch.Common.CMVisible.UseCondition) BoolConditionListData(PData, str4, bitSwitch.Common.CMVisible.Condition, list1, ref num1);
                                }
                                if (bitSwitch.Common.CMEnable != null)
                                {
                                    if (bitSwitch.Common.CMEnable.UseCondition) BoolConditionListData(PData, str4, bitSwitch.Common.CMEnable.Condition, list1, ref num1);
                                }

                                break;
                            case ObjectList.WORDSWITCH:
                                GraphicWordSwitch word = obj as GraphicWordSwitch;
                                // The prefix comes from the numeric address of the switch's word
                                // setting. The word switch gets no script of its own, only
                                // visibility and enable conditions.
                                string sWordSwitch = WordAddressType(PData, word.FunctionSetting.Word.NumberAddress);
                                if (word.Common.CMVisible != null)
                                {
                                    if (word.Common.CMVisible.UseCondition) BoolConditionListData(PData, sWordSwitch, word.Common.CMVisible.Condition, list1, ref num1);
                                }
                                if (word.Common.CMEnable != null)
                                {
                                    if (word.Common.CMEnable.UseCondition) BoolConditionListData(PData, sWordSwitch, word.Common.CMEnable.Condition, list1, ref num1);
                                }
                                break;
                            case ObjectList.ScreenChangeSwitch:
                                GraphicScreenChangeSw screenChangeSw = (GraphicScreenChangeSw)obj;
                                // The screen-change switch has no address, so both its visibility
                                // and enable conditions get an empty prefix.
                                string sScreenSw = "";
                                if (screenChangeSw.Common.CMVisible != null)
                                {
                                    if (screenChangeSw.Common.CMVisible.UseCondition) BoolConditionListData(PData, sScreenSw, screenChangeSw.Common.CMVisible.Condition, list1, ref num1);
                                }
                                if (screenChangeSw.Common.CMEnable != null)
                                {
                                    if (screenChangeSw.Common.CMEnable.UseCondition) BoolConditionListData(PData, sScreenSw, screenChangeSw.Common.CMEnable.Condition, list1, ref num1);
                                }
                                break;
                            case ObjectList.ScriptSwitch:
                                GraphicSpecial special = (GraphicSpecial)obj;
                                string sScriptSw = "";
                                if (special.Common.CMVisible != null)
                                {
                                    if (special.Common.CMVisible.UseCondition) BoolConditionListData(PData, sScriptSw, special.Common.CMVisible.Condition, list1, ref num1);
                                }
                                if (special.Common.CMEnable != null)
                                {
                                    if (special.Common.CMEnable.UseCondition) BoolConditionListData(PData, sScriptSw, special.Common.CMEnable.Condition, list1, ref num1);
                                }
                                break;
                            case ObjectList.MultiInput:
                                GraphicMultiSwitch multi = (GraphicMultiSwitch)obj;
                                string sMultiSw = "";
                                if (multi.Common.CMVisible != null)
                                {
                                    if (multi.Common.CMVisible.UseCondition) BoolConditionListData(PData, sMultiSw, multi.Common.CMVisible.Condition, list1, ref num1);
                                }
                                if (multi.Common.CMEnable != null)
                                {
                                    if (multi.Common.CMEnable.UseCondition) BoolConditionListData(PData, sMultiSw, multi.Common.CMEnable.Condition, list1, ref num1);
                                }
                                break;
                            case ObjectList.NumberInput:
                                GraphicNumberInput numberInput = (GraphicNumberInput)obj;
                                // The address size goes into the prefix. Note that the conditions
                                // iterated below come from StateConditions, not Conditions, and
                                // the key list is cleared after the prefix is computed.
                                string sNbInput = WordAddressType(PData, numberInput.Address, numberInput.AddressSize);
                                if (numberInput.UserConditionScriptKey.Count != 0) numberInput.UserConditionScriptKey.Clear();
                                foreach (GraphicNumberDisplayConditions con in numberInput.StateConditions)
                                {
                                    // Each state condition yields one key in order, so
                                    // UserConditionScriptKey[i] matches StateConditions[i].
                                    UserConditionScript scriptData = NumberTranserData(PData, list1, sNbInput, con.Condition);
                                    if (scriptData.isExists)
                                    {
                                        numberInput.UserConditionScriptKey.Add(scriptData.ScriptID);
                                    }
                                    else
                                    {
                                        num1 = num1 + 1;
                                        scriptData.ScriptID = num1;
                                        numberInput.UserConditionScriptKey.Add(num1);
                                        list1.Add(scriptData);
                                    }
                                }
                                if (numberInput.Common.CMVisible != null)
                                {
                                    if (numberInput.Common.CMVisible.UseCondition) BoolConditionListData(PData, sNbInput, numberInput.Common.CMVisible.Condition, list1, ref num1);
                                }
                                if (numberInput.Common.CMEnable != null)
                                {
                                    if (numberInput.Common.CMEnable.UseCondition) BoolConditionListData(PData, sNbInput, numberInput.Common.CMEnable.Condition, list1, ref num1);
                                }
                                break;
                            case ObjectList.NumberDisplay:
                                GraphicNumberDisplay numberDispaly = (GraphicNumberDisplay)obj;
                                // Number displays follow the number-input steps but iterate
                                // Conditions, and they only process visibility; there is no enable
                                // block.
                                string sNbDisplay = WordAddressType(PData, numberDispaly.Address, numberDispaly.AddressSize);
                                if (numberDispaly.UserConditionScriptKey.Count != 0) numberDispaly.UserConditionScriptKey.Clear();
                                foreach (GraphicNumberDisplayConditions con in numberDispaly.Conditions)
                                {
                                    UserConditionScript scriptData = NumberTranserData(PData, list1, sNbDisplay, con.Condition);
                                    if (scriptData.isExists)
                                    {
                                        numberDispaly.UserConditionScriptKey.Add(scriptData.ScriptID);
                                    }
                                    else
                                    {
                                        num1 = num1 + 1;
                                        scriptData.ScriptID = num1;
                                        numberDispaly.UserConditionScriptKey.Add(num1);
                                        list1.Add(scriptData);
                                    }
                                }
                                if (numberDispaly.Common.CMVisible != null)
                                {
                                    if (numberDispaly.Common.CMVisible.UseCondition) BoolConditionListData(PData, sNbDisplay, numberDispaly.Common.CMVisible.Condition, list1, ref num1);
                                }
                                break;
                            case ObjectList.AsciiInput:
                                GraphicASCIIInput asciiInput = (GraphicASCIIInput)obj;
                                // ASCII objects pass a fixed size of 1 to WordAddressType rather
                                // than a stored address size.
                                string sAscIInput = WordAddressType(PData, asciiInput.Address, 1);
                                if (asciiInput.UserConditionScriptKey.Count != 0) asciiInput.UserConditionScriptKey.Clear();
                                foreach (GraphicNumberDisplayConditions con in asciiInput.Conditions)
                                {
                                    UserConditionScript scriptData = NumberTranserData(PData, list1, sAscIInput, con.Condition);
                                    if (scriptData.isExists)
                                    {
                                        asciiInput.UserConditionScriptKey.Add(scriptData.ScriptID);
                                    }
                                    else
                                    {
                                        num1 = num1 + 1;
                                        scriptData.ScriptID = num1;
                                        asciiInput.UserConditionScriptKey.Add(num1);
                                        list1.Add(scriptData);
                                    }
                                }
                                if (asciiInput.Common.CMVisible != null)
                                {
                                    if (asciiInput.Common.CMVisible.UseCondition) BoolConditionListData(PData, sAscIInput, asciiInput.Common.CMVisible.Condition, list1, ref num1);
                                }
                                if (asciiInput.Common.CMEnable != null)
                                {
                                    if (asciiInput.Common.CMEnable.UseCondition) BoolConditionListData(PData, sAscIInput, asciiInput.Common.CMEnable.Condition, list1, ref num1);
                                }
                                break;
                            case ObjectList.ASCIIDisplay:
                                GraphicASCIIDisplay asciiDisplay = (GraphicASCIIDisplay)obj;
                                // ASCII displays handle per-condition scripts and visibility only,
                                // with the same fixed size of 1 as ASCII input.
                                string sAscIDisPlay = WordAddressType(PData, asciiDisplay.Address, 1);
                                if (asciiDisplay.UserConditionScriptKey.Count != 0) asciiDisplay.UserConditionScriptKey.Clear();
                                foreach (GraphicNumberDisplayConditions con in asciiDisplay.Conditions)
                                {
                                    UserConditionScript scriptData = NumberTranserData(PData, list1, sAscIDisPlay, con.Condition);
                                    if (scriptData.isExists)
                                    {
                                        asciiDisplay.UserConditionScriptKey.Add(scriptData.ScriptID);
                                    }
                                    else
                                    {
                                        num1 = num1 + 1;
                                        scriptData.ScriptID = num1;
                                        asciiDisplay.UserConditionScriptKey.Add(num1);
                                        list1.Add(scriptData);
                                    }
                                }
                                if (asciiDisplay.Common.CMVisible != null)
                                {
                                    if (asciiDisplay.Common.CMVisible.UseCondition) BoolConditionListData(PData, sAscIDisPlay, asciiDisplay.Common.CMVisible.Condition, list1, ref num1);
                                }

                                break;
                            case ObjectList.BITWINDOW:
                                GraphicBitWindows bitWindows = (GraphicBitWindows)obj;
                                string sBitWindow = "";
                                // Any window type other than BitCondition.On takes the off branch,
                                // which uses BITOFFData and appends " == 0 ".
                                if (bitWindows.FunctionSetting.BitWindow.WindwosType == BitCondition.On)
                                {
                                    UserConditionScript scriptonData2 = BITONData(PData, bitWindows.FunctionSetting.BitWindow.Address, list1, true);
                                    // The bare expression is captured before the suffix is added,
                                    // and it later becomes the prefix for the enable conditions.
                                    sBitWindow = scriptonData2.ScriptFormat;
                                    scriptonData2.ScriptFormat = scriptonData2.ScriptFormat + " == 1 ";
                                    if (scriptonData2.isExists)
                                    {
                                        bitWindows.UserConditionScriptKey = scriptonData2.ScriptID;
                                    }
                                    else
                                    {
                                        num1 = num1 + 1;
                                        bitWindows.UserConditionScriptKey = scriptonData2.ScriptID = num1;
                                        list1.Add(scriptonData2);
                                    }
                                }
                                else
                                {
                                    UserConditionScript scriptoffData = BITOFFData(PData, bitWindows.FunctionSetting.BitWindow.Address, list1,true);
                                    sBitWindow = scriptoffData.ScriptFormat;
                                    // The off branch mirrors the on branch. The window's single
                                    // key points at a script that tests for 0 instead of 1.
                                    scriptoffData.ScriptFormat = scriptoffData.ScriptFormat + " == 0 ";
                                    if (scriptoffData.isExists)
                                    {
                                        bitWindows.UserConditionScriptKey = scriptoffData.ScriptID;
                                    }
                                    else
                                    {
                                        num1 = num1 + 1;
                                        bitWindows.UserConditionScriptKey = scriptoffData.ScriptID = num1;
                                        list1.Add(scriptoffData);
                                    }
                                }
                                // Bit windows process only the enable condition; no visibility
                                // block is checked for them.
                                if (bitWindows.Common.CMEnable != null)
                                {
                                    if (bitWindows.Common.CMEnable.UseCondition) BoolConditionListData(PData, sBitWindow, bitWindows.Common.CMEnable.Condition, list1, ref num1);
                                }
                                break;
                            case ObjectList.WORDWINDOW:
                                GraphicWordWindows wordWindows = (GraphicWordWindows)obj;
                                string sWordWindow = WordAddressType(PData, wordWindows.FunctionSetting.WordWindow.Address);
                                // The key list is cleared on every pass but refilled only in
                                // Script mode. Windows in any other mode end with an empty key
                                // list.
                                if (wordWindows.FunctionSetting.WordWindow.UserConditionScriptKey.Count != 0) wordWindows.FunctionSetting.WordWindow.UserConditionScriptKey.Clear();
                                if (wordWindows.FunctionSetting.WordWindow.WindowCondition == WordWindowCondition.Script)
                                {
                                    // One key per screen-ID condition, in list order, so keys[i]
                                    // belongs to ScreenIDConditions[i].
                                    foreach (WordWindowsConditionInfo con in wordWindows.FunctionSetting.WordWindow.ScreenIDConditions)
                                    {
                                        UserConditionScript scriptData = NumberTranserData(PData, list1, sWordWindow, con.Condition);
                                        if (scriptData.isExists)
                                        {
                                            wordWindows.FunctionSetting.WordWindow.UserConditionScriptKey.Add(scriptData.ScriptID);
                                        }
                                        else
                                        {
                                            num1 = num1 + 1;
                                            scriptData.ScriptID = num1;
                                            wordWindows.FunctionSetting.WordWindow.UserConditionScriptKey.Add(num1);
                                            list1.Add(scriptData);
                                        }
                                    }
                                }
                                if (wordWindows.Common.CMEnable != null)
                                {
                                    if (wordWindows.Common.CMEnable.UseCondition) BoolConditionListData(PData, sWordWindow, wordWindows.Common.CMEnable.Condition, list1, ref num1);
                                }
                                break;
                            case ObjectList.BitMessage:
                                GraphicBitMeg bitMeg = (GraphicBitMeg)obj;
                                string sBitMeg = "";
                                // Bit messages follow the bit-lamp steps. The message's key tests
                                // the bit for 1, and the visibility prefix is the bare expression.
                                UserConditionScript scriptBitData = BITONData(PData, bitMeg.Address, list1, true);
                                sBitMeg = scriptBitData.ScriptFormat;
                                scriptBitData.ScriptFormat = scriptBitData.ScriptFormat + " == 1 ";
                                if (scriptBitData.isExists)
                                {
                                    bitMeg.UserConditionScriptKey = scriptBitData.ScriptID;
                                }
                                else
                                {
                                    num1 = num1 + 1;
                                    bitMeg.UserConditionScriptKey = scriptBitData.ScriptID = num1;
                                    list1.Add(scriptBitData);
                                }
                                if (bitMeg.Common.CMVisible != null)
                                {
                                    if (bitMeg.Common.CMVisible.UseCondition) BoolConditionListData(PData, sBitMeg, bitMeg.Common.CMVisible.Condition, list1, ref num1);
                                }
                                break;
                            case ObjectList.WordMessage:
                                GraphicWordMeg wordMeg = (GraphicWordMeg)obj;
                                string sWordMeg = WordAddressType(PData, wordMeg.Address);
                                // The key list is always emptied, but it is refilled only when the
                                // message is word-selected. For other selections it stays empty.
                                if (wordMeg.UserConditionScriptKey.Count != 0) wordMeg.UserConditionScriptKey.Clear();
                                if (wordMeg.MegSelected == WordMessageSelected.Word)
                                {
                                    foreach (GraphicWordMegConditions con in wordMeg.Conditions)
                                    {
                                        UserConditionScript scriptData = NumberTranserData(PData, list1, sWordMeg, con.Condition);
                                        if (scriptData.isExists)
                                        {
                                            wordMeg.UserConditionScriptKey.Add(scriptData.ScriptID);
                                        }
                                        else
                                        {
                                            num1 = num1 + 1;
                                            scriptData.ScriptID = num1;
                                            wordMeg.UserConditionScriptKey.Add(num1);
                                            list1.Add(scriptData);
                                        }
                                    }
                                }
                                if (wordMeg.Common.CMVisible != null)
                                {
                                    if (wordMeg.Common.CMVisible.UseCondition) BoolConditionListData(PData, sWordMeg, wordMeg.Common.CMVisible.Condition, list1, ref num1);
                                }
                                break;
                            case ObjectList.PanelRect:
                                GraphicPanelRect panelRect = (GraphicPanelRect)obj;
                                // Panel rectangles, pies and circles each derive a word prefix
                                // from their address and use it only for visibility conditions.
                                string sPanelRect = WordAddressType(PData, panelRect.Address);
                                if (panelRect.Common.CMVisible != null)
                                {
                                    if (panelRect.Common.CMVisible.UseCondition) BoolConditionListData(PData, sPanelRect, panelRect.Common.CMVisible.Condition, list1, ref num1);
                                }
                                break;
                            case ObjectList.PanelPie:
                                GraphicPie pie = (GraphicPie)obj;
                                string sPie = WordAddressType(PData, pie.Address);
                                if (pie.Common.CMVisible != null)
                                {
                                    if (pie.Common.CMVisible.UseCondition) BoolConditionListData(PData, sPie, pie.Common.CMVisible.Condition, list1, ref num1);
                                }
                                break;
                            case ObjectList.PANEL_CIRCLE:
                                GraphicPanelCircle circle = (GraphicPanelCircle)obj;
                                string sCircle = WordAddressType(PData, circle.Address);
                                if (circle.Common.CMVisible != null)
                                {
                                    if (circle.Common.CMVisible.UseCondition) BoolConditionListData(PData, sCircle, circle.Common.CMVisible.Condition, list1, ref num1);
                                }
                                break;
                            case ObjectList.StatisticsGraph:
                                GraphicStatisticsGraph statistics = (GraphicStatisticsGraph)obj;
                                // The statistics prefix takes the device count and numeric data
                                // type as well as the address.
                                string sStatistics = WordAddressType(PData, statistics.Address.Address, statistics.Address.DeviceCount, statistics.Address.NumberDataType);
                                if (statistics.Common.CMVisible != null)
                                {
                                    if (statistics.Common.CMVisible.UseCondition) BoolConditionListData(PData, sStatistics, statistics.Common.CMVisible.Condition, list1, ref num1);
                                }
                                break;
                            case ObjectList.REALTREND:
                                GraphicRealTrend realTrend = (GraphicRealTrend)obj;
                                // Trend, distribution, table, file, list-box and point-move
                                // objects below have no address prefix. Their visibility (and, for
                                // some, enable) conditions get an empty string.
                                string sRealTrend = "";
                                if (realTrend.Common.CMVisible != null)
                                {
                                    if (realTrend.Common.CMVisible.UseCondition) BoolConditionListData(PData, sRealTrend, realTrend.Common.CMVisible.Condition, list1, ref num1);
                                }
                                break;
                            case ObjectList.LoggingTrend:
                                GraphicLoggingTrend loggingTrend = (GraphicLoggingTrend)obj;
                                string sLOGTrend = "";
                                if (loggingTrend.Common.CMVisible != null)
                                {
                                    if (loggingTrend.Common.CMVisible.UseCondition) BoolConditionListData(PData, sLOGTrend, loggingTrend.Common.CMVisible.Condition, list1, ref num1);
                                }
                                break;
                            case ObjectList.RealDistribution:
                                GraphicRealDistribution realDistribution = (GraphicRealDistribution)obj;
                                string sRealDistribution = "";
                                if (realDistribution.Common.CMVisible != null)
                                {
                                    if (realDistribution.Common.CMVisible.UseCondition) BoolConditionListData(PData, sRealDistribution, realDistribution.Common.CMVisible.Condition, list1, ref num1);
                                }
                                break;
                            case ObjectList.LoggingDistribution:
                                GraphicLoggingDistribution loggingDistribution = (GraphicLoggingDistribution)obj;
                                string sLoggingDistribution = "";
                                if (loggingDistribution.Common.CMVisible != null)
                                {
                                    if (loggingDistribution.Common.CMVisible.UseCondition) BoolConditionListData(PData, sLoggingDistribution, loggingDistribution.Common.CMVisible.Condition, list1, ref num1);
                                }
                                break;
                            case ObjectList.DigitalClock:
                                // The digital clock is matched but contributes no conditions.
                                // Because the cast uses as, no exception is raised here even on a
                                // type mismatch.
                                GraphicDigitalClock digitalClock = obj as GraphicDigitalClock;
                                break;
                            case ObjectList.RecipeInput:
                                GraphicRecipeListEdit recipeInput = (GraphicRecipeListEdit)obj;
                                string sRecipeInput = "";
                                if (recipeInput.Common.CMVisible != null)
                                {
                                    if (recipeInput.Common.CMVisible.UseCondition) BoolConditionListData(PData, sRecipeInput, recipeInput.Common.CMVisible.Condition, list1, ref num1);
                                }
                                if (recipeInput.Common.CMEnable != null)
                                {
                                    if (recipeInput.Common.CMEnable.UseCondition) BoolConditionListData(PData, sRecipeInput, recipeInput.Common.CMEnable.Condition, list1, ref num1);
                                }
                                break;
                            case ObjectList.Logging:
                                GraphicLogTable logTable = (GraphicLogTable)obj;
                                string sLogTable = "";
                                if (logTable.Common.CMVisible != null)
                                {
                                    if (logTable.Common.CMVisible.UseCondition) BoolConditionListData(PData, sLogTable, logTable.Common.CMVisible.Condition, list1, ref num1);
                                }
                                break;
                            case ObjectList.SystemLogTable:
                                GraphicSystemLoggingTable sysLogTable = (GraphicSystemLoggingTable)obj;
                                string sSysLogTable = "";
                                if (sysLogTable.Common.CMVisible != null)
                                {
                                    if (sysLogTable.Common.CMVisible.UseCondition) BoolConditionListData(PData, sSysLogTable, sysLogTable.Common.CMVisible.Condition, list1, ref num1);
                                }
                                break;
                            case ObjectList.LiveAlarmTable:
                                // Alarm explorers and alarm tables process both visibility and
                                // enable, visibility first.
                                GraphicAlarmExplorer alarmExporler = (GraphicAlarmExplorer)obj;
                                string sAlarmExplorer = "";
                                if (alarmExporler.Common.CMVisible != null)
                                {
                                    if (alarmExporler.Common.CMVisible.UseCondition) BoolConditionListData(PData, sAlarmExplorer, alarmExporler.Common.CMVisible.Condition, list1, ref num1);
                                }
                                if (alarmExporler.Common.CMEnable != null)
                                {
                                    if (alarmExporler.Common.CMEnable.UseCondition) BoolConditionListData(PData, sAlarmExplorer, alarmExporler.Common.CMEnable.Condition, list1, ref num1);
                                }
                                break;
                            case ObjectList.AlarmTable:
                                GraphicLogAlarm alarmLogTable = (GraphicLogAlarm)obj;
                                string sAlarmLogTable = "";
                                if (alarmLogTable.Common.CMVisible != null)
                                {
                                    if (alarmLogTable.Common.CMVisible.UseCondition) BoolConditionListData(PData, sAlarmLogTable, alarmLogTable.Common.CMVisible.Condition, list1, ref num1);
                                }
                                if (alarmLogTable.Common.CMEnable != null)
                                {
                                    if (alarmLogTable.Common.CMEnable.UseCondition) BoolConditionListData(PData, sAlarmLogTable, alarmLogTable.Common.CMEnable.Condition, list1, ref num1);
                                }
                                break;
                            case ObjectList.MultimediaControl:
                                GraphicMultimedia multimedia = (GraphicMultimedia)obj;
                                string sMultimedia = "";
                                if (multimedia.Common.CMVisible != null)
                                {
                                    if (multimedia.Common.CMVisible.UseCondition) BoolConditionListData(PData, sMultimedia, multimedia.Common.CMVisible.Condition, list1, ref num1);
                                }
                                if (multimedia.Common.CMEnable != null)
                                {
                                    if (multimedia.Common.CMEnable.UseCondition) BoolConditionListData(PData, sMultimedia, multimedia.Common.CMEnable.Condition, list1, ref num1);
                                }
                                break;
                            case ObjectList.ListView:
                                GraphicTableList tableList = (GraphicTableList)obj;
                                // List views pass their address size into the prefix. The list
                                // editor below does the same and also handles enable.
                                string sTableList = WordAddressType(PData, tableList.Address, tableList.AddressSize);
                                if (tableList.Common.CMVisible != null)
                                {
                                    if (tableList.Common.CMVisible.UseCondition) BoolConditionListData(PData, sTableList, tableList.Common.CMVisible.Condition, list1, ref num1);
                                }
                                break;
                            case ObjectList.ListViewEditor:
                                GraphicTableListEditor listEditor = (GraphicTableListEditor)obj;
                                string sListEditor = WordAddressType(PData, listEditor.Address, listEditor.AddressSize);
                                if (listEditor.Common.CMVisible != null)
                                {
                                    if (listEditor.Common.CMVisible.UseCondition) BoolConditionListData(PData, sListEditor, listEditor.Common.CMVisible.Condition, list1, ref num1);
                                }
                                if (listEditor.Common.CMEnable != null)
                                {
                                    if (listEditor.Common.CMEnable.UseCondition) BoolConditionListData(PData, sListEditor, listEditor.Common.CMEnable.Condition, list1, ref num1);
                                }
                                break;
                            case ObjectList.FileList:
                                GraphicFileList fileList = (GraphicFileList)obj;
                                string sFileList = "";
                                if (fileList.Common.CMVisible != null)
                                {
                                    if (fileList.Common.CMVisible.UseCondition) BoolConditionListData(PData, sFileList, fileList.Common.CMVisible.Condition, list1, ref num1);
                                }
                                if (fileList.Common.CMEnable != null)
                                {
                                    if (fileList.Common.CMEnable.UseCondition) BoolConditionListData(PData, sFileList, fileList.Common.CMEnable.Condition, list1, ref num1);
                                }
                                break;
                            case ObjectList.FileManager:
                                GraphicFileManager fileManager = (GraphicFileManager)obj;
                                string sFileManager = "";
                                if (fileManager.Common.CMVisible != null)
                                {
                                    if (fileManager.Common.CMVisible.UseCondition) BoolConditionListData(PData, sFileManager, fileManager.Common.CMVisible.Condition, list1, ref num1);
                                }
                                if (fileManager.Common.CMEnable != null)
                                {
                                    if (fileManager.Common.CMEnable.UseCondition) BoolConditionListData(PData, sFileManager, fileManager.Common.CMEnable.Condition, list1, ref num1);
                                }
                                break;
                            case ObjectList.ListBox:
                                GraphicOptionList objectList = (GraphicOptionList)obj;
                                string sObjectList = "";
                                if (objectList.Common.CMVisible != null)
                                {
                                    if (objectList.Common.CMVisible.UseCondition) BoolConditionListData(PData, sObjectList, objectList.Common.CMVisible.Condition, list1, ref num1);
                                }
                                if (objectList.Common.CMEnable != null)
                                {
                                    if (objectList.Common.CMEnable.UseCondition) BoolConditionListData(PData, sObjectList, objectList.Common.CMEnable.Condition, list1, ref num1);
                                }
                                break;
                            case ObjectList.PointMove:
                                GraphicPointMove multiLoggingValue = (GraphicPointMove)obj;
                                string sLoggingValue = "";
                                if (multiLoggingValue.Common.CMVisible != null)
                                {
                                    if (multiLoggingValue.Common.CMVisible.UseCondition) BoolConditionListData(PData, sLoggingValue, multiLoggingValue.Common.CMVisible.Condition, list1, ref num1);
                                }
                                break;
                        }
                    }
                }
            }
            // Flow alarms come after all screens, so their IDs follow every screen-derived ID. An
            // empty item list adds nothing.
            if (PData.FlowAlarm.Items.Count != 0)
            {
                foreach (FlowAlarmItem item in PData.FlowAlarm.Items)
                {
                    // The device type belongs to the flow-alarm settings, not to the item, so all
                    // items in one project are treated as bit alarms or all as word alarms.
                    if (PData.FlowAlarm.DeviceType == AlarmDataType.Bit)
                    {
                        // isBitOn chooses between the ON and OFF helpers. The last argument is
                        // false, and no comparison suffix is appended here.
                        if (item.isBitOn)
                        {
                            UserConditionScript scriptData = BITONData(PData, item.Device, list1,false);
                            if (scriptData.isExists)
                            {
                                item.UserConditionScriptKey = scriptData.ScriptID;
                            }
                            else
                            {
                                num1 = num1 + 1;
                                item.UserConditionScriptKey = scriptData.ScriptID = num1;
                                list1.Add(scriptData);
                            }
                        }
                        else
                        {
                            UserConditionScript scriptData = BITOFFData(PData, item.Device, list1,false);
                            if (scriptData.isExists)
                            {
                                item.UserConditionScriptKey = scriptData.ScriptID;
                            }
                            else
                            {
                                num1 = num1 + 1;
                                item.UserConditionScriptKey = scriptData.ScriptID = num1;
                                list1.Add(scriptData);
                            }
                        }
                    }
                    else
                    {
                        // For word alarms, the prefix is built from the item's device plus the
                        // flow alarm's shared sign type and word area, then combined with the
                        // item's own condition.
                        string sFlowAlarm = WordAddressType(PData, item.Device, PData.FlowAlarm.DeviceSigntype, PData.FlowAlarm.WordArea);
                        UserConditionScript scriptData = NumberTranserData(PData, list1, sFlowAlarm, item.Condition);
                        if (scriptData.isExists)
                        {
                            item.UserConditionScriptKey = scriptData.ScriptID;
                        }
                        else
                        {
                            num1 = num1 + 1;
                            scriptData.ScriptID = num1;
                            item.UserConditionScriptKey = num1;
                            list1.Add(scriptData);
                        }
                    }
                }
            }
            // History alarms are nested three deep: groups, then alarm lists, then condition
            // items. Each item gets one key, in that nesting order.
            if (PData.HistoryAlarm.GroupData.Count != 0)
            {
                foreach (HistoryAlarmGroup group in PData.HistoryAlarm.GroupData)
                {
                    foreach(HistoryAlarmList list in group.AlarmList)
                    {
                        foreach(HistoryAlarmItem item in list.Conditions)
                        {
                            // The bit or word choice is taken from the enclosing list, so lists
                            // within the same group may differ in type.
                            if (list.DeviceType == AlarmDataType.Bit)
                            {
                                if (item.isBitOn)
                                {
                                    UserConditionScript scriptData = BITONData(PData, item.AlarmItemAddress, list1,false);
                                    if (scriptData.isExists)
                                    {
                                        item.UserConditionScriptKey = scriptData.ScriptID;
                                    }
                                    else
                                    {
                                        num1 = num1 + 1;
                                        item.UserConditionScriptKey = scriptData.ScriptID = num1;
                                        list1.Add(scriptData);
                                    }
                                }
                                else
                                {
                                    UserConditionScript scriptData = BITOFFData(PData, item.AlarmItemAddress, list1,false);
                                    if (scriptData.isExists)
                                    {
                                        item.UserConditionScriptKey = scriptData.ScriptID;
                                    }
                                    else
                                    {
                                        num1 = num1 + 1;
                                        item.UserConditionScriptKey = scriptData.ScriptID = num1;
                                        list1.Add(scriptData);
                                    }
                                }
                            }
                            else
                            {
                                // Sign type and word area also come from the list, so every item
                                // in a list shares them.
                                string sHisAlarm = WordAddressType(PData, item.AlarmItemAddress, list.DeviceSigntype, list.WordArea);
                                UserConditionScript scriptData = NumberTranserData(PData, list1, sHisAlarm, item.Condition);
                                if (scriptData.isExists)
                                {
                                    item.UserConditionScriptKey = scriptData.ScriptID;
                                }
                                else
                                {
                                    num1 = num1 + 1;
                                    scriptData.ScriptID = num1;
                                    item.UserConditionScriptKey = num1;
                                    list1.Add(scriptData);
                                }
                            }
                        }
                    }
                }
            }
            // These steps match the Schedule-screen branch above. Both must be changed together if
            // scheduler conditions are to be numbered the same way wherever they are found.
            if (PData.SchedulerSetting.Items.Count != 0)
            {
                foreach (SchedulerItem item in PData.SchedulerSetting.Items)
                {
                    if (item.Conditions.LoggingType == LoggingConditionType.Word)
                    {
                        if(item.Conditions.Condition.ConditionType == LoggingDeviceType.Device)
                        {
                            UserConditionScript wordscriptItem = NumberTranserData(PData, list1, "", item.Conditions.Condition.WordDevice);
                            if (wordscriptItem.isExists)
                            {
                                item.Conditions.Condition.UserConditionScriptKey = wordscriptItem.ScriptID;
                            }
                            else
                            {
                                num1 = num1 + 1;
                                wordscriptItem.ScriptID = num1;
                                item.Conditions.Condition.UserConditionScriptKey = num1;
                                list1.Add(wordscriptItem);
                            }
                        }
                        
                    }
                    foreach (SchedulerRun info in item.Runinfos)
                    {
                        switch (info.RunType)
                        {
                            case SchedulerRunType.BitON:
                                // As in the screen branch, the final false means no suffix is
                                // added, and the mask run types below are skipped.
                                UserConditionScript scriptitemOn = this.BITONData(PData, info.BitAddress, list1,false);
                                if (scriptitemOn.isExists)
                                {
                                    info.UserConditionScriptKey = scriptitemOn.ScriptID;
                                }
                                else
                                {
                                    num1 = num1 + 1;
                                    info.UserConditionScriptKey = scriptitemOn.ScriptID = num1;
                                    list1.Add(scriptitemOn);
                                }
                                break;
                            case SchedulerRunType.Bitoff:
                                UserConditionScript scriptitemOff = this.BITOFFData(PData, info.BitAddress, list1,false);
                                if (scriptitemOff.isExists)
                                {
                                    info.UserConditionScriptKey = scriptitemOff.ScriptID;
                                }
                                else
                                {
                                    num1 = num1 + 1;
                                    info.UserConditionScriptKey = scriptitemOff.ScriptID = num1;
                                    list1.Add(scriptitemOff);
                                }
                                break;
                            case SchedulerRunType.AndMask:
                                break;
                            case SchedulerRunType.OrMask:
                                break;
                            case SchedulerRunType.HexMask:
                                break;
                        }
                    }
                }
            }
            // Logging items are handled last, so their IDs are the highest. Only Word logging with
            // a Device condition produces a script.
            if (PData.Logging.LogItems.Count != 0)
            {
                foreach(LoggingItem logging in PData.Logging.LogItems)
                {
                    if (logging.ConditionSetting.LoggingType == LoggingConditionType.Word)
                    {
                        if (logging.ConditionSetting.Condition.ConditionType == LoggingDeviceType.Device)
                        {
                            // Same empty-prefix call as the scheduler word device. The key is
                            // stored on the logging condition, not on the logging item.
                            UserConditionScript wordscriptItem = NumberTranserData(PData, list1, "", logging.ConditionSetting.Condition.WordDevice);
                            if (wordscriptItem.isExists)
                            {
                                logging.ConditionSetting.Condition.UserConditionScriptKey = wordscriptItem.ScriptID;
                            }
                            else
                            {
                                num1 = num1 + 1;
                                wordscriptItem.ScriptID = num1;
                                logging.ConditionSetting.Condition.UserConditionScriptKey = num1;
                                list1.Add(wordscriptItem);
                            }
                        }

                    }
                }
            }
            // The dialog is diagnostic output only. Nothing in it changes list1 or the keys
            // already written.
            if (isShow)
            {
                // The window is created without an owner and centred on the screen as a tool
                // window.
                Window window = new Window();
                window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                window.WindowState = WindowState.Normal;
                window.WindowStyle = WindowStyle.ToolWindow;
                // A stretched, wrapping text box with vertical scrolling holds the listing, so
                // long script texts stay readable at the fixed window size.
                TextBox toolTip = new TextBox();
                toolTip.VerticalAlignment = VerticalAlignment.Stretch;
                toolTip.HorizontalAlignment = HorizontalAlignment.Stretch;
                toolTip.TextAlignment = TextAlignment.Left;
                toolTip.Padding = new Thickness(10, 10, 0, 0);
                toolTip.TextWrapping = TextWrapping.Wrap;
                toolTip.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
                toolTip.AcceptsReturn = true;
                // Each script produces two lines: a header made of its Location, Type and ScriptID
                // separated by spaces, then its ScriptFormat on the next line.
                StringBuilder contents = new StringBuilder();
                foreach (UserConditionScript item in list1)
                {
                    contents.AppendLine(item.Location + " " + item.Type.ToString() + " " + item.ScriptID.ToString());
                    contents.AppendLine(item.ScriptFormat);
                }
                toolTip.Text = contents.ToString();
                window.Content = toolTip;
                window.Width = 600;
                window.Height = 800;
                // ShowDialog blocks until the window is closed, so the list is returned only after
                // the user dismisses it.
                window.ShowDialog();
            }
            // Returns the scripts in the order they were appended. The IDs written onto the
            // project objects refer to entries in this list.
            return list1;
        }
    }
}
