/*
 * Searches every object on one screen for settings that refer to a given address. It walks
 * Screen.AllObjects and switches on the kind that ObjectFunc.GetObjectObjectList returns. Address
 * settings go to CoreAddressDataCheck and number settings to CoreNumberDataCheck, each with a
 * location label, the object key, the screen label and the object label. Animation or common
 * settings go through AnimationFindAddress or ObjectCheckCommonSetting, and that result is handed
 * to CoreCommSeetingSearchResult. Many settings are searched only when a Use flag, mode or type
 * selects them. Labels are built from application resource strings, joined with " - " and
 * one-based list numbers.
 */
using System;
using System.Collections.Generic;
using LibrarySolution;
using System.Windows;

using sydetro;
using ClientSolution;
using System.Windows.Markup;
using static sydetro.iasm;

namespace ClientSolution
{
    public partial class MainWindow
    {

        /// <summary>
        /// Searches one screen for every use of AddrData and reports each hit with a readable
        /// location label. Each object kind first checks its own address and value settings, then
        /// its animation or common settings. isTotalCompare and isFindSecond are passed through
        /// unchanged to every check, so all hits on the screen are matched and reported the same
        /// way.
        /// </summary>
        public void ObjectFindAddress(ProjectData Pdata, ScreenData Screen, AddressData AddrData, bool isTotalCompare, bool isFindSecond = false)
        {
            // Screen part of each result label, e.g. screen number 3 titled "Main" gives "3-Main".
            string ScreenInclude = Screen.ScreenNo + "-" + Screen.ScreenTitle;
            // Prefix for the per-setting labels below. Labels built without it (state condition,
            // graph data and reference line labels) show no prefix.
            string FindHeader = Module.GetAppResource("__SYS_0038") + " - ";

            
            // Every object on the screen is visited once. An object kind that no case below lists
            // adds no results.
            foreach (GraphicsCommStruct item in Screen.AllObjects)
            {
                // The case is chosen from this kind value and each case then casts item with "as".
                // If the kind does not match the object's runtime type, the cast gives null and
                // the first member access throws NullReferenceException.
                ObjectList nType = ObjectFunc.GetObjectObjectList(item);

                // Locals declared directly in a case section share the scope of the whole switch
                // block in C#. That is why every case names its object, label and key variables
                // differently, such as line, rect and roundRect. A new case must pick names that
                // no other section in this switch uses, or it will not compile. Locals inside
                // nested blocks, such as the foreach bodies further down, may reuse names like
                // index and header, because those blocks are siblings.
                switch (nType)
                {
                    // Plain drawing shapes have no address settings of their own, so only their
                    // animation settings are searched and reported through the common-settings
                    // result path.
                    case ObjectList.DrawLine:
                        // The label that follows is the type text from ObjectFunc.GetObjectType
                        // with the layer's ObjectName appended directly. No separator is inserted,
                        // so a type text T and a name N give TN, and any spacing must already be
                        // part of the type text. Every case in this method builds its object label
                        // the same way.
                        DrawLine line = item as DrawLine;
                        // Label is the object type text followed by the object name.
                        string typename = ObjectFunc.GetObjectType(item) + line.GraphicLayer.ObjectName;
                        int objectKey = line.GraphicLayer.ObjectKey;
                        // The drawing shapes from here to the rulers all follow this pattern:
                        // search the animation settings, then report whatever that search found.
                        ObjectCheckClass linecheck = AnimationFindAddress(Pdata, line.Animation, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        // CoreCommSeetingSearchResult receives the project, the screen, the
                        // object's key, the screen label, the object label and the
                        // ObjectCheckClass from the animation search. isFindSecond is forwarded
                        // unchanged, so this result follows the same setting as the address and
                        // number checks on other objects. The key is read from GraphicLayer at the
                        // call rather than taken from the local above; both hold the same value.
                        CoreCommSeetingSearchResult(Pdata, Screen, line.GraphicLayer.ObjectKey, ScreenInclude, typename, linecheck, isFindSecond);

                        break;

                    // A rectangle, like the line above, has only its Animation passed to a check.
                    // No other setting of the shape reaches AnimationFindAddress,
                    // CoreAddressDataCheck or CoreNumberDataCheck in this case.
                    case ObjectList.DrawRectangle:
                        DrawRectangle rect = item as DrawRectangle;
                        string rectname = ObjectFunc.GetObjectType(item) + rect.GraphicLayer.ObjectName;
                        int rectKey = rect.GraphicLayer.ObjectKey;

                        // AnimationFindAddress gets ObjectCheckMode.FindAddress, the one mode this
                        // method passes to every check, together with the target address and the
                        // comparison flag. Its ObjectCheckClass result goes on to the result call
                        // untouched, so this case adds nothing to or takes nothing from what the
                        // animation search found.
                        ObjectCheckClass rectcheck = AnimationFindAddress(Pdata, rect.Animation, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        CoreCommSeetingSearchResult(Pdata, Screen, rect.GraphicLayer.ObjectKey, ScreenInclude, rectname, rectcheck, isFindSecond);
                        break;

                    // The rounded rectangle follows the same animation-only path as the line and
                    // the rectangle, with its own cast and its own uniquely named locals.
                    case ObjectList.DrawRoundRectangle:
                        DrawRoundRectangle roundRect = item as DrawRoundRectangle;
                        string roundRectname = ObjectFunc.GetObjectType(item) + roundRect.GraphicLayer.ObjectName;
                        int roundRectKey = roundRect.GraphicLayer.ObjectKey;

                        ObjectCheckClass roundrectcheck = AnimationFindAddress(Pdata, roundRect.Animation, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        CoreCommSeetingSearchResult(Pdata, Screen, roundRect.GraphicLayer.ObjectKey, ScreenInclude, roundRectname, roundrectcheck, isFindSecond);

                        break;

                    // A circle is searched only through its Animation, exactly like the other
                    // plain shapes. A circle whose animation holds no matching setting reaches
                    // CoreCommSeetingSearchResult with whatever empty result AnimationFindAddress
                    // returns.
                    case ObjectList.DrawCircle:
                        DrawCircle circle = item as DrawCircle;
                        string circleName = ObjectFunc.GetObjectType(item) + circle.GraphicLayer.ObjectName;
                        int circleKey = circle.GraphicLayer.ObjectKey;

                        ObjectCheckClass circlecheck = AnimationFindAddress(Pdata, circle.Animation, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        CoreCommSeetingSearchResult(Pdata, Screen, circle.GraphicLayer.ObjectKey, ScreenInclude, circleName, circlecheck, isFindSecond);

                        break;

                    // An image object is searched the same way as the shapes. Its Animation alone
                    // is examined, whatever picture it shows.
                    case ObjectList.DrawImage:
                        DrawImage image = item as DrawImage;
                        string imageName = ObjectFunc.GetObjectType(item) + image.GraphicLayer.ObjectName;
                        int imageKey = image.GraphicLayer.ObjectKey;

                        ObjectCheckClass imagecheck = AnimationFindAddress(Pdata, image.Animation, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        CoreCommSeetingSearchResult(Pdata, Screen, image.GraphicLayer.ObjectKey, ScreenInclude, imageName, imagecheck, isFindSecond);

                        break;

                    // Text objects are searched only through Animation. The displayed text itself
                    // is not passed to any address or number check here.
                    case ObjectList.DrawText:
                        DrawText text = item as DrawText;
                        string textName = ObjectFunc.GetObjectType(item) + text.GraphicLayer.ObjectName;
                        int textkey = text.GraphicLayer.ObjectKey;

                        ObjectCheckClass textCheck = AnimationFindAddress(Pdata, text.Animation, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        CoreCommSeetingSearchResult(Pdata, Screen, text.GraphicLayer.ObjectKey, ScreenInclude, textName, textCheck, isFindSecond);
                        break;

                    // Polygons, multilines, arcs, chords and fans repeat the animation-only
                    // pattern unchanged. Each differs only in the type it casts to.
                    case ObjectList.DrawPolygon:
                        DrawPolygon polygon = item as DrawPolygon;
                        string polygonName = ObjectFunc.GetObjectType(item) + polygon.GraphicLayer.ObjectName;
                        int polygonKey = polygon.GraphicLayer.ObjectKey;

                        ObjectCheckClass polygonCheck = AnimationFindAddress(Pdata, polygon.Animation, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        CoreCommSeetingSearchResult(Pdata, Screen, polygon.GraphicLayer.ObjectKey, ScreenInclude, polygonName, polygonCheck, isFindSecond);
                        break;

                    // The multiline's result variable is named multipleCheck. It still holds the
                    // ObjectCheckClass of this multiline's Animation only.
                    case ObjectList.DrawMultiLine:
                        DrawMultiLine multiline = item as DrawMultiLine;
                        string multilineName = ObjectFunc.GetObjectType(item) + multiline.GraphicLayer.ObjectName;
                        int multilineKey = multiline.GraphicLayer.ObjectKey;

                        ObjectCheckClass multipleCheck = AnimationFindAddress(Pdata, multiline.Animation, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        CoreCommSeetingSearchResult(Pdata, Screen, multiline.GraphicLayer.ObjectKey, ScreenInclude, multilineName, multipleCheck, isFindSecond);
                        break;

                    // The arc is searched through its Animation and passed to the same result call
                    // as every other plain shape.
                    case ObjectList.DrawArc:
                        DrawArc arc = item as DrawArc;
                        string arcName = ObjectFunc.GetObjectType(item) + arc.GraphicLayer.ObjectName;
                        int arcKey = arc.GraphicLayer.ObjectKey;

                        ObjectCheckClass arcCheck = AnimationFindAddress(Pdata, arc.Animation, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        CoreCommSeetingSearchResult(Pdata, Screen, arc.GraphicLayer.ObjectKey, ScreenInclude, arcName, arcCheck, isFindSecond);
                        break;

                    // The chord follows the arc's pattern: it casts, builds its label, searches
                    // its Animation and hands the result on.
                    case ObjectList.DrawChord:
                        DrawChord chord = item as DrawChord;
                        string chordName = ObjectFunc.GetObjectType(item) + chord.GraphicLayer.ObjectName;
                        int chordKey = chord.GraphicLayer.ObjectKey;

                        ObjectCheckClass chordCheck = AnimationFindAddress(Pdata, chord.Animation, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        CoreCommSeetingSearchResult(Pdata, Screen, chord.GraphicLayer.ObjectKey, ScreenInclude, chordName, chordCheck, isFindSecond);
                        break;

                    // The fan uses the same animation-only search as the arc and the chord.
                    case ObjectList.DrawFan:
                        DrawFan fan = item as DrawFan;
                        string fanName = ObjectFunc.GetObjectType(item) + fan.GraphicLayer.ObjectName;
                        int fanKey = fan.GraphicLayer.ObjectKey;

                        ObjectCheckClass fanCheck = AnimationFindAddress(Pdata, fan.Animation, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        CoreCommSeetingSearchResult(Pdata, Screen, fan.GraphicLayer.ObjectKey, ScreenInclude, fanName, fanCheck, isFindSecond);
                        break;

                    // The three ruler kinds end the animation-only group. They are searched
                    // exactly like the shapes above, each through its own Animation.
                    case ObjectList.DrawRectRuler:
                        DrawRectRuler irule = item as DrawRectRuler;
                        string irule_name = ObjectFunc.GetObjectType(item) + irule.GraphicLayer.ObjectName;
                        int irule_key = irule.GraphicLayer.ObjectKey;

                        ObjectCheckClass ruleCheck = AnimationFindAddress(Pdata, irule.Animation, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        CoreCommSeetingSearchResult(Pdata, Screen, irule.GraphicLayer.ObjectKey, ScreenInclude, irule_name, ruleCheck, isFindSecond);
                        break;

                    // The ellipse ruler's check result is held in elr and passed straight to
                    // CoreCommSeetingSearchResult.
                    case ObjectList.DrawEllipseRuler:
                        DrawEllipseRuler crule = item as DrawEllipseRuler;
                        string crule_name = ObjectFunc.GetObjectType(item) + crule.GraphicLayer.ObjectName;
                        int crule_key = crule.GraphicLayer.ObjectKey;

                        ObjectCheckClass elr = AnimationFindAddress(Pdata, crule.Animation, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        CoreCommSeetingSearchResult(Pdata, Screen, crule.GraphicLayer.ObjectKey, ScreenInclude, crule_name, elr, isFindSecond);
                        break;

                    // The half-ellipse ruler's result is held in ehr. After this case, every
                    // object kind searches its common settings through ObjectCheckCommonSetting
                    // instead of AnimationFindAddress.
                    case ObjectList.DrawEllipseHalfRuler:
                        DrawEllipseHalfRuler drule = item as DrawEllipseHalfRuler;
                        string drule_name = ObjectFunc.GetObjectType(item) + drule.GraphicLayer.ObjectName;
                        int drule_key = drule.GraphicLayer.ObjectKey;

                        ObjectCheckClass ehr = AnimationFindAddress(Pdata, drule.Animation, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        CoreCommSeetingSearchResult(Pdata, Screen, drule.GraphicLayer.ObjectKey, ScreenInclude, drule_name, ehr, isFindSecond);
                        break;


                    #region Dynamic Symbols - Bit Lamp
                    // Dynamic symbols check their own addresses first and then their common
                    // settings. The common settings are always checked, whatever the specific
                    // settings hold.
                    case ObjectList.GraphicBitLamp:
                        // The bit lamp has one specific address setting. It is checked with the
                        // label FindHeader plus resource __SYS_0201, and most dynamic symbols
                        // below use that same label ending for their main address. Hits on
                        // different objects are therefore told apart by the object label and key,
                        // not by this label.
                        GraphicBitLamp bLamp = item as GraphicBitLamp;
                        string bLampName = ObjectFunc.GetObjectType(item) + bLamp.GraphicLayer.ObjectName;
                        int bLampkey = bLamp.GraphicLayer.ObjectKey;
                        // CoreAddressDataCheck takes its arguments in this order: the address to
                        // test, the location label, the project, the screen, the object key, the
                        // screen label, the object label, isFindSecond, the address searched for,
                        // the mode and isTotalCompare. Every address call in this method uses this
                        // order, and CoreNumberDataCheck takes the same order with a number
                        // setting in first place.
                        CoreAddressDataCheck(bLamp.Address, FindHeader + Module.GetAppResource("__SYS_0201"), Pdata, Screen, bLampkey, ScreenInclude, bLampName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                        //common settings
                        ObjectCheckClass bLampobjCheck = ObjectCheckCommonSetting(Pdata, bLamp.Common, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        // The object label is rebuilt here with the same expression that produced
                        // bLampName. Both the address path and the common-settings path therefore
                        // name the object identically.
                        CoreCommSeetingSearchResult(Pdata, Screen, bLamp.GraphicLayer.ObjectKey, ScreenInclude, ObjectFunc.GetObjectType(item) + bLamp.GraphicLayer.ObjectName, bLampobjCheck, isFindSecond);
                        break;
                    #endregion

                    #region Dynamic Symbols - N Lamp
                    // The cast is wrapped in parentheses but behaves like the plain "as" casts in
                    // the other cases.
                    case ObjectList.GraphicNLamp:
                        GraphicNLamp nLamp = (item as GraphicNLamp);
                        string nLampName = ObjectFunc.GetObjectType(item) + nLamp.GraphicLayer.ObjectName;
                        int nLampkey = nLamp.GraphicLayer.ObjectKey;

                        // The number of device addresses searched grows with the state count: 3 to
                        // 4 states use Device1 and Device2, 5 to 8 add Device3, and 9 to 16 add
                        // Device4. A StateCount below 3 or above 16 searches no device address,
                        // only the common settings.
                        if (nLamp.StateCount >= 3 && nLamp.StateCount <= 4)
                        {
                            // Device1 and Device2 are checked in every branch that checks any
                            // device. The branches differ only in how many further devices follow.
                            // Each label is FindHeader followed by one resource, __SYS_0688 for
                            // Device1 and __SYS_0689 for Device2.
                            CoreAddressDataCheck(nLamp.Device1, FindHeader + Module.GetAppResource("__SYS_0688"), Pdata, Screen, nLampkey, ScreenInclude, nLampName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                            CoreAddressDataCheck(nLamp.Device2, FindHeader + Module.GetAppResource("__SYS_0689"), Pdata, Screen, nLampkey, ScreenInclude, nLampName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                        }
                        else if (nLamp.StateCount >= 5 && nLamp.StateCount <= 8)
                        {
                            // StateCount 6 takes this branch. It fails the 3 to 4 test and passes
                            // 5 to 8, so three devices are checked and Device4 is left out,
                            // whatever it holds.
                            CoreAddressDataCheck(nLamp.Device1, FindHeader + Module.GetAppResource("__SYS_0688"), Pdata, Screen, nLampkey, ScreenInclude, nLampName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                            CoreAddressDataCheck(nLamp.Device2, FindHeader + Module.GetAppResource("__SYS_0689"), Pdata, Screen, nLampkey, ScreenInclude, nLampName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                            CoreAddressDataCheck(nLamp.Device3, FindHeader + Module.GetAppResource("__SYS_0690"), Pdata, Screen, nLampkey, ScreenInclude, nLampName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                        }
                        else if (nLamp.StateCount >= 9 && nLamp.StateCount <= 16)
                        {
                            // StateCount 12 takes this branch. It fails the first two ranges and
                            // passes 9 to 16, so Device1 through Device4 are all checked, with
                            // label endings __SYS_0688 through __SYS_0691 in that order.
                            // StateCount 17 would pass none of the three tests and check no
                            // device.
                            CoreAddressDataCheck(nLamp.Device1, FindHeader + Module.GetAppResource("__SYS_0688"), Pdata, Screen, nLampkey, ScreenInclude, nLampName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                            CoreAddressDataCheck(nLamp.Device2, FindHeader + Module.GetAppResource("__SYS_0689"), Pdata, Screen, nLampkey, ScreenInclude, nLampName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                            CoreAddressDataCheck(nLamp.Device3, FindHeader + Module.GetAppResource("__SYS_0690"), Pdata, Screen, nLampkey, ScreenInclude, nLampName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                            CoreAddressDataCheck(nLamp.Device4, FindHeader + Module.GetAppResource("__SYS_0691"), Pdata, Screen, nLampkey, ScreenInclude, nLampName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                        }

                        //common settings
                        ObjectCheckClass nLampobjCheck = ObjectCheckCommonSetting(Pdata, nLamp.Common, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        // The common settings are searched after the device checks, whichever
                        // branch ran and whether or not any device matched.
                        CoreCommSeetingSearchResult(Pdata, Screen, nLamp.GraphicLayer.ObjectKey, ScreenInclude, ObjectFunc.GetObjectType(item) + nLamp.GraphicLayer.ObjectName, nLampobjCheck, isFindSecond);

                        break;
                    #endregion

                    #region Dynamic Symbols - Word Lamp
                    // The word lamp searches three layers in order: its own address, then each
                    // condition's address and values, then its common settings.
                    case ObjectList.GraphicWordLamp:
                        GraphicWordLamp wLamp = item as GraphicWordLamp;
                        string wLampName = ObjectFunc.GetObjectType(item) + wLamp.GraphicLayer.ObjectName;
                        int wLampkey = wLamp.GraphicLayer.ObjectKey;

                        // The lamp's own address is checked before its conditions.
                        CoreAddressDataCheck(wLamp.AddressTrans.Address, FindHeader + Module.GetAppResource("__SYS_0201"), Pdata, Screen, wLampkey, ScreenInclude, wLampName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                        // Conditions are searched in list order, and each gets a one-based number
                        // in its label.
                        foreach (NumberTranser condition in wLamp.Conditions)
                        {
                            // IndexOf returns the first matching entry. If the same condition
                            // object appears twice in the list, both hits carry the lower number.
                            string index = (wLamp.Conditions.IndexOf(condition) + 1).ToString();

                            // A condition with no address info, or no address inside it, is
                            // skipped for the address check only. Its value checks below still
                            // run.
                            if (condition.AddressInfo != null && condition.AddressInfo.Address != null)
                                CoreAddressDataCheck(condition.AddressInfo.Address, FindHeader + Module.GetAppResource("__SYS_0692") + " " + index + Module.GetAppResource("__SYS_0552") + " " + Module.GetAppResource("__SYS_0521"), Pdata, Screen, wLampkey, ScreenInclude, wLampName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);

                            // The middle value and the range bounds are each optional, so each is
                            // checked only when present.
                            if (condition.MiddleValue != null)
                            {
                                // Label example for the second condition: IndexOf gives 1, so
                                // index is "2". The middle value label is then FindHeader,
                                // resource __SYS_0692, a space, "2", resource __SYS_0552, a space
                                // and resource __SYS_0683. The address, start and end labels
                                // differ only in that last resource, which is __SYS_0521,
                                // __SYS_0684 or __SYS_0685.
                                NumberData Diva_B = condition.MiddleValue;
                                CoreNumberDataCheck(Diva_B, FindHeader + Module.GetAppResource("__SYS_0692") + " " + index + Module.GetAppResource("__SYS_0552") + " " + Module.GetAppResource("__SYS_0683"), Pdata, Screen, wLampkey, ScreenInclude, wLampName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                            }

                            // A null NumberArea skips both bounds. When it exists, each bound is
                            // tested on its own, so a range with only an end value reports only
                            // the end, labelled with __SYS_0685.
                            if (condition.NumberArea != null)
                            {
                                if (condition.NumberArea.StartValue != null)
                                {
                                    // The start bound comes before the end bound, so when both
                                    // match, the start is passed on first.
                                    NumberData Diva_A = condition.NumberArea.StartValue;
                                    CoreNumberDataCheck(Diva_A, FindHeader + Module.GetAppResource("__SYS_0692") + " " + index + Module.GetAppResource("__SYS_0552") + " " + Module.GetAppResource("__SYS_0684"), Pdata, Screen, wLampkey, ScreenInclude, wLampName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                }

                                if (condition.NumberArea.EndValue != null)
                                {
                                    // The end bound is the last condition check for this entry.
                                    // The loop then moves to the next condition in the list.
                                    NumberData Diva_C = condition.NumberArea.EndValue;
                                    CoreNumberDataCheck(Diva_C, FindHeader + Module.GetAppResource("__SYS_0692") + " " + index + Module.GetAppResource("__SYS_0552") + " " + Module.GetAppResource("__SYS_0685"), Pdata, Screen, wLampkey, ScreenInclude, wLampName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                }
                            }
                        }
                        //common settings
                        ObjectCheckClass wLampobjCheck = ObjectCheckCommonSetting(Pdata, wLamp.Common, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        // The word lamp's common settings are searched once, after all of its
                        // conditions.
                        CoreCommSeetingSearchResult(Pdata, Screen, wLamp.GraphicLayer.ObjectKey, ScreenInclude, ObjectFunc.GetObjectType(item) + wLamp.GraphicLayer.ObjectName, wLampobjCheck, isFindSecond);

                        break;
                    #endregion

                    #region Dynamic Symbols - Bit Switch
                    case ObjectList.GraphicBitSwitch:
                        // The bit switch searches its main address, then lamp settings when the
                        // lamp is on, then its common settings.
                        GraphicBitSwitch bSwitch = item as GraphicBitSwitch;
                        string bSwitchName = ObjectFunc.GetObjectType(item) + bSwitch.GraphicLayer.ObjectName;
                        int bSwitchkey = bSwitch.GraphicLayer.ObjectKey;

                        // The bit switch's settings live under FunctionSetting.Bit. The main
                        // address is checked regardless of the lamp settings.
                        BitFunction bitFunc = bSwitch.FunctionSetting.Bit;

                        // FunctionSetting.Bit is read directly, so every bit switch is expected to
                        // carry it. The main address gets the usual label, FindHeader plus
                        // __SYS_0201, and is checked before any lamp setting.
                        CoreAddressDataCheck(bitFunc.Address, FindHeader + Module.GetAppResource("__SYS_0201"), Pdata, Screen, bSwitchkey, ScreenInclude, bSwitchName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                        // All lamp-related addresses, including the lamp offset, are searched only
                        // when the lamp is enabled.
                        if (bitFunc.UseLamp == true)
                        {
                            // These three resource strings are looked up once per lamp-enabled
                            // switch and reused in the lamp labels. cmode ends the bit-condition
                            // label, and wmode sits inside the number-condition address and
                            // middle-value labels.
                            string header = Module.GetAppResource("__SYS_0693");
                            string cmode = Module.GetAppResource("__SYS_0178");
                            string wmode = Module.GetAppResource("__SYS_0179");


                            // Only the lamp condition that matches TransType is searched: the bit
                            // address for BitOn and BitOff, the number condition for NUMBER. Any other type
                            // searches neither.
                            if (bitFunc.LampCondition.TransType == TranslateType.BitOn || bitFunc.LampCondition.TransType == TranslateType.BitOff)
                            {
                                // The label is FindHeader, resource __SYS_0693, " - " and then
                                // cmode. BitOn and BitOff share this label, so a result does not
                                // show which of the two is set.
                                CoreAddressDataCheck(bitFunc.LampCondition.BitAddress, FindHeader + header + " - " + cmode, Pdata, Screen, bSwitchkey, ScreenInclude, bSwitchName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                            }
                            else if (bitFunc.LampCondition.TransType == TranslateType.NUMBER)
                            {
                                // The number condition is searched in three parts, in this order:
                                // its address, its middle value and its range bounds. Each part
                                // has its own null check below.
                                NumberTranser condition = bitFunc.LampCondition.NumberCondition;

                                // The address is checked only when both the address info and its
                                // address exist.
                                if (condition.AddressInfo != null)
                                    if (condition.AddressInfo.Address != null)
                                        CoreAddressDataCheck(condition.AddressInfo.Address, FindHeader + header + " - " + wmode + " - " + Module.GetAppResource("__SYS_0521"), Pdata, Screen, bSwitchkey, ScreenInclude, bSwitchName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);


                                if (condition.MiddleValue != null)
                                {
                                    NumberData Diva_B = condition.MiddleValue;
                                    // The middle value label joins FindHeader, header, wmode and
                                    // __SYS_0683 with " - " between the last three parts.
                                    CoreNumberDataCheck(Diva_B, FindHeader + header + " - " + wmode + " - " + Module.GetAppResource("__SYS_0683"), Pdata, Screen, bSwitchkey, ScreenInclude, bSwitchName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                }

                                if (condition.NumberArea != null)
                                {
                                    if (condition.NumberArea.StartValue != null)
                                    {
                                        NumberData Diva_A = condition.NumberArea.StartValue;
                                        // The range bound labels leave out wmode. They are
                                        // FindHeader, header, " - " and then __SYS_0684 for the
                                        // start or __SYS_0685 for the end, so they read
                                        // differently from the address and middle-value labels
                                        // above.
                                        CoreNumberDataCheck(Diva_A, FindHeader + header + " - " + Module.GetAppResource("__SYS_0684"), Pdata, Screen, bSwitchkey, ScreenInclude, bSwitchName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                    }

                                    if (condition.NumberArea.EndValue != null)
                                    {
                                        NumberData Diva_C = condition.NumberArea.EndValue;
                                        CoreNumberDataCheck(Diva_C, FindHeader + header + " - " + Module.GetAppResource("__SYS_0685"), Pdata, Screen, bSwitchkey, ScreenInclude, bSwitchName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                    }
                                }
                            }

                            // The offset address counts only when the offset option is on, and
                            // only inside the lamp block, so a switch with the lamp off never
                            // reports it.
                            if (bitFunc.UseLampOffset == true)
                            {
                                // The offset label has no lamp header. It is FindHeader followed
                                // by resource __SYS_0694 alone.
                                CoreAddressDataCheck(bitFunc.LampOffsetAddress, FindHeader + Module.GetAppResource("__SYS_0694"), Pdata, Screen, bSwitchkey, ScreenInclude, bSwitchName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                            }


                        }
                        //common settings
                        ObjectCheckClass bSwitchobjCheck = ObjectCheckCommonSetting(Pdata, bSwitch.Common, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        // The common settings are searched for every bit switch, lamp on or off.
                        CoreCommSeetingSearchResult(Pdata, Screen, bSwitch.GraphicLayer.ObjectKey, ScreenInclude, ObjectFunc.GetObjectType(item) + bSwitch.GraphicLayer.ObjectName, bSwitchobjCheck, isFindSecond);
                        break;
                    #endregion

                    #region Dynamic Symbols - Word Switch
                    case ObjectList.GraphicWordSwitch:
                        // The word switch searches its number address, then a number value for
                        // some function types, then its common settings.
                        GraphicWordSwitch wSwitch = item as GraphicWordSwitch;
                        string wSwitchName = ObjectFunc.GetObjectType(item) + wSwitch.GraphicLayer.ObjectName;
                        int wSwitchkey = wSwitch.GraphicLayer.ObjectKey;

                        // FunctionSetting.Word is read directly, and so is its NumberAddress on
                        // the next check. Every word switch is expected to carry both.
                        WordFunction wordFunc = wSwitch.FunctionSetting.Word;
                        // The number address is checked for every word switch, whatever its
                        // function type.
                        CoreAddressDataCheck(wordFunc.NumberAddress.Address, FindHeader + Module.GetAppResource("__SYS_0201"), Pdata, Screen, wSwitchkey, ScreenInclude, wSwitchName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);

                        // header1, value and Funcflag start empty and false for each word switch.
                        // The inner switch sets all three only for the function types that carry a
                        // value to search.
                        string header1 = "";
                        string value = "";
                        bool Funcflag = false;

                        // Only SAVE, ADD and MinusNumber carry a number value to search. For any other
                        // function type, Funcflag stays false and NumberValue is skipped.
                        switch (wordFunc.FuntionType)
                        {
                            // Each matched type sets value to FindHeader plus its own resource.
                            // SAVE gives FindHeader plus __SYS_0695, Add gives __SYS_0696 and
                            // MinusNumber gives __SYS_0697. The three cases differ only in that
                            // resource.
                            case WordFunctionType.SAVE:
                                header1 = Module.GetAppResource("__SYS_0695");
                                Funcflag = true;
                                value = FindHeader + header1;
                                break;

                            case WordFunctionType.Add:
                                header1 = Module.GetAppResource("__SYS_0696");
                                Funcflag = true;
                                value = FindHeader + header1;
                                break;

                            case WordFunctionType.MinusNumber:
                                header1 = Module.GetAppResource("__SYS_0697");
                                Funcflag = true;
                                value = FindHeader + header1;
                                break;
                        }

                        // When the function type is none of the three, Funcflag is still false
                        // here, so NumberValue is never passed on, whatever it holds. When it is
                        // one of the three, value already holds the matching label.
                        if (Funcflag)
                        {
                            CoreNumberDataCheck(wordFunc.NumberValue, value, Pdata, Screen, wSwitchkey, ScreenInclude, wSwitchName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                        }
                        //common settings
                        ObjectCheckClass wSwitchobjCheck = ObjectCheckCommonSetting(Pdata, wSwitch.Common, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        CoreCommSeetingSearchResult(Pdata, Screen, wSwitch.GraphicLayer.ObjectKey, ScreenInclude, ObjectFunc.GetObjectType(item) + wSwitch.GraphicLayer.ObjectName, wSwitchobjCheck, isFindSecond);
                        break;
                    #endregion

                    #region Dynamic Symbols - Screen Change Switch
                    case ObjectList.Graphic_ScreenChange_Switch:
                        // The screen change switch may search one address, then its common
                        // settings.
                        GraphicScreenChangeSw screenSwitch = item as GraphicScreenChangeSw;
                        string screenSwitchName = ObjectFunc.GetObjectType(item) + screenSwitch.GraphicLayer.ObjectName;
                        int screenSwitchkey = screenSwitch.GraphicLayer.ObjectKey;

                        // ScreenChange is read from FunctionSetting directly. Only ScreenFunction
                        // equal to Device leads to a check, and that check uses the plain
                        // main-address label.
                        ScreenChangeFunction screenChange = screenSwitch.FunctionSetting.ScreenChange;
                        // The screen change address is used only when the target screen comes from
                        // a device. Other screen function types search no address.
                        if (screenChange.ScreenFunction == ScreenFunctionType.Device)
                        {
                            // The address here is ScreenChange.Address itself, with no AddressInfo
                            // level between them.
                            CoreAddressDataCheck(screenChange.Address, FindHeader + Module.GetAppResource("__SYS_0201"), Pdata, Screen, screenSwitchkey, ScreenInclude, screenSwitchName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                        }
                        //common settings
                        ObjectCheckClass screenSwitchobjCheck = ObjectCheckCommonSetting(Pdata, screenSwitch.Common, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        CoreCommSeetingSearchResult(Pdata, Screen, screenSwitch.GraphicLayer.ObjectKey, ScreenInclude, ObjectFunc.GetObjectType(item) + screenSwitch.GraphicLayer.ObjectName, screenSwitchobjCheck, isFindSecond);
                        break;
                    #endregion

                    #region Dynamic Symbols - Special Function
                    // The special function switch has no address settings of its own here, so only
                    // its common settings are searched.
                    case ObjectList.Graphic_Special_Function:
                        // No name or key local is made for the special function. The object label
                        // and key are read inline in the result call below.
                        GraphicSpecial special = item as GraphicSpecial;
                        //common settings
                        ObjectCheckClass specialobjCheck = ObjectCheckCommonSetting(Pdata, special.Common, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        CoreCommSeetingSearchResult(Pdata, Screen, special.GraphicLayer.ObjectKey, ScreenInclude, ObjectFunc.GetObjectType(item) + special.GraphicLayer.ObjectName, specialobjCheck, isFindSecond);
                        break;
                    #endregion

                    #region Dynamic Symbols - Multi Switch
                    // The multi switch searches lamp settings, then each function in its list,
                    // then its common settings.
                    case ObjectList.GraphicMultiSwitch:
                        GraphicMultiSwitch mSwitch = item as GraphicMultiSwitch;
                        string mSwitchName = ObjectFunc.GetObjectType(item) + mSwitch.GraphicLayer.ObjectName;
                        int mSwitchkey = mSwitch.GraphicLayer.ObjectKey;

                        // Lamp addresses are searched only when the lamp is enabled, and only for
                        // the condition type set in TransType.
                        if (mSwitch.UseLamp == true)
                        {
                            // Both lamp labels in this block are a single resource with no
                            // FindHeader prefix: __SYS_0700 for a bit condition and __SYS_1898 for
                            // a number condition. This differs from the bit switch, whose lamp
                            // labels start with FindHeader.
                            if (mSwitch.LampCondition.TransType == TranslateType.BitOn || mSwitch.LampCondition.TransType == TranslateType.BitOff)
                            {
                                CoreAddressDataCheck(mSwitch.LampCondition.BitAddress, Module.GetAppResource("__SYS_0700"), Pdata, Screen, mSwitchkey, ScreenInclude, mSwitchName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                            }
                            else if (mSwitch.LampCondition.TransType == TranslateType.NUMBER)
                            {
                                // Only the number condition's address is searched here. Its middle
                                // value and range bounds are not passed to any check, unlike the
                                // bit switch's number lamp.
                                CoreAddressDataCheck(mSwitch.LampCondition.NumberCondition.AddressInfo.Address, Module.GetAppResource("__SYS_1898"), Pdata, Screen, mSwitchkey, ScreenInclude, mSwitchName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                            }
                        }

                        
                        // A null or empty function list skips all per-function checks. Common
                        // settings are still searched below.
                        if (mSwitch.FunctionSetting != null && mSwitch.FunctionSetting.Count != 0)
                        {
                            // wordMode is looked up once per multi switch and reused in every word
                            // function label inside the loop.
                            string wordMode = Module.GetAppResource("__SYS_0698");
                            // Functions are visited in list order. FunctionType picks the branch,
                            // and a type that no case lists passes through the inner switch
                            // without any check.
                            foreach (FunctionObjectSetting function in mSwitch.FunctionSetting)
                            {
                                // One-based function number used in the labels.
                                string index = (mSwitch.FunctionSetting.IndexOf(function) + 1).ToString();
                                // Example numbering: the third function in the list has IndexOf 2,
                                // so index is "3" in every label that this function produces.
                                switch (function.FunctionType)
                                {
                                    case FunctionObjectType.Bit:
                                        // A bit function's label is FindHeader, __SYS_0699, " - ",
                                        // the function number and __SYS_0552. For the third
                                        // function that is FindHeader, __SYS_0699, " - ", "3",
                                        // __SYS_0552. The index.ToString call returns the same
                                        // text, because index is already a string.
                                        BitFunction bitFunction = function.Bit;
                                        // A bit function contributes only its address.
                                        CoreAddressDataCheck(bitFunction.Address, FindHeader + Module.GetAppResource("__SYS_0699") + " - " + index.ToString() + Module.GetAppResource("__SYS_0552"), Pdata, Screen, mSwitchkey, ScreenInclude, mSwitchName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                        break;

                                    case FunctionObjectType.Word:
                                        // The address label is FindHeader, wordMode, " - ",
                                        // __SYS_0201, " - ", the function number and __SYS_0552.
                                        // The value labels built below carry no function number,
                                        // only FindHeader, wordMode, " - " and the type resource.
                                        WordFunction wordFunction = function.Word;
                                        // A word function always contributes its number address.
                                        // Its number value is searched only for SAVE, ADD or MinusNumber.
                                        CoreAddressDataCheck(wordFunction.NumberAddress.Address, FindHeader + wordMode + " - " + Module.GetAppResource("__SYS_0201") + " - " + index.ToString() + Module.GetAppResource("__SYS_0552"), Pdata, Screen, mSwitchkey, ScreenInclude, mSwitchName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                        // wordFuncflag and wordValue are declared inside this loop
                                        // body, so they start false and empty for every word
                                        // function. One function's type never carries over to the
                                        // next.
                                        bool wordFuncflag = false;
                                        string wordValue = "";
                                        switch (wordFunction.FuntionType)
                                        {
                                            // The three value-carrying types use the same
                                            // resources as the single word switch, __SYS_0695,
                                            // __SYS_0696 and __SYS_0697, with wordMode added
                                            // before them.
                                            case WordFunctionType.SAVE:
                                                wordFuncflag = true;
                                                wordValue = FindHeader + wordMode + " - " + Module.GetAppResource("__SYS_0695");
                                                break;

                                            case WordFunctionType.Add:
                                                wordFuncflag = true;
                                                wordValue = FindHeader + wordMode + " - " + Module.GetAppResource("__SYS_0696");
                                                break;

                                            case WordFunctionType.MinusNumber:
                                                wordFuncflag = true;
                                                wordValue = FindHeader + wordMode + " - " + Module.GetAppResource("__SYS_0697");
                                                break;
                                        }

                                        // A word function of any other type skips NumberValue,
                                        // just as the single word switch does.
                                        if (wordFuncflag)
                                        {
                                            CoreNumberDataCheck(wordFunction.NumberValue, wordValue, Pdata, Screen, mSwitchkey, ScreenInclude, mSwitchName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                        }
                                        break;

                                    case FunctionObjectType.ScreenChange:
                                        // The screen change label is FindHeader, __SYS_0701, " -
                                        // ", the function number and __SYS_0552. It is built only
                                        // when ScreenFunction is Device.
                                        ScreenChangeFunction screenChangeFunction = function.ScreenChange;
                                        // A screen change function contributes an address only
                                        // when the screen comes from a device.
                                        if (screenChangeFunction.ScreenFunction == ScreenFunctionType.Device)
                                            CoreAddressDataCheck(screenChangeFunction.Address, FindHeader + Module.GetAppResource("__SYS_0701") + " - " + index.ToString() + Module.GetAppResource("__SYS_0552"), Pdata, Screen, mSwitchkey, ScreenInclude, mSwitchName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                        break;

                                    // Special functions carry no address in this search.
                                    case FunctionObjectType.SPEACIL:
                                        // This case exists only to end the branch. It adds no
                                        // result for the function.
                                        break;

                                }
                            }
                        }

                        //common settings
                        ObjectCheckClass mSwitchobjCheck = ObjectCheckCommonSetting(Pdata, mSwitch.Common, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        // The common settings are searched even when the function list was null or
                        // empty.
                        CoreCommSeetingSearchResult(Pdata, Screen, mSwitch.GraphicLayer.ObjectKey, ScreenInclude, ObjectFunc.GetObjectType(item) + mSwitch.GraphicLayer.ObjectName, mSwitchobjCheck, isFindSecond);
                        break;
                    #endregion

                    #region Dynamic Symbols - Number Input
                    // The number input searches its main address, then its state conditions, then
                    // its common settings.
                    case ObjectList.GraphicNumberInput:
                        GraphicNumberInput numInput = item as GraphicNumberInput;
                        string numInputName = ObjectFunc.GetObjectType(item) + numInput.GraphicLayer.ObjectName;
                        int numInputkey = numInput.GraphicLayer.ObjectKey;

                        // The main address is checked before the state conditions, so its hit is
                        // reported first.
                        CoreAddressDataCheck(numInput.Address, FindHeader + Module.GetAppResource("__SYS_0201"), Pdata, Screen, numInputkey, ScreenInclude, numInputName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                        // The state conditions are searched only when the list has entries.
                        if (numInput.StateConditions.Count != 0)
                        {
                            // stateCondition is looked up once per object and reused in every
                            // condition label.
                            string stateCondition = Module.GetAppResource("__SYS_0702");
                            foreach (GraphicNumberDisplayConditions condition in numInput.StateConditions)
                            {
                                // Each list entry wraps its NumberTranser in Condition. Every
                                // check below reads only that wrapped condition.
                                NumberTranser condit = condition.Condition;
                                // For the second state condition, IndexOf gives 1 and index
                                // becomes "2". The header is then FindHeader, stateCondition, " -
                                // ", "2", __SYS_0552 and " - ", and one resource follows for the
                                // part checked.
                                string index = (numInput.StateConditions.IndexOf(condition) + 1).ToString();
                                // Label for this condition, e.g. "prefix + state text + " - " +
                                // "2" + suffix + " - "", followed by the part of the condition
                                // that matched.
                                string header = FindHeader + stateCondition + " - " + index + Module.GetAppResource("__SYS_0552") + " - ";
                                // An address check needs both AddressInfo and its Address. If
                                // either is null, only the address check is skipped, and the
                                // middle value and range checks below still run.
                                if (condit.AddressInfo != null)
                                    if (condit.AddressInfo.Address != null)
                                        CoreAddressDataCheck(condit.AddressInfo.Address, header + Module.GetAppResource("__SYS_0521"), Pdata, Screen, numInputkey, ScreenInclude, numInputName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);


                                // The middle value and the range start and end are each optional,
                                // so each is checked only when set.
                                if (condit.MiddleValue != null)
                                {
                                    NumberData Diva_B = condit.MiddleValue;
                                    // The middle value label is the header plus __SYS_0683.
                                    CoreNumberDataCheck(Diva_B, header + Module.GetAppResource("__SYS_0683"), Pdata, Screen, numInputkey, ScreenInclude, numInputName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                }

                                // The range bounds follow the same rule as in the word lamp: a
                                // null area skips both, and a present area checks each bound
                                // separately.
                                if (condit.NumberArea != null)
                                {
                                    if (condit.NumberArea.StartValue != null)
                                    {
                                        NumberData Diva_A = condit.NumberArea.StartValue;
                                        CoreNumberDataCheck(Diva_A, header + Module.GetAppResource("__SYS_0684"), Pdata, Screen, numInputkey, ScreenInclude, numInputName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                    }

                                    if (condit.NumberArea.EndValue != null)
                                    {
                                        NumberData Diva_C = condit.NumberArea.EndValue;
                                        CoreNumberDataCheck(Diva_C, header + Module.GetAppResource("__SYS_0685"), Pdata, Screen, numInputkey, ScreenInclude, numInputName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                    }
                                }
                            }
                        }
                        //common settings
                        ObjectCheckClass numInputobjCheck = ObjectCheckCommonSetting(Pdata, numInput.Common, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        // The common settings come last, after every state condition.
                        CoreCommSeetingSearchResult(Pdata, Screen, numInput.GraphicLayer.ObjectKey, ScreenInclude, ObjectFunc.GetObjectType(item) + numInput.GraphicLayer.ObjectName, numInputobjCheck, isFindSecond);
                        break;
                    #endregion

                    #region Dynamic Symbols - Number Display
                    // The number display repeats the number input's search. Only its list is named
                    // Conditions instead of StateConditions.
                    case ObjectList.GraphicNumberDisplay:

                        GraphicNumberDisplay numDisplay = item as GraphicNumberDisplay;
                        string numDisplayName = ObjectFunc.GetObjectType(item) + numDisplay.GraphicLayer.ObjectName;
                        int numDisplaykey = numDisplay.GraphicLayer.ObjectKey;

                        // The number display uses the same search as the number input: its
                        // address, then each condition's address, middle value and range bounds.
                        CoreAddressDataCheck(numDisplay.Address, FindHeader + Module.GetAppResource("__SYS_0201"), Pdata, Screen, numDisplaykey, ScreenInclude, numDisplayName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                        // An empty list skips the loop and the stateCondition lookup. The main
                        // address above has already been checked either way.
                        if (numDisplay.Conditions.Count != 0)
                        {
                            string stateCondition = Module.GetAppResource("__SYS_0702");
                            foreach (GraphicNumberDisplayConditions condition in numDisplay.Conditions)
                            {
                                NumberTranser condit = condition.Condition;
                                // Numbering is one-based and comes from IndexOf, so the first
                                // condition is labelled "1".
                                string index = (numDisplay.Conditions.IndexOf(condition) + 1).ToString();
                                // The header is built exactly as in the number input, so a hit on
                                // condition 2 of a display and of an input carries the same label.
                                // The object label and key tell them apart.
                                string header = FindHeader + stateCondition + " - " + index + Module.GetAppResource("__SYS_0552") + " - ";
                                if (condit.AddressInfo != null)
                                    if (condit.AddressInfo.Address != null)
                                        CoreAddressDataCheck(condit.AddressInfo.Address, header + Module.GetAppResource("__SYS_0521"), Pdata, Screen, numDisplaykey, ScreenInclude, numDisplayName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);


                                if (condit.MiddleValue != null)
                                {
                                    NumberData Diva_B = condit.MiddleValue;
                                    CoreNumberDataCheck(Diva_B, header + Module.GetAppResource("__SYS_0683"), Pdata, Screen, numDisplaykey, ScreenInclude, numDisplayName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                }

                                if (condit.NumberArea != null)
                                {
                                    if (condit.NumberArea.StartValue != null)
                                    {
                                        NumberData Diva_A = condit.NumberArea.StartValue;
                                        CoreNumberDataCheck(Diva_A, header + Module.GetAppResource("__SYS_0684"), Pdata, Screen, numDisplaykey, ScreenInclude, numDisplayName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                    }

                                    if (condit.NumberArea.EndValue != null)
                                    {
                                        NumberData Diva_C = condit.NumberArea.EndValue;
                                        CoreNumberDataCheck(Diva_C, header + Module.GetAppResource("__SYS_0685"), Pdata, Screen, numDisplaykey, ScreenInclude, numDisplayName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                    }
                                }
                            }
                        }
                        //common settings
                        ObjectCheckClass numObjCheck = ObjectCheckCommonSetting(Pdata, numDisplay.Common, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        // The display's common settings are searched after its conditions, as for
                        // the input.
                        CoreCommSeetingSearchResult(Pdata, Screen, numDisplay.GraphicLayer.ObjectKey, ScreenInclude, ObjectFunc.GetObjectType(item) + numDisplay.GraphicLayer.ObjectName, numObjCheck, isFindSecond);
                        break;
                    #endregion

                    #region Dynamic Symbols - ASCII Input
                    // The ASCII input searches its main address, its conditions and then its
                    // common settings, like the number display.
                    case ObjectList.GraphicASCIIInput:

                        GraphicASCIIInput asciiInput = item as GraphicASCIIInput;
                        string asciiInputName = ObjectFunc.GetObjectType(item) + asciiInput.GraphicLayer.ObjectName;
                        int asciiInputkey = asciiInput.GraphicLayer.ObjectKey;

                        // The ASCII input repeats the number display's condition search over its
                        // own Conditions list.
                        CoreAddressDataCheck(asciiInput.Address, FindHeader + Module.GetAppResource("__SYS_0201"), Pdata, Screen, asciiInputkey, ScreenInclude, asciiInputName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                        // An empty Conditions list skips straight to the common settings.
                        if (asciiInput.Conditions.Count != 0)
                        {
                            string stateCondition = Module.GetAppResource("__SYS_0702");
                            foreach (GraphicNumberDisplayConditions condition in asciiInput.Conditions)
                            {
                                NumberTranser condit = condition.Condition;
                                // For the first condition IndexOf gives 0, so index is "1".
                                string index = (asciiInput.Conditions.IndexOf(condition) + 1).ToString();
                                string header = FindHeader + stateCondition + " - " + index + Module.GetAppResource("__SYS_0552") + " - ";
                                if (condit.AddressInfo != null)
                                    if (condit.AddressInfo.Address != null)
                                        CoreAddressDataCheck(condit.AddressInfo.Address, header + Module.GetAppResource("__SYS_0521"), Pdata, Screen, asciiInputkey, ScreenInclude, asciiInputName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);


                                if (condit.MiddleValue != null)
                                {
                                    NumberData Diva_B = condit.MiddleValue;
                                    CoreNumberDataCheck(Diva_B, header + Module.GetAppResource("__SYS_0683"), Pdata, Screen, asciiInputkey, ScreenInclude, asciiInputName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                }

                                if (condit.NumberArea != null)
                                {
                                    if (condit.NumberArea.StartValue != null)
                                    {
                                        NumberData Diva_A = condit.NumberArea.StartValue;
                                        CoreNumberDataCheck(Diva_A, header + Module.GetAppResource("__SYS_0684"), Pdata, Screen, asciiInputkey, ScreenInclude, asciiInputName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                    }

                                    if (condit.NumberArea.EndValue != null)
                                    {
                                        NumberData Diva_C = condit.NumberArea.EndValue;
                                        CoreNumberDataCheck(Diva_C, header + Module.GetAppResource("__SYS_0685"), Pdata, Screen, asciiInputkey, ScreenInclude, asciiInputName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                    }
                                }
                            }
                        }
                        //common settings
                        ObjectCheckClass asciiInputobjCheck = ObjectCheckCommonSetting(Pdata, asciiInput.Common, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        // The ASCII input's common settings are searched last.
                        CoreCommSeetingSearchResult(Pdata, Screen, asciiInput.GraphicLayer.ObjectKey, ScreenInclude, ObjectFunc.GetObjectType(item) + asciiInput.GraphicLayer.ObjectName, asciiInputobjCheck, isFindSecond);
                        break;
                    #endregion

                    #region Dynamic Symbols - ASCII Display
                    // The ASCII display uses the identical three-step search: address, conditions
                    // and common settings.
                    case ObjectList.GraphicASCIIDisplay:

                        GraphicASCIIDisplay asciiDisplay = item as GraphicASCIIDisplay;
                        string asciiDisplayName = ObjectFunc.GetObjectType(item) + asciiDisplay.GraphicLayer.ObjectName;
                        int asciiDisplaykey = asciiDisplay.GraphicLayer.ObjectKey;

                        // The ASCII display repeats the same condition search.
                        CoreAddressDataCheck(asciiDisplay.Address, FindHeader + Module.GetAppResource("__SYS_0201"), Pdata, Screen, asciiDisplaykey, ScreenInclude, asciiDisplayName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                        // As in the other condition lists, an empty list skips the loop.
                        if (asciiDisplay.Conditions.Count != 0)
                        {
                            string stateCondition = Module.GetAppResource("__SYS_0702");
                            foreach (GraphicNumberDisplayConditions condition in asciiDisplay.Conditions)
                            {
                                NumberTranser condit = condition.Condition;
                                string index = (asciiDisplay.Conditions.IndexOf(condition) + 1).ToString();
                                // The header joins FindHeader, the state condition text, the
                                // one-based number and __SYS_0552, and ends in " - " so that the
                                // part's resource follows directly.
                                string header = FindHeader + stateCondition + " - " + index + Module.GetAppResource("__SYS_0552") + " - ";
                                if (condit.AddressInfo != null)
                                    if (condit.AddressInfo.Address != null)
                                        CoreAddressDataCheck(condit.AddressInfo.Address, header + Module.GetAppResource("__SYS_0521"), Pdata, Screen, asciiDisplaykey, ScreenInclude, asciiDisplayName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);


                                if (condit.MiddleValue != null)
                                {
                                    NumberData Diva_B = condit.MiddleValue;
                                    CoreNumberDataCheck(Diva_B, header + Module.GetAppResource("__SYS_0683"), Pdata, Screen, asciiDisplaykey, ScreenInclude, asciiDisplayName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                }

                                if (condit.NumberArea != null)
                                {
                                    if (condit.NumberArea.StartValue != null)
                                    {
                                        NumberData Diva_A = condit.NumberArea.StartValue;
                                        CoreNumberDataCheck(Diva_A, header + Module.GetAppResource("__SYS_0684"), Pdata, Screen, asciiDisplaykey, ScreenInclude, asciiDisplayName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                    }

                                    if (condit.NumberArea.EndValue != null)
                                    {
                                        NumberData Diva_C = condit.NumberArea.EndValue;
                                        CoreNumberDataCheck(Diva_C, header + Module.GetAppResource("__SYS_0685"), Pdata, Screen, asciiDisplaykey, ScreenInclude, asciiDisplayName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                    }
                                }
                            }
                        }
                        //common settings
                        ObjectCheckClass asciiDispobjCheck = ObjectCheckCommonSetting(Pdata, asciiDisplay.Common, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        // The ASCII display's common settings come last.
                        CoreCommSeetingSearchResult(Pdata, Screen, asciiDisplay.GraphicLayer.ObjectKey, ScreenInclude, ObjectFunc.GetObjectType(item) + asciiDisplay.GraphicLayer.ObjectName, asciiDispobjCheck, isFindSecond);
                        break;
                    #endregion

                    #region Dynamic Symbols - Window 
                    #region Dynamic Symbols - Bit Std Value Window 
                    case ObjectList.GraphicBitWindows:
                        // The bit window has one specific setting,
                        // FunctionSetting.BitWindow.Address, checked with the main-address label.
                        GraphicBitWindows bitWin = item as GraphicBitWindows;
                        string bitWinName = ObjectFunc.GetObjectType(item) + bitWin.GraphicLayer.ObjectName;
                        int bitWinkey = bitWin.GraphicLayer.ObjectKey;

                        // The bit window's single address sits under FunctionSetting.BitWindow.
                        CoreAddressDataCheck(bitWin.FunctionSetting.BitWindow.Address, FindHeader + Module.GetAppResource("__SYS_0201"), Pdata, Screen, bitWinkey, ScreenInclude, bitWinName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                        //common settings
                        ObjectCheckClass bitWinobjCheck = ObjectCheckCommonSetting(Pdata, bitWin.Common, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        // The common settings are searched for every bit window.
                        CoreCommSeetingSearchResult(Pdata, Screen, bitWin.GraphicLayer.ObjectKey, ScreenInclude, ObjectFunc.GetObjectType(item) + bitWin.GraphicLayer.ObjectName, bitWinobjCheck, isFindSecond);
                        break;
                    #endregion

                    #region Dynamic Symbols - Word Std Value Window 
                    case ObjectList.GraphicWordWindows:
                        GraphicWordWindows wordWin = item as GraphicWordWindows;
                        // wordSetting is taken before the label and key are built. The address is
                        // three levels down, at Address.AddressInfo.Address.
                        WordWindowSetting wordSetting = wordWin.FunctionSetting.WordWindow;
                        string wordWinName = ObjectFunc.GetObjectType(item) + wordWin.GraphicLayer.ObjectName;
                        int wordWinkey = wordWin.GraphicLayer.ObjectKey;

                        // The word window's address is always searched.
                        CoreAddressDataCheck(wordSetting.Address.AddressInfo.Address, FindHeader + Module.GetAppResource("__SYS_0201"), Pdata, Screen, wordWinkey, ScreenInclude, wordWinName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                        // The screen ID conditions are searched only in DIVA mode. Other window
                        // conditions use no per-condition values here.
                        if (wordSetting.WindowCondition == WordWindowCondition.DIVA)
                        {
                            // Each screen ID condition is searched like a state condition: its
                            // address, middle value, range start and range end, in that order.
                            foreach (WordWindowsConditionInfo info in wordSetting.ScreenIDConditions)
                            {
                                NumberTranser condit = info.Condition;
                                // cmode1 holds the one-based number as text. For the first
                                // condition it is "1", and the label starts with __SYS_0351, a
                                // space, "1", __SYS_0552 and a space.
                                string cmode1 = (wordSetting.ScreenIDConditions.IndexOf(info) + 1).ToString();
                                // Per-condition label built from the condition's one-based number.
                                // Unlike the other labels in this method, it has no FindHeader
                                // prefix.
                                string stateCondition = Module.GetAppResource("__SYS_0351") + " " + cmode1 + Module.GetAppResource("__SYS_0552") + " ";
                                if (condit.AddressInfo != null)
                                    if (condit.AddressInfo.Address != null)
                                        CoreAddressDataCheck(condit.AddressInfo.Address, stateCondition + Module.GetAppResource("__SYS_0521"), Pdata, Screen, wordWinkey, ScreenInclude, wordWinName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);


                                // The middle value label is stateCondition plus __SYS_0683.
                                if (condit.MiddleValue != null)
                                {
                                    NumberData Diva_B = condit.MiddleValue;
                                    CoreNumberDataCheck(Diva_B, stateCondition + Module.GetAppResource("__SYS_0683"), Pdata, Screen, wordWinkey, ScreenInclude, wordWinName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                }

                                // A null NumberArea skips both bounds, and a present one tests
                                // each bound on its own.
                                if (condit.NumberArea != null)
                                {
                                    if (condit.NumberArea.StartValue != null)
                                    {
                                        NumberData Diva_A = condit.NumberArea.StartValue;
                                        CoreNumberDataCheck(Diva_A, stateCondition + Module.GetAppResource("__SYS_0684"), Pdata, Screen, wordWinkey, ScreenInclude, wordWinName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                    }

                                    if (condit.NumberArea.EndValue != null)
                                    {
                                        NumberData Diva_C = condit.NumberArea.EndValue;
                                        CoreNumberDataCheck(Diva_C, stateCondition + Module.GetAppResource("__SYS_0685"), Pdata, Screen, wordWinkey, ScreenInclude, wordWinName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                    }
                                }
                            }
                        }
                        //common settings
                        ObjectCheckClass wordWinobjCheck = ObjectCheckCommonSetting(Pdata, wordWin.Common, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        // The word window's common settings are searched in every WindowCondition
                        // mode.
                        CoreCommSeetingSearchResult(Pdata, Screen, wordWin.GraphicLayer.ObjectKey, ScreenInclude, ObjectFunc.GetObjectType(item) + wordWin.GraphicLayer.ObjectName, wordWinobjCheck, isFindSecond);
                        break;
                    #endregion
                    #endregion

                    #region Dynamic Symbols - Message 
                    #region Dynamic Symbols - Bit Msg 
                    // The bit message has one specific address, then its common settings.
                    case ObjectList.GraphicBitMeg:
                        GraphicBitMeg bitMeg = item as GraphicBitMeg;
                        string bitMegName = ObjectFunc.GetObjectType(item) + bitMeg.GraphicLayer.ObjectName;
                        int bitMegkey = bitMeg.GraphicLayer.ObjectKey;

                        // The label is the shared main-address label, FindHeader plus __SYS_0201.
                        CoreAddressDataCheck(bitMeg.Address, FindHeader + Module.GetAppResource("__SYS_0201"), Pdata, Screen, bitMegkey, ScreenInclude, bitMegName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);

                        //common settings
                        ObjectCheckClass bitMegobjCheck = ObjectCheckCommonSetting(Pdata, bitMeg.Common, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        CoreCommSeetingSearchResult(Pdata, Screen, bitMeg.GraphicLayer.ObjectKey, ScreenInclude, ObjectFunc.GetObjectType(item) + bitMeg.GraphicLayer.ObjectName, bitMegobjCheck, isFindSecond);

                        break;
                    #endregion

                    #region Dynamic Symbols - Word Msg 
                    // The word message's address sits at Address.Address, and its condition values
                    // are searched only in DIVA mode.
                    case ObjectList.GraphicWordMeg:
                        GraphicWordMeg wordMeg = item as GraphicWordMeg;
                        string wordMegName = ObjectFunc.GetObjectType(item) + wordMeg.GraphicLayer.ObjectName;
                        int wordMegkey = wordMeg.GraphicLayer.ObjectKey;

                        // The word message's address is always searched. Its condition values are
                        // searched only in DIVA mode.
                        CoreAddressDataCheck(wordMeg.Address.Address, FindHeader + Module.GetAppResource("__SYS_0201"), Pdata, Screen, wordMegkey, ScreenInclude, wordMegName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                        // For any MegSelected value other than DIVA, the conditions list is not
                        // visited at all.
                        if (wordMeg.MegSelected == WordMessageSelected.DIVA)
                        {
                            // Only the middle value and range bounds of each condition are
                            // searched here; the condition's address is not checked.
                            foreach (GraphicWordMegConditions item1 in wordMeg.Conditions)
                            {
                                NumberTranser condit = item1.Condition;
                                // For the third condition, IndexOf gives 2 and cmode1 is "3", so
                                // its labels begin with __SYS_0351, a space, "3", __SYS_0552 and a
                                // space. This is the same form as the word window's labels.
                                string cmode1 = (wordMeg.Conditions.IndexOf(item1) + 1).ToString();
                                string stateCondition = Module.GetAppResource("__SYS_0351") + " " + cmode1 + Module.GetAppResource("__SYS_0552") + " ";

                                // The middle value comes first, then the range start and end, each
                                // only when present.
                                if (condit.MiddleValue != null)
                                {
                                    NumberData Diva_B = condit.MiddleValue;
                                    CoreNumberDataCheck(Diva_B, stateCondition + Module.GetAppResource("__SYS_0683"), Pdata, Screen, wordMegkey, ScreenInclude, wordMegName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                }

                                if (condit.NumberArea != null)
                                {
                                    if (condit.NumberArea.StartValue != null)
                                    {
                                        NumberData Diva_A = condit.NumberArea.StartValue;
                                        CoreNumberDataCheck(Diva_A, stateCondition + Module.GetAppResource("__SYS_0684"), Pdata, Screen, wordMegkey, ScreenInclude, wordMegName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                    }

                                    if (condit.NumberArea.EndValue != null)
                                    {
                                        NumberData Diva_C = condit.NumberArea.EndValue;
                                        CoreNumberDataCheck(Diva_C, stateCondition + Module.GetAppResource("__SYS_0685"), Pdata, Screen, wordMegkey, ScreenInclude, wordMegName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                    }
                                }
                            }
                        }
                        //common settings
                        ObjectCheckClass wordMegobjCheck = ObjectCheckCommonSetting(Pdata, wordMeg.Common, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        // The common settings are searched for every word message, in any mode.
                        CoreCommSeetingSearchResult(Pdata, Screen, wordMeg.GraphicLayer.ObjectKey, ScreenInclude, ObjectFunc.GetObjectType(item) + wordMeg.GraphicLayer.ObjectName, wordMegobjCheck, isFindSecond);
                        break;
                    #endregion
                    #endregion

                    #region Dynamic Symbols - BarGraph
                    // The bar graph searches its value address, its range when set, and then its
                    // common settings.
                    case ObjectList.GraphicPanelRect:
                        GraphicPanelRect panelRect = item as GraphicPanelRect;
                        string panelRectName = ObjectFunc.GetObjectType(item) + panelRect.GraphicLayer.ObjectName;
                        int panelRectkey = panelRect.GraphicLayer.ObjectKey;

                        // The bar graph's value address is always searched.
                        CoreAddressDataCheck(panelRect.Address.AddressInfo.Address, FindHeader + Module.GetAppResource("__SYS_0201"), Pdata, Screen, panelRectkey, ScreenInclude, panelRectName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                        // The range start and end are searched only when a number area is set.
                        // Both bounds are then passed to the check together.
                        if (panelRect.Address.NumberArea != null)
                        {
                            // StartValue and EndValue use the labels FindHeader plus __SYS_0703
                            // and FindHeader plus __SYS_0704. The trends use the same endings for
                            // their minimum and maximum.
                            CoreNumberDataCheck(panelRect.Address.NumberArea.StartValue, FindHeader + Module.GetAppResource("__SYS_0703"), Pdata, Screen, panelRectkey, ScreenInclude, panelRectName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                            CoreNumberDataCheck(panelRect.Address.NumberArea.EndValue, FindHeader + Module.GetAppResource("__SYS_0704"), Pdata, Screen, panelRectkey, ScreenInclude, panelRectName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                        }
                        //common settings
                        ObjectCheckClass panelRectobjCheck = ObjectCheckCommonSetting(Pdata, panelRect.Common, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        // The common settings are searched whether or not a number area was set.
                        CoreCommSeetingSearchResult(Pdata, Screen, panelRect.GraphicLayer.ObjectKey, ScreenInclude, ObjectFunc.GetObjectType(item) + panelRect.GraphicLayer.ObjectName, panelRectobjCheck, isFindSecond);
                        break;


                    // The statistics graph contributes only its value address besides its common
                    // settings.
                    case ObjectList.GraphicStatisticsGraph:

                        // The statistics graph searches its single address and then its common
                        // settings.
                        GraphicStatisticsGraph staticGraph = item as GraphicStatisticsGraph;
                        string staticGraphName = ObjectFunc.GetObjectType(item) + staticGraph.GraphicLayer.ObjectName;
                        int staticGraphkey = staticGraph.GraphicLayer.ObjectKey;

                        // The address here is at Address.Address, one level shallower than the bar
                        // graph's Address.AddressInfo.Address.
                        CoreAddressDataCheck(staticGraph.Address.Address, FindHeader + Module.GetAppResource("__SYS_0201"), Pdata, Screen, staticGraphkey, ScreenInclude, staticGraphName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                        //common settings
                        ObjectCheckClass staticGraphobjCheck = ObjectCheckCommonSetting(Pdata, staticGraph.Common, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        CoreCommSeetingSearchResult(Pdata, Screen, staticGraph.GraphicLayer.ObjectKey, ScreenInclude, ObjectFunc.GetObjectType(item) + staticGraph.GraphicLayer.ObjectName, staticGraphobjCheck, isFindSecond);
                        break;

                    // The pie follows the bar graph step for step: address, optional range and
                    // common settings.
                    case ObjectList.GraphicPie:
                        GraphicPie pie = item as GraphicPie;
                        string pieName = ObjectFunc.GetObjectType(item) + pie.GraphicLayer.ObjectName;
                        int piekey = pie.GraphicLayer.ObjectKey;

                        // The pie uses the same pattern as the bar graph: the address, then the
                        // range bounds when a number area exists.
                        CoreAddressDataCheck(pie.Address.AddressInfo.Address, FindHeader + Module.GetAppResource("__SYS_0201"), Pdata, Screen, piekey, ScreenInclude, pieName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                        // Without a NumberArea, neither bound is passed on, and only the address
                        // and common settings are searched.
                        if (pie.Address.NumberArea != null)
                        {
                            CoreNumberDataCheck(pie.Address.NumberArea.StartValue, FindHeader + Module.GetAppResource("__SYS_0703"), Pdata, Screen, piekey, ScreenInclude, pieName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                            CoreNumberDataCheck(pie.Address.NumberArea.EndValue, FindHeader + Module.GetAppResource("__SYS_0704"), Pdata, Screen, piekey, ScreenInclude, pieName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                        }
                        //common settings
                        ObjectCheckClass pieobjCheck = ObjectCheckCommonSetting(Pdata, pie.Common, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        CoreCommSeetingSearchResult(Pdata, Screen, pie.GraphicLayer.ObjectKey, ScreenInclude, ObjectFunc.GetObjectType(item) + pie.GraphicLayer.ObjectName, pieobjCheck, isFindSecond);
                        break;

                    // The panel circle is the third object with the bar graph's search pattern.
                    case ObjectList.GraphicPanelCircle:
                        GraphicPanelCircle panelCircle = item as GraphicPanelCircle;
                        string panelCircleName = ObjectFunc.GetObjectType(item) + panelCircle.GraphicLayer.ObjectName;
                        int panelCirclekey = panelCircle.GraphicLayer.ObjectKey;

                        // The panel circle uses the same address and range pattern.
                        CoreAddressDataCheck(panelCircle.Address.AddressInfo.Address, FindHeader + Module.GetAppResource("__SYS_0201"), Pdata, Screen, panelCirclekey, ScreenInclude, panelCircleName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                        // The range labels reuse __SYS_0703 and __SYS_0704, the same endings as
                        // the bar graph and the pie.
                        if (panelCircle.Address.NumberArea != null)
                        {
                            CoreNumberDataCheck(panelCircle.Address.NumberArea.StartValue, FindHeader + Module.GetAppResource("__SYS_0703"), Pdata, Screen, panelCirclekey, ScreenInclude, panelCircleName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                            CoreNumberDataCheck(panelCircle.Address.NumberArea.EndValue, FindHeader + Module.GetAppResource("__SYS_0704"), Pdata, Screen, panelCirclekey, ScreenInclude, panelCircleName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                        }
                        //common settings
                        ObjectCheckClass panelCircleobjCheck = ObjectCheckCommonSetting(Pdata, panelCircle.Common, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        CoreCommSeetingSearchResult(Pdata, Screen, panelCircle.GraphicLayer.ObjectKey, ScreenInclude, ObjectFunc.GetObjectType(item) + panelCircle.GraphicLayer.ObjectName, panelCircleobjCheck, isFindSecond);
                        break;
                    #endregion


                    case ObjectList.GraphicRealTrend:
                        // The real-time trend searches, in order: minimum and maximum, the warning
                        // limits, each data entry's address, display count and delay, the
                        // reference lines, and then the common settings.
                        GraphicRealTrend rTrend = item as GraphicRealTrend;
                        string rTrendName = ObjectFunc.GetObjectType(item) + rTrend.GraphicLayer.ObjectName;
                        int rTrendkey = rTrend.GraphicLayer.ObjectKey;

                        // The trend's minimum and maximum are number settings, searched because
                        // they may hold a device reference.
                        CoreNumberDataCheck(rTrend.MinData, FindHeader + Module.GetAppResource("__SYS_0703"), Pdata, Screen, rTrendkey, ScreenInclude, rTrendName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                        // The maximum follows the minimum, and both are checked for every trend,
                        // whatever else is set.
                        CoreNumberDataCheck(rTrend.MaxData, FindHeader + Module.GetAppResource("__SYS_0704"), Pdata, Screen, rTrendkey, ScreenInclude, rTrendName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                        // The warning limits count only when warnings are enabled.
                        if (rTrend.UseWarring)
                        {
                            // WarningUp and WarningDown are labelled with __SYS_0705 and
                            // __SYS_0706. Both are skipped together when UseWarring is false.
                            CoreNumberDataCheck(rTrend.WarningUp, FindHeader + Module.GetAppResource("__SYS_0705"), Pdata, Screen, rTrendkey, ScreenInclude, rTrendName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                            CoreNumberDataCheck(rTrend.WarningDown, FindHeader + Module.GetAppResource("__SYS_0706"), Pdata, Screen, rTrendkey, ScreenInclude, rTrendName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                        }
                        // Each data line's address is searched, numbered from 1 in its label. A
                        // null or empty list is skipped.
                        if (rTrend.AddressInfos != null && rTrend.AddressInfos.Count != 0)
                        {
                            // iRTDM and ecm are looked up once per trend. The second data entry's
                            // label is FindHeader, iRTDM, a space, "2" and ecm.
                            string iRTDM = Module.GetAppResource("__SYS_0707");
                            string ecm = Module.GetAppResource("__SYS_0552");
                            foreach (GraphicRealTrendAddressInfo item2 in rTrend.AddressInfos)
                            {
                                // Here index is an int and is turned into text only when the label
                                // is built.
                                int index = rTrend.AddressInfos.IndexOf(item2) + 1;
                                string header = FindHeader + iRTDM + " " + index.ToString() + ecm;
                                // AddressEx is the entry's address setting and goes to
                                // CoreAddressDataCheck with the entry's numbered label.
                                CoreAddressDataCheck(item2.AddressEx, header, Pdata, Screen, rTrendkey, ScreenInclude, rTrendName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                            }
                        }
                        // The display count and acquisition delay are searched for every trend,
                        // whatever other options are set.
                        CoreNumberDataCheck(rTrend.DataDisplayCount, Module.GetAppResource("__SYS_0708") + " - " + Module.GetAppResource("__SYS_0709"), Pdata, Screen, rTrendkey, ScreenInclude, rTrendName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                        // Both of these labels start with __SYS_0708, carry no FindHeader prefix
                        // and differ only in __SYS_0709 or __SYS_0710.
                        CoreNumberDataCheck(rTrend.DataGetDelay, Module.GetAppResource("__SYS_0708") + " - " + Module.GetAppResource("__SYS_0710"), Pdata, Screen, rTrendkey, ScreenInclude, rTrendName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                        // The reference line values are searched only when reference lines are
                        // enabled.
                        if (rTrend.UseRefLine)
                        {
                            // irt already ends in " - ", so the first reference line's label is
                            // __SYS_0711, " - ", "1" and ecm.
                            string irt = Module.GetAppResource("__SYS_0711") + " - ";
                            string ecm = Module.GetAppResource("__SYS_0552");
                            // Each reference line's Address is a number setting, so it goes to
                            // CoreNumberDataCheck and not to the address check.
                            foreach (GraphicRealTrendRefLineInfo item2 in rTrend.RefLineinfos)
                            {
                                int index = rTrend.RefLineinfos.IndexOf(item2) + 1;
                                string header = irt + index.ToString() + ecm;
                                CoreNumberDataCheck(item2.Address, header, Pdata, Screen, rTrendkey, ScreenInclude, rTrendName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                            }
                        }
                        //common settings
                        ObjectCheckClass rTrendobjCheck = ObjectCheckCommonSetting(Pdata, rTrend.Common, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        // The trend's common settings are searched last, after every entry and
                        // reference line.
                        CoreCommSeetingSearchResult(Pdata, Screen, rTrend.GraphicLayer.ObjectKey, ScreenInclude, ObjectFunc.GetObjectType(item) + rTrend.GraphicLayer.ObjectName, rTrendobjCheck, isFindSecond);
                        break;

                    case ObjectList.GraphicRealDistribution:
                        // The real-time distribution searches each entry in its Infos list, then
                        // its display count and delay, then its common settings.
                        GraphicRealDistribution rDist = item as GraphicRealDistribution;
                        string rDistName = ObjectFunc.GetObjectType(item) + rDist.GraphicLayer.ObjectName;
                        int rdistkey = rDist.GraphicLayer.ObjectKey;

                        // Each distribution entry is searched: the control device, the watch
                        // address, the watch count, and the offset when UseOffset is set.
                        if (rDist.Infos != null && rDist.Infos.Count != 0)
                        {
                            // idm uses the same resource, __SYS_0707, as the trend's data entry
                            // label.
                            string idm = Module.GetAppResource("__SYS_0707");
                            string ecm = Module.GetAppResource("__SYS_0552");
                            foreach (GraphicRealDistributionInfo item2 in rDist.Infos)
                            {
                                int index = rDist.Infos.IndexOf(item2) + 1;
                                // For the first entry the header is FindHeader, idm, " - ", "1"
                                // and ecm. Each setting below adds " - " and its own resource.
                                string header = FindHeader + idm + " - " + index.ToString() + ecm;
                                // ControlDeviceEx.Address and WatchAddressEx are addresses and go
                                // to CoreAddressDataCheck. WatchDeviceCount and OffsetInfo are
                                // number settings and go to CoreNumberDataCheck.
                                CoreAddressDataCheck(item2.ControlDeviceEx.Address, header + " - " + Module.GetAppResource("__SYS_0712"), Pdata, Screen, rdistkey, ScreenInclude, rDistName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                CoreAddressDataCheck(item2.WatchAddressEx, header + " - " + Module.GetAppResource("__SYS_0713"), Pdata, Screen, rdistkey, ScreenInclude, rDistName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                CoreNumberDataCheck(item2.WatchDeviceCount, header + " - " + Module.GetAppResource("__SYS_0714"), Pdata, Screen, rdistkey, ScreenInclude, rDistName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                // OffsetInfo is searched only when this entry's UseOffset is set.
                                // Other entries decide for themselves.
                                if (item2.UseOffset)
                                {
                                    CoreNumberDataCheck(item2.OffsetInfo, header + " - " + Module.GetAppResource("__SYS_0715"), Pdata, Screen, rdistkey, ScreenInclude, rDistName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                }
                                // A BAR graph searches its per-entry warning limits, and only when
                                // warnings are enabled. Every other graph type searches the X
                                // range instead.
                                if (rDist.GraphType == DistributeGraphType.Bar)
                                {
                                    // Example: a Bar graph entry with UseWarning false checks
                                    // neither warning limit nor the X range.
                                    if (item2.UseWarning)
                                    {
                                        CoreNumberDataCheck(item2.WarningUP, header + " - " + Module.GetAppResource("__SYS_0705"), Pdata, Screen, rdistkey, ScreenInclude, rDistName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                        CoreNumberDataCheck(item2.WarningDown, header + " - " + Module.GetAppResource("__SYS_0706"), Pdata, Screen, rdistkey, ScreenInclude, rDistName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                    }
                                }
                                else
                                {
                                    // XMin and XMax use the labels header, " - ", and __SYS_0716
                                    // or __SYS_0717.
                                    CoreNumberDataCheck(item2.XMin, header + " - " + Module.GetAppResource("__SYS_0716"), Pdata, Screen, rdistkey, ScreenInclude, rDistName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                    CoreNumberDataCheck(item2.XMax, header + " - " + Module.GetAppResource("__SYS_0717"), Pdata, Screen, rdistkey, ScreenInclude, rDistName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                }
                                // The Y range is searched for every entry, whatever the graph
                                // type.
                                CoreNumberDataCheck(item2.YMin, Module.GetAppResource("__SYS_0718"), Pdata, Screen, rdistkey, ScreenInclude, rDistName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                // The Y range labels here are __SYS_0718 and __SYS_0719 alone,
                                // without the entry header built above.
                                CoreNumberDataCheck(item2.YMax, Module.GetAppResource("__SYS_0719"), Pdata, Screen, rdistkey, ScreenInclude, rDistName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                            }
                        }

                        // The display count and delay are checked once per object, after all
                        // entries.
                        CoreNumberDataCheck(rDist.DataDisplayCount, Module.GetAppResource("__SYS_0708") + " - " + Module.GetAppResource("__SYS_0709"), Pdata, Screen, rdistkey, ScreenInclude, rDistName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                        // These two checks run even when Infos is null or empty.
                        CoreNumberDataCheck(rDist.DataGetDelay, Module.GetAppResource("__SYS_0708") + " - " + Module.GetAppResource("__SYS_0710"), Pdata, Screen, rdistkey, ScreenInclude, rDistName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                        //common settings
                        ObjectCheckClass rDistobjCheck = ObjectCheckCommonSetting(Pdata, rDist.Common, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        // The distribution's common settings are searched last.
                        CoreCommSeetingSearchResult(Pdata, Screen, rDist.GraphicLayer.ObjectKey, ScreenInclude, ObjectFunc.GetObjectType(item) + rDist.GraphicLayer.ObjectName, rDistobjCheck, isFindSecond);
                        break;

                    case ObjectList.GraphicLoggingTrend:
                        // The logging trend searches its minimum, maximum and warnings, its
                        // condition device, its display count and delay, its reference lines, its
                        // cursor device and then its common settings.
                        GraphicLoggingTrend rLTrend = item as GraphicLoggingTrend;
                        string rLTrendName = ObjectFunc.GetObjectType(item) + rLTrend.GraphicLayer.ObjectName;
                        int rLTrendkey = rLTrend.GraphicLayer.ObjectKey;

                        // The minimum and maximum use the same labels as the real-time trend,
                        // FindHeader plus __SYS_0703 or __SYS_0704.
                        CoreNumberDataCheck(rLTrend.MinData, FindHeader + Module.GetAppResource("__SYS_0703"), Pdata, Screen, rLTrendkey, ScreenInclude, rLTrendName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                        CoreNumberDataCheck(rLTrend.MaxData, FindHeader + Module.GetAppResource("__SYS_0704"), Pdata, Screen, rLTrendkey, ScreenInclude, rLTrendName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                        // Both warning limits are skipped together when UseWarring is false.
                        if (rLTrend.UseWarring)
                        {
                            CoreNumberDataCheck(rLTrend.WarningUp, FindHeader + Module.GetAppResource("__SYS_0705"), Pdata, Screen, rLTrendkey, ScreenInclude, rLTrendName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                            CoreNumberDataCheck(rLTrend.WarningDown, FindHeader + Module.GetAppResource("__SYS_0706"), Pdata, Screen, rLTrendkey, ScreenInclude, rLTrendName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                        }
                        // The condition device is searched only when the display is driven by a
                        // device.
                        if (rLTrend.DisplayCondition == LoggingTrendDisplayCondition.DEVICE_MODE)
                        {
                            // The condition device label is FindHeader plus __SYS_0720.
                            CoreAddressDataCheck(rLTrend.ConditionDevice, FindHeader + Module.GetAppResource("__SYS_0720"), Pdata, Screen, rLTrendkey, ScreenInclude, rLTrendName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                        }
                        // The display count and delay are searched for every logging trend, with
                        // the same unprefixed labels as the real-time trend.
                        CoreNumberDataCheck(rLTrend.DataDisplayCount, Module.GetAppResource("__SYS_0708") + " - " + Module.GetAppResource("__SYS_0709"), Pdata, Screen, rLTrendkey, ScreenInclude, rLTrendName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                        CoreNumberDataCheck(rLTrend.DataGetDelay, Module.GetAppResource("__SYS_0708") + " - " + Module.GetAppResource("__SYS_0710"), Pdata, Screen, rLTrendkey, ScreenInclude, rLTrendName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                        if (rLTrend.UseRefLine)
                        {
                            string irt = Module.GetAppResource("__SYS_0711") + " - ";
                            string ecm = Module.GetAppResource("__SYS_0552");
                            // Each reference line's Address goes to the number check, numbered
                            // from 1 in its label.
                            foreach (GraphicRealTrendRefLineInfo item2 in rLTrend.RefLineinfos)
                            {
                                int index = rLTrend.RefLineinfos.IndexOf(item2) + 1;
                                string header = irt + index.ToString() + ecm;
                                CoreNumberDataCheck(item2.Address, header, Pdata, Screen, rLTrendkey, ScreenInclude, rLTrendName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                            }
                        }
                        // The cursor save device is searched only when the cursor is enabled.
                        if (rLTrend.UseCursor)
                        {
                            // The cursor label joins __SYS_0614, __SYS_0721 and __SYS_0722 with "
                            // - " and has no FindHeader prefix.
                            CoreAddressDataCheck(rLTrend.CursorSaveDevice, Module.GetAppResource("__SYS_0614") + " - " + Module.GetAppResource("__SYS_0721") + " - " + Module.GetAppResource("__SYS_0722"), Pdata, Screen, rLTrendkey, ScreenInclude, rLTrendName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                        }
                        //common settings
                        ObjectCheckClass rLTrendobjCheck = ObjectCheckCommonSetting(Pdata, rLTrend.Common, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        // The logging trend's common settings come last.
                        CoreCommSeetingSearchResult(Pdata, Screen, rLTrend.GraphicLayer.ObjectKey, ScreenInclude, ObjectFunc.GetObjectType(item) + rLTrend.GraphicLayer.ObjectName, rLTrendobjCheck, isFindSecond);
                        break;

                    case ObjectList.GraphicLoggingDistribution:
                        // The logging distribution searches number values per entry, then its
                        // display count and delay, then its common settings.
                        GraphicLoggingDistribution rLDist = item as GraphicLoggingDistribution;
                        string rLDistName = ObjectFunc.GetObjectType(item) + rLDist.GraphicLayer.ObjectName;
                        int rLdistkey = rLDist.GraphicLayer.ObjectKey;

                        // This case follows the real-time distribution, except that no per-entry
                        // address is searched, only number values. Infos is not null-checked here.
                        if (rLDist.Infos.Count != 0)
                        {
                            // idm and ecm are looked up only when the list has entries.
                            string idm = Module.GetAppResource("__SYS_0707");
                            string ecm = Module.GetAppResource("__SYS_0552");
                            foreach (GraphicLoggingDistributionInfo item2 in rLDist.Infos)
                            {
                                int index = rLDist.Infos.IndexOf(item2) + 1;
                                // This header already ends in " - ", so each resource follows it
                                // directly. Unlike the real-time distribution, the Y labels here
                                // carry the header as well.
                                string header = FindHeader + idm + " - " + index.ToString() + ecm + " - ";
                                // Example: a non-Bar graph entry checks XMin, XMax, YMin and YMax,
                                // while a Bar entry with UseWarning set checks WarningUP,
                                // WarningDown, YMin and YMax.
                                if (rLDist.GraphType == DistributeGraphType.Bar)
                                {
                                    if (item2.UseWarning)
                                    {
                                        CoreNumberDataCheck(item2.WarningUP, header + Module.GetAppResource("__SYS_0705"), Pdata, Screen, rLdistkey, ScreenInclude, rLDistName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                        CoreNumberDataCheck(item2.WarningDown, header + Module.GetAppResource("__SYS_0706"), Pdata, Screen, rLdistkey, ScreenInclude, rLDistName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                    }
                                }
                                else
                                {
                                    CoreNumberDataCheck(item2.XMin, header + Module.GetAppResource("__SYS_0716"), Pdata, Screen, rLdistkey, ScreenInclude, rLDistName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                    CoreNumberDataCheck(item2.XMax, header + Module.GetAppResource("__SYS_0717"), Pdata, Screen, rLdistkey, ScreenInclude, rLDistName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                }
                                CoreNumberDataCheck(item2.YMin, header + Module.GetAppResource("__SYS_0718"), Pdata, Screen, rLdistkey, ScreenInclude, rLDistName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                CoreNumberDataCheck(item2.YMax, header + Module.GetAppResource("__SYS_0719"), Pdata, Screen, rLdistkey, ScreenInclude, rLDistName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                            }
                        }

                        // The display count and delay are checked once per object, after the
                        // entries.
                        CoreNumberDataCheck(rLDist.DataDisplayCount, Module.GetAppResource("__SYS_0708") + " - " + Module.GetAppResource("__SYS_0709"), Pdata, Screen, rLdistkey, ScreenInclude, rLDistName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                        CoreNumberDataCheck(rLDist.DataGetDelay, Module.GetAppResource("__SYS_0708") + " - " + Module.GetAppResource("__SYS_0710"), Pdata, Screen, rLdistkey, ScreenInclude, rLDistName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                        //common settings
                        ObjectCheckClass rLDistobjCheck = ObjectCheckCommonSetting(Pdata, rLDist.Common, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        CoreCommSeetingSearchResult(Pdata, Screen, rLDist.GraphicLayer.ObjectKey, ScreenInclude, ObjectFunc.GetObjectType(item) + rLDist.GraphicLayer.ObjectName, rLDistobjCheck, isFindSecond);
                        break;

                    #region Application Symbols - List Editor
                    case ObjectList.Graphic_Tale_List_Editor:
                        // The list editor has one address, then its common settings.
                        GraphicTableListEditor tableEditor = item as GraphicTableListEditor;
                        string tableEditorName = ObjectFunc.GetObjectType(item) + tableEditor.GraphicLayer.ObjectName;
                        int tableEditorkey = tableEditor.GraphicLayer.ObjectKey;

                        // Table objects have one address setting, which is searched with the same
                        // label for the list editor and the table list.
                        CoreAddressDataCheck(tableEditor.Address, FindHeader + Module.GetAppResource("__SYS_0723"), Pdata, Screen, tableEditorkey, ScreenInclude, tableEditorName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);

                        //common settings
                        ObjectCheckClass tableEditorobjCheck = ObjectCheckCommonSetting(Pdata, tableEditor.Common, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        // The list editor's common settings are searched after its address.
                        CoreCommSeetingSearchResult(Pdata, Screen, tableEditor.GraphicLayer.ObjectKey, ScreenInclude, ObjectFunc.GetObjectType(item) + tableEditor.GraphicLayer.ObjectName, tableEditorobjCheck, isFindSecond);
                        break;
                    #endregion

                    #region Application Symbols - Table List
                    case ObjectList.Graphic_Tale_List:
                        // The table list is searched exactly like the list editor, with the same
                        // __SYS_0723 label.
                        GraphicTableList tableList = item as GraphicTableList;
                        string tableListName = ObjectFunc.GetObjectType(item) + tableList.GraphicLayer.ObjectName;
                        int tableListkey = tableList.GraphicLayer.ObjectKey;

                        CoreAddressDataCheck(tableList.Address, FindHeader + Module.GetAppResource("__SYS_0723"), Pdata, Screen, tableListkey, ScreenInclude, tableListName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);

                        //common settings
                        ObjectCheckClass tableListobjCheck = ObjectCheckCommonSetting(Pdata, tableList.Common, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        CoreCommSeetingSearchResult(Pdata, Screen, tableList.GraphicLayer.ObjectKey, ScreenInclude, ObjectFunc.GetObjectType(item) + tableList.GraphicLayer.ObjectName, tableListobjCheck, isFindSecond);
                        break;
                    #endregion

                    #region Application Symbols - Alarm Explorer
                    // The alarm explorer has no address settings of its own here, only common
                    // settings.
                    case ObjectList.GraphicAlarmExplorer:
                        // Only the explorer's common settings are passed to a check.
                        GraphicAlarmExplorer alarmExpo = item as GraphicAlarmExplorer;
                        //common settings
                        ObjectCheckClass alarmExpoobjCheck = ObjectCheckCommonSetting(Pdata, alarmExpo.Common, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        CoreCommSeetingSearchResult(Pdata, Screen, alarmExpo.GraphicLayer.ObjectKey, ScreenInclude, ObjectFunc.GetObjectType(item) + alarmExpo.GraphicLayer.ObjectName, alarmExpoobjCheck, isFindSecond);

                        break;

                    case ObjectList.GraphicLogAlarm:
                        // The alarm table searches its detail window position values only when a
                        // custom location is set, then its common settings.
                        GraphicLogAlarm alarmTable = item as GraphicLogAlarm;
                        string alarmTableName = ObjectFunc.GetObjectType(item) + alarmTable.GraphicLayer.ObjectName;
                        int alarmTablekey = alarmTable.GraphicLayer.ObjectKey;

                        // The detail window position values are searched only when a custom
                        // location is enabled.
                        if (alarmTable.Table.UseDetailWindowsLocation)
                        {
                            // The X and Y labels are FindHeader, __SYS_0724, " - " and then
                            // __SYS_0725 or __SYS_0726. Both values are number settings read from
                            // Table.
                            CoreNumberDataCheck(alarmTable.Table.DetailWindowsXPos, FindHeader + Module.GetAppResource("__SYS_0724") + " - " + Module.GetAppResource("__SYS_0725"), Pdata, Screen, alarmTablekey, ScreenInclude, alarmTableName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                            CoreNumberDataCheck(alarmTable.Table.DetailWindowsYPos, FindHeader + Module.GetAppResource("__SYS_0724") + " - " + Module.GetAppResource("__SYS_0726"), Pdata, Screen, alarmTablekey, ScreenInclude, alarmTableName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                        }
                        //common settings
                        ObjectCheckClass alarmTableobjCheck = ObjectCheckCommonSetting(Pdata, alarmTable.Common, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        CoreCommSeetingSearchResult(Pdata, Screen, alarmTable.GraphicLayer.ObjectKey, ScreenInclude, ObjectFunc.GetObjectType(item) + alarmTable.GraphicLayer.ObjectName, alarmTableobjCheck, isFindSecond);
                        break;
                    #endregion


                    #region Application Symbols - Recipe List
                    // The recipe list, digital clock, file manager, file list, history view and
                    // logging view search only their common settings.
                    case ObjectList.GraphicRecipeListEdit:
                        // No name or key local is made here. The label and key are read inline in
                        // the result call.
                        GraphicRecipeListEdit recpEdit = item as GraphicRecipeListEdit;
                        //common settings
                        ObjectCheckClass recpEditobjCheck = ObjectCheckCommonSetting(Pdata, recpEdit.Common, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        CoreCommSeetingSearchResult(Pdata, Screen, recpEdit.GraphicLayer.ObjectKey, ScreenInclude, ObjectFunc.GetObjectType(item) + recpEdit.GraphicLayer.ObjectName, recpEditobjCheck, isFindSecond);
                        break;

                    #endregion

                    #region Application Symbols - Digital Clock
                    case ObjectList.GraphicDigitalClock:
                        // The digital clock passes only its Common settings on.
                        GraphicDigitalClock digital = item as GraphicDigitalClock;
                        //common settings
                        ObjectCheckClass digitalobjCheck = ObjectCheckCommonSetting(Pdata, digital.Common, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        CoreCommSeetingSearchResult(Pdata, Screen, digital.GraphicLayer.ObjectKey, ScreenInclude, ObjectFunc.GetObjectType(item) + digital.GraphicLayer.ObjectName, digitalobjCheck, isFindSecond);
                        break;
                    #endregion

                    #region Application Symbols - File Manager
                    case ObjectList.GraphicFileManager:
                        // The file manager passes only its Common settings on.
                        GraphicFileManager fileMana = item as GraphicFileManager;
                        //common settings
                        ObjectCheckClass fileManaobjCheck = ObjectCheckCommonSetting(Pdata, fileMana.Common, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        CoreCommSeetingSearchResult(Pdata, Screen, fileMana.GraphicLayer.ObjectKey, ScreenInclude, ObjectFunc.GetObjectType(item) + fileMana.GraphicLayer.ObjectName, fileManaobjCheck, isFindSecond);
                        break;
                    #endregion

                    #region Application Symbols - FIle List
                    case ObjectList.GraphicFileList:
                        // The file list passes only its Common settings on.
                        GraphicFileList fileList = item as GraphicFileList;
                        //common settings
                        ObjectCheckClass fileListobjCheck = ObjectCheckCommonSetting(Pdata, fileList.Common, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        CoreCommSeetingSearchResult(Pdata, Screen, fileList.GraphicLayer.ObjectKey, ScreenInclude, ObjectFunc.GetObjectType(item) + fileList.GraphicLayer.ObjectName, fileListobjCheck, isFindSecond);
                        break;
                    #endregion

                    #region Application Symbols - Option List
                    case ObjectList.GraphicOptionList:
                        GraphicOptionList optionList = item as GraphicOptionList;
                        string optionListName = ObjectFunc.GetObjectType(item) + optionList.GraphicLayer.ObjectName;
                        // The option list has one address, StaticSelectedAddress, which is
                        // labelled FindHeader plus __SYS_0727.
                        int optionListkey = optionList.GraphicLayer.ObjectKey;

                        // Only the static selected address of the option list is searched.
                        CoreAddressDataCheck(optionList.StaticSelectedAddress, FindHeader + Module.GetAppResource("__SYS_0727"), Pdata, Screen, optionListkey, ScreenInclude, optionListName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);

                        //common settings
                        ObjectCheckClass optionListobjCheck = ObjectCheckCommonSetting(Pdata, optionList.Common, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        // The option list's common settings are searched after its address.
                        CoreCommSeetingSearchResult(Pdata, Screen, optionList.GraphicLayer.ObjectKey, ScreenInclude, ObjectFunc.GetObjectType(item) + optionList.GraphicLayer.ObjectName, optionListobjCheck, isFindSecond);
                        break;
                    #endregion

                    #region Application Symbols - Multimedia
                    case ObjectList.GraphicMultimedia:
                        GraphicMultimedia multiMedia = item as GraphicMultimedia;
                        string multiMeidaName = ObjectFunc.GetObjectType(item) + multiMedia.GraphicLayer.ObjectName;
                        // The multimedia object searches addresses picked by its kind and flags,
                        // then its common settings.
                        int multikey = multiMedia.GraphicLayer.ObjectKey;

                        // Only the MOVIE and VIDEO kinds have addresses to search. Other kinds
                        // skip to the common settings.
                        switch (multiMedia.MultimediaKind)
                        {
                            case MultimediaKinds.Movie:
                                // A missing movie info searches nothing. Each movie address is
                                // searched only when its matching Use flag is on.
                                if (multiMedia.MovieInfo != null)
                                {
                                    // Each Use flag is tested on its own, so any mix of enabled
                                    // controls is searched. They run in a fixed order from Play
                                    // through current-movie repeat, with label resources
                                    // __SYS_0728 to __SYS_0738.
                                    if (multiMedia.MovieInfo.UsePlay)
                                        CoreAddressDataCheck(multiMedia.MovieInfo.PlayAddress, FindHeader + Module.GetAppResource("__SYS_0728"), Pdata, Screen, multikey, ScreenInclude, multiMeidaName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);

                                    if (multiMedia.MovieInfo.UseStop)
                                        CoreAddressDataCheck(multiMedia.MovieInfo.StopAddress, FindHeader + Module.GetAppResource("__SYS_0729"), Pdata, Screen, multikey, ScreenInclude, multiMeidaName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);

                                    if (multiMedia.MovieInfo.UsePause)
                                        CoreAddressDataCheck(multiMedia.MovieInfo.PauseAddress, FindHeader + Module.GetAppResource("__SYS_0730"), Pdata, Screen, multikey, ScreenInclude, multiMeidaName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);

                                    if (multiMedia.MovieInfo.UseNextPlay)
                                        CoreAddressDataCheck(multiMedia.MovieInfo.NextPlayAddress, FindHeader + Module.GetAppResource("__SYS_0731"), Pdata, Screen, multikey, ScreenInclude, multiMeidaName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);

                                    if (multiMedia.MovieInfo.UseBeforePlay)
                                        CoreAddressDataCheck(multiMedia.MovieInfo.BeforePlayAddress, FindHeader + Module.GetAppResource("__SYS_0732"), Pdata, Screen, multikey, ScreenInclude, multiMeidaName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);

                                    if (multiMedia.MovieInfo.UseNextPlayList)
                                        CoreAddressDataCheck(multiMedia.MovieInfo.NextPlayList, FindHeader + Module.GetAppResource("__SYS_0733"), Pdata, Screen, multikey, ScreenInclude, multiMeidaName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);

                                    if (multiMedia.MovieInfo.UseBeforePlayList)
                                        CoreAddressDataCheck(multiMedia.MovieInfo.BeforePlayList, FindHeader + Module.GetAppResource("__SYS_0734"), Pdata, Screen, multikey, ScreenInclude, multiMeidaName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);

                                    if (multiMedia.MovieInfo.UseMute)
                                        CoreAddressDataCheck(multiMedia.MovieInfo.MuteAddress, FindHeader + Module.GetAppResource("__SYS_0735"), Pdata, Screen, multikey, ScreenInclude, multiMeidaName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);

                                    if (multiMedia.MovieInfo.UsePlayListNumber)
                                        CoreAddressDataCheck(multiMedia.MovieInfo.PlayListNumberAddress, FindHeader + Module.GetAppResource("__SYS_0736"), Pdata, Screen, multikey, ScreenInclude, multiMeidaName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);

                                    if (multiMedia.MovieInfo.UseErrorStateDisplay)
                                        CoreAddressDataCheck(multiMedia.MovieInfo.ErrorStateDisplayAddress, FindHeader + Module.GetAppResource("__SYS_0737"), Pdata, Screen, multikey, ScreenInclude, multiMeidaName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);

                                    if (multiMedia.MovieInfo.UseCurrentMovieRepeat)
                                        CoreAddressDataCheck(multiMedia.MovieInfo.CurrentMoviceRepeatAddress, FindHeader + Module.GetAppResource("__SYS_0738"), Pdata, Screen, multikey, ScreenInclude, multiMeidaName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                }
                                break;

                            case MultimediaKinds.Video:
                                // A missing video info searches nothing. Each video address is
                                // searched only when its matching Use flag is on.
                                if (multiMedia.VideoInfo != null)
                                {
                                    // The video flags are tested one by one, like the movie flags,
                                    // with label resources __SYS_0739 to __SYS_0742.
                                    if (multiMedia.VideoInfo.UsePlay)
                                        CoreAddressDataCheck(multiMedia.VideoInfo.PlayAddress, FindHeader + Module.GetAppResource("__SYS_0739"), Pdata, Screen, multikey, ScreenInclude, multiMeidaName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);

                                    if (multiMedia.VideoInfo.UseStop)
                                        CoreAddressDataCheck(multiMedia.VideoInfo.StopAddress, FindHeader + Module.GetAppResource("__SYS_0740"), Pdata, Screen, multikey, ScreenInclude, multiMeidaName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);

                                    if (multiMedia.VideoInfo.UseMute)
                                        CoreAddressDataCheck(multiMedia.VideoInfo.MuteAddress, FindHeader + Module.GetAppResource("__SYS_0741"), Pdata, Screen, multikey, ScreenInclude, multiMeidaName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);

                                    if (multiMedia.VideoInfo.UseErrorState)
                                        CoreAddressDataCheck(multiMedia.VideoInfo.ErrorStateAddress, FindHeader + Module.GetAppResource("__SYS_0742"), Pdata, Screen, multikey, ScreenInclude, multiMeidaName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);

                                    // The record start and stop addresses are searched together,
                                    // only when recording is enabled.
                                    if (multiMedia.VideoInfo.RecordInfo.UseRecord)
                                    {
                                        // The record start and stop labels are FindHeader plus
                                        // __SYS_0743 and __SYS_0744.
                                        CoreAddressDataCheck(multiMedia.VideoInfo.RecordInfo.RecordStartAddress, FindHeader + Module.GetAppResource("__SYS_0743"), Pdata, Screen, multikey, ScreenInclude, multiMeidaName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                        CoreAddressDataCheck(multiMedia.VideoInfo.RecordInfo.RecordStopAddress, FindHeader + Module.GetAppResource("__SYS_0744"), Pdata, Screen, multikey, ScreenInclude, multiMeidaName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);
                                    }
                                }
                                break;
                        }

                        //common settings
                        ObjectCheckClass multiMediaobjCheck = ObjectCheckCommonSetting(Pdata, multiMedia.Common, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        // The common settings are searched for every multimedia kind.
                        CoreCommSeetingSearchResult(Pdata, Screen, multiMedia.GraphicLayer.ObjectKey, ScreenInclude, ObjectFunc.GetObjectType(item) + multiMedia.GraphicLayer.ObjectName, multiMediaobjCheck, isFindSecond);
                        break;
                    #endregion

                    #region History View
                    case ObjectList.Graphic_History_View:
                        // The history view kind is cast to GraphicLogTable. The kind value and the
                        // object type must agree for this cast to succeed.
                        GraphicLogTable log = item as GraphicLogTable;
                        //common settings
                        ObjectCheckClass logobjCheck = ObjectCheckCommonSetting(Pdata, log.Common, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        // The history view's search ends with its common settings.
                        CoreCommSeetingSearchResult(Pdata, Screen, log.GraphicLayer.ObjectKey, ScreenInclude, ObjectFunc.GetObjectType(item) + log.GraphicLayer.ObjectName, logobjCheck, isFindSecond);
                        break;
                    #endregion

                    #region Real Time Logging View
                    case ObjectList.GraphicSystemLoggingTable:
                        // The real-time logging view searches only its common settings.
                        GraphicSystemLoggingTable rLog = item as GraphicSystemLoggingTable;
                        //common settings
                        ObjectCheckClass rlogobjCheck = ObjectCheckCommonSetting(Pdata, rLog.Common, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        CoreCommSeetingSearchResult(Pdata, Screen, rLog.GraphicLayer.ObjectKey, ScreenInclude, ObjectFunc.GetObjectType(item) + rLog.GraphicLayer.ObjectName, rlogobjCheck, isFindSecond);
                        break;
                    #endregion

                    #region Action Symbols - Move point
                    case ObjectList.Action_Point_Move:
                        GraphicPointMove pMove = item as GraphicPointMove;
                        string pMoveName = ObjectFunc.GetObjectType(item) + pMove.GraphicLayer.ObjectName;
                        // The move-point action has one address, ControlDevice.Address, checked
                        // with the shared main-address label.
                        int pMovekey = pMove.GraphicLayer.ObjectKey;

                        // The move-point action contributes its control device address before its
                        // common settings.
                        CoreAddressDataCheck(pMove.ControlDevice.Address, FindHeader + Module.GetAppResource("__SYS_0201"), Pdata, Screen, pMovekey, ScreenInclude, pMoveName, isFindSecond, AddrData, ObjectCheckMode.FindAddress, isTotalCompare);

                        //common settings
                        ObjectCheckClass pMoveobjCheck = ObjectCheckCommonSetting(Pdata, pMove.Common, ObjectCheckMode.FindAddress, AddrData, isTotalCompare);
                        CoreCommSeetingSearchResult(Pdata, Screen, pMove.GraphicLayer.ObjectKey, ScreenInclude, ObjectFunc.GetObjectType(item) + pMove.GraphicLayer.ObjectName, pMoveobjCheck, isFindSecond);
                        // This is the last listed kind. Any other kind ends this loop pass without
                        // a search.
                        break;
                    #endregion 
                }
            }
        }
    }
}
