/*
 * Walks every graphic object on every screen of a project and sends each device address it refers
 * to through the address and station checks in AddressFunc, and it also builds the root node of
 * the project tree. InvalidCheckAddressAndStationFromAllscreenData drives the walk: it switches on
 * the kind that GetObjectObjectList reports, casts the object to the matching type, and calls one
 * of three InvalidCheckAddressAndStationNumber overloads for each setting that holds an address.
 * The NumberData and AddressExtend overloads unwrap to an AddressData and hand it to the
 * AddressData overload, which is the only one that calls AddressFunc. Many settings are checked
 * only when a flag or mode on the object turns them on. InitProjectTree sets the TreeDebug and
 * ProjectRootNode members, wires Ctrl+S on the root node to saving StartProjectData, and adds the
 * node to ProjectTree.
 */
using DevExpress.Xpf.Ribbon;
using ICSharpCode.AvalonEdit.Highlighting;
using sydetro.Wpf.Extension;
using LibrarySolution;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using Serilog;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Threading;


namespace ClientSolution
{
    public partial class MainWindow : DXRibbonWindow, INotifyPropertyChanged
    {
        /// <summary>
        /// Returns true once the walk over every screen and object is done. What the individual
        /// address checks return is not folded into this result. AggressiveInlining is only a hint
        /// to the JIT, and the method behaves the same whether or not it is inlined.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private bool InvalidCheckAddressAndStationFromAllscreenData(ProjectData Pdata)
        {
            // Screens are visited in AllScreens order, and the objects of each screen in
            // AllObjects order, so checks run screen by screen and object by object in stored
            // order.
            foreach (ScreenData screenD in Pdata.AllScreens)
            {
                foreach (GraphicsCommStruct comStruct in screenD.AllObjects)
                {
                    // The reported kind decides which cast is made and which settings are checked.
                    // Each case assumes the runtime type matches that kind: on a mismatch, as
                    // returns null and the next member access throws NullReferenceException.
                    ObjectList a = comStruct.GetObjectObjectList();

                    switch (a)
                    {
                        // The plain drawing shapes, from Line down to EllipseHalfRuler, only get a
                        // cast here and no address check.
                        case ObjectList.Line:
                            var li1 = comStruct as DrawLine;
                            break;

                        case ObjectList.Rect:
                            var li2 = comStruct as DrawRectangle;

                            break;

                        case ObjectList.RoundRect:
                            var li3 = comStruct as DrawRoundRectangle;

                            break;

                        case ObjectList.Circle:
                            var li4 = comStruct as DrawCircle;

                            break;

                        case ObjectList.Image:
                            var li5 = comStruct as DrawImage;

                            break;

                        case ObjectList.Text:
                            var li6 = comStruct as DrawText;

                            break;

                        case ObjectList.Polygon:
                            var li7 = comStruct as DrawPolygon;

                            break;

                        case ObjectList.MultiLine:
                            var li8 = comStruct as DrawMultiLine;
                            break;

                        case ObjectList.Arc:
                            var li9 = comStruct as DrawArc;
                            break;

                        case ObjectList.Chord:
                            var li10 = comStruct as DrawChord;

                            break;

                        case ObjectList.Fan:
                            var li11 = comStruct as DrawFan;

                            break;

                        case ObjectList.RectRuler:
                            var li12 = comStruct as DrawRectRuler;
                            break;

                        case ObjectList.EllipseRuler:
                            var li13 = comStruct as DrawEllipseRuler;

                            break;

                        case ObjectList.EllipseHalfRuler:
                            var li14 = comStruct as DrawEllipseHalfRuler;

                            break;

                        // A bit lamp has a single address, and it is always checked.
                        case ObjectList.GraphicBitLamp:
                            var ll20 = comStruct as GraphicBitLamp;
                            InvalidCheckAddressAndStationNumber(Pdata, ll20.Address);
                            break;

                        // Checks up to four device slots and skips each null slot. For example, a
                        // lamp with only Device1 and Device2 set makes two checks.
                        case ObjectList.GraphicNLamp:
                            var ll21 = comStruct as GraphicNLamp;
                            if (ll21.Device1 != null)
                                InvalidCheckAddressAndStationNumber(Pdata, ll21.Device1);
                            if(ll21.Device2 != null)
                                InvalidCheckAddressAndStationNumber(Pdata, ll21.Device2);
                            if(ll21.Device3 != null)
                                InvalidCheckAddressAndStationNumber(Pdata, ll21.Device3);
                            if(ll21.Device4 != null)
                                InvalidCheckAddressAndStationNumber(Pdata, ll21.Device4);
                            break;

                        // The word lamp's only checked address is AddressTrans.
                        case ObjectList.GraphicWordLamp:
                            var ll22 = comStruct as GraphicWordLamp;
                            InvalidCheckAddressAndStationNumber(Pdata, ll22.AddressTrans);
                            break;

                        // The switch's own bit address is always checked. Lamp and lamp-offset
                        // addresses are checked only when their own flags are set.
                        case ObjectList.GraphicBitSwitch:
                            var ll30 = comStruct as GraphicBitSwitch;
                            var fS30 = ll30.FunctionSetting.Bit;
                            InvalidCheckAddressAndStationNumber(Pdata, fS30.Address);
                            if (fS30.UseLamp)
                            {
                                // BitOn and BitOff lamp conditions use one bit address. NUMBER
                                // conditions instead use the condition's address, middle value and
                                // range bounds, each skipped when null. Any other TransType adds
                                // no further check.
                                if (fS30.LampCondition.TransType == TranslateType.BitOn || fS30.LampCondition.TransType == TranslateType.BitOff)
                                {
                                    InvalidCheckAddressAndStationNumber(Pdata, fS30.LampCondition.BitAddress);
                                }
                                else if (fS30.LampCondition.TransType == TranslateType.NUMBER)
                                {
                                    var l = fS30.LampCondition.NumberCondition;
                                    if (l.AddressInfo != null)
                                        InvalidCheckAddressAndStationNumber(Pdata, l.AddressInfo);
                                    if (l.MiddleValue != null)
                                    {
                                        var l2 = l.MiddleValue;
                                        InvalidCheckAddressAndStationNumber(Pdata, l2);
                                    }
                                    // A null NumberArea means there is no range. When it is
                                    // present, its start and end are checked independently, so a
                                    // range with only StartValue set yields one check.
                                    if (l.NumberArea != null)
                                    {
                                        if (l.NumberArea.StartValue != null)
                                        {
                                            var l2 = l.NumberArea.StartValue;
                                            InvalidCheckAddressAndStationNumber(Pdata, l2);
                                        }
                                        if (l.NumberArea.EndValue != null)
                                        {
                                            var l2 = l.NumberArea.EndValue;
                                            InvalidCheckAddressAndStationNumber(Pdata, l2);
                                        }
                                    }
                                }
                            }

                            // The lamp offset address depends only on UseLampOffset and is checked
                            // even when UseLamp is off.
                            if (fS30.UseLampOffset)
                                InvalidCheckAddressAndStationNumber(Pdata, fS30.LampOffsetAddress);

                            break;

                        // NumberAddress is always checked. NumberValue is checked only for the
                        // Set, Add and Sub function types.
                        case ObjectList.GraphicWordSwitch:
                            var ll31 = comStruct as GraphicWordSwitch;
                            var fS31 = ll31.FunctionSetting.Word;
                            InvalidCheckAddressAndStationNumber(Pdata, fS31.NumberAddress);
                            bool useNumberValueAddress = false;
                            // Set, Add and Sub each raise the flag. Any other FuntionType leaves
                            // it false, so such a switch checks only NumberAddress.
                            switch (fS31.FuntionType)
                            {
                                    case WordFunctionType.Set:
                                        useNumberValueAddress = true;
                                    break;
                                    case WordFunctionType.Add:
                                        useNumberValueAddress = true;
                                    break;
                                    case WordFunctionType.Sub:
                                        useNumberValueAddress = true;
                                    break;
                            }

                            if (useNumberValueAddress)
                                InvalidCheckAddressAndStationNumber(Pdata, fS31.NumberValue);

                            break;


                        // Only a Popup screen change has its Address checked. Other screen
                        // functions add nothing.
                        case ObjectList.GraphicScreenChangeSw:
                            var ll32 = comStruct as GraphicScreenChangeSw;
                            var fS32 = ll32.FunctionSetting.ScreenChange;
                            if (fS32.ScreenFunction == ScreenFunctionType.Popup)
                                InvalidCheckAddressAndStationNumber(Pdata, fS32.Address);
                            break;

                        // Special objects get a cast only.
                        case ObjectList.GraphicSpecial:
                            var ll33 = comStruct as GraphicSpecial;
                            break;

                        // Each entry in FunctionSetting is handled like the single-function switch
                        // of the same kind. A null or empty list skips the object entirely.
                        case ObjectList.GraphicMultiSwitch:
                            var ll34 = comStruct as GraphicMultiSwitch;
                            if (ll34.FunctionSetting != null)
                            {
                                if (ll34.FunctionSetting.Count != 0)
                                {
                                    foreach (var fs34 in ll34.FunctionSetting)
                                    {
                                        // The entry's FunctionType picks which of its sub-settings
                                        // is read. The others are ignored for that entry.
                                        switch (fs34.FunctionType)
                                        {
                                            case FunctionObjectType.Bit:
                                                var dd = fs34.Bit;
                                                InvalidCheckAddressAndStationNumber(Pdata, dd.Address);
                                                break;
                                            // Applies the same Set/Add/Sub rule as the word switch
                                            // case. The flag is declared inside the loop body, so
                                            // it starts false for every entry and cannot carry
                                            // over from an earlier one.
                                            case FunctionObjectType.Word:
                                                var ff = fs34.Word;
                                                InvalidCheckAddressAndStationNumber(Pdata, ff.NumberAddress);
                                                bool useNumberValueAddress2 = false;
                                                switch (ff.FuntionType)
                                                {
                                                        case WordFunctionType.Set:
                                                            useNumberValueAddress2 = true;
                                                        break;
                                                        case WordFunctionType.Add:
                                                            useNumberValueAddress2 = true;
                                                        break;
                                                        case WordFunctionType.Sub:
                                                            useNumberValueAddress2 = true;
                                                        break;
                                                }
                                                if (useNumberValueAddress2)
                                                {
                                                    InvalidCheckAddressAndStationNumber(Pdata, ff.NumberValue);

                                                }
                                                break;
                                            // Popup only, matching the screen change switch case.
                                            case FunctionObjectType.ScreenChange:
                                                var rr = fs34.ScreenChange;
                                                if (rr.ScreenFunction == ScreenFunctionType.Popup)
                                                {
                                                    InvalidCheckAddressAndStationNumber(Pdata, rr.Address);
                                                }
                                                break;
                                            // Control entries have no address to check.
                                            case FunctionObjectType.Control:
                                                break;
                                        }
                                    }
                                }
                            }
                            break;

                        // The input's main address is always checked. Each state condition's
                        // AddressInfo is checked after it, only when StateConditions is non-null
                        // and non-empty.
                        case ObjectList.GraphicNumberInput:
                            var l40 = comStruct as GraphicNumberInput;
                            InvalidCheckAddressAndStationNumber(Pdata, l40.Address);
                            if (l40.StateConditions != null)
                            {
                                if (l40.StateConditions.Count != 0)
                                {
                                    foreach (var aa in l40.StateConditions)
                                    {
                                        var a1 = aa.Condition;
                                        InvalidCheckAddressAndStationNumber(Pdata, a1.AddressInfo);
                                    }
                                }
                            }
                            break;

                        // Same pattern as number input: the main address first, then each
                        // condition's AddressInfo when the list is non-null and non-empty.
                        case ObjectList.GraphicNumberDisplay:
                            var l41 = comStruct as GraphicNumberDisplay;
                            InvalidCheckAddressAndStationNumber(Pdata, l41.Address);
                            if(l41.Conditions != null)
                            {
                                if(l41.Conditions.Count != 0)
                                {
                                    foreach(var kq in l41.Conditions)
                                    {
                                        var kqq = kq.Condition;
                                        InvalidCheckAddressAndStationNumber(Pdata, kqq.AddressInfo);
                                    }
                                }
                            }
                            break;

                        // Same main-address-then-conditions pattern as the numeric input and
                        // display.
                        case ObjectList.GraphicASCIIInput:
                            var l42 = comStruct as GraphicASCIIInput;
                            InvalidCheckAddressAndStationNumber(Pdata, l42.Address);
                            if (l42.Conditions != null)
                            {
                                if (l42.Conditions.Count != 0)
                                {
                                    foreach (var kq in l42.Conditions)
                                    {
                                        var kqq = kq.Condition;
                                        InvalidCheckAddressAndStationNumber(Pdata, kqq.AddressInfo);
                                    }
                                }
                            }
                            break;

                        // Same pattern again, applied to the ASCII display's Address and
                        // Conditions.
                        case ObjectList.GraphicASCIIDisplay:
                            var l43 = comStruct as GraphicASCIIDisplay;
                            InvalidCheckAddressAndStationNumber(Pdata, l43.Address);
                            if (l43.Conditions != null)
                            {
                                if (l43.Conditions.Count != 0)
                                {
                                    foreach (var kq in l43.Conditions)
                                    {
                                        var kqq = kq.Condition;
                                        InvalidCheckAddressAndStationNumber(Pdata, kqq.AddressInfo);
                                    }
                                }
                            }
                            break;

                        // The address is reached through FunctionSetting.BitWindow, so both of
                        // these must be non-null for the check to run.
                        case ObjectList.GraphicBitWindows:
                            var l50 = comStruct as GraphicBitWindows;
                            InvalidCheckAddressAndStationNumber(Pdata, l50.FunctionSetting.BitWindow.Address);
                            break;

                        // The window address is always checked. Per-condition addresses are
                        // checked only under ScreenIDLogic, where ScreenIDConditions is walked
                        // without a null guard and so is expected to be present.
                        case ObjectList.GraphicWordWindows:
                            var l51 = comStruct as GraphicWordWindows;
                            var ww = l51.FunctionSetting.WordWindow;
                            InvalidCheckAddressAndStationNumber(Pdata, ww.Address.AddressInfo);
                            if (ww.WindowCondition == WordWindowCondition.ScreenIDLogic)
                            {
                                foreach (var ww2 in ww.ScreenIDConditions)
                                {
                                    var tt = ww2.Condition;
                                    InvalidCheckAddressAndStationNumber(Pdata, tt.AddressInfo);
                                }
                            }
                            break;

                        // A bit message has one address, and it is always checked.
                        case ObjectList.GraphicBitMeg:
                            var ll60 = comStruct as GraphicBitMeg;
                            InvalidCheckAddressAndStationNumber(Pdata, ll60.Address);
                            break;

                        // The main address is always checked. Condition addresses are checked only
                        // when MegSelected is NumberConditions, and Conditions is then walked
                        // without a null guard.
                        case ObjectList.GraphicWordMeg:
                            var l61 = comStruct as GraphicWordMeg;
                            InvalidCheckAddressAndStationNumber(Pdata, l61.Address);
                            if (l61.MegSelected == WordMessageSelected.NumberConditions)
                            {
                                foreach (var l62 in l61.Conditions)
                                {
                                    var l63 = l62.Condition;
                                    InvalidCheckAddressAndStationNumber(Pdata, l63.AddressInfo);
                                }
                            }
                            break;

                        // Panel rect, pie and panel circle share one layout: AddressInfo is always
                        // checked, and both NumberArea bounds are checked when NumberArea is set.
                        // Each bound goes through an overload that returns early on null.
                        case ObjectList.GraphicPanelRect:
                            var l70 = comStruct as GraphicPanelRect;
                            InvalidCheckAddressAndStationNumber(Pdata, l70.Address.AddressInfo);
                            if (l70.Address.NumberArea != null)
                            {
                                InvalidCheckAddressAndStationNumber(Pdata, l70.Address.NumberArea.StartValue);
                                InvalidCheckAddressAndStationNumber(Pdata, l70.Address.NumberArea.EndValue);
                            }
                            break;

                        // A statistics graph has a single address to check.
                        case ObjectList.GraphicStatisticsGraph:
                            var l72 = comStruct as GraphicStatisticsGraph;
                            InvalidCheckAddressAndStationNumber(Pdata, l72.Address);
                            break;

                        // Same AddressInfo-plus-NumberArea layout as the panel rect case.
                        case ObjectList.GraphicPie:
                            var l71 = comStruct as GraphicPie;
                            InvalidCheckAddressAndStationNumber(Pdata, l71.Address.AddressInfo);
                            if (l71.Address.NumberArea != null)
                            {
                                InvalidCheckAddressAndStationNumber(Pdata, l71.Address.NumberArea.StartValue);
                                InvalidCheckAddressAndStationNumber(Pdata, l71.Address.NumberArea.EndValue);
                            }
                            break;

                        // Same layout again, for the panel circle.
                        case ObjectList.GraphicPanelCircle:
                            var l76 = comStruct as GraphicPanelCircle;
                            InvalidCheckAddressAndStationNumber(Pdata, l76.Address.AddressInfo);
                            if(l76.Address.NumberArea != null)
                            {
                                InvalidCheckAddressAndStationNumber(Pdata, l76.Address.NumberArea.StartValue);
                                InvalidCheckAddressAndStationNumber(Pdata, l76.Address.NumberArea.EndValue);

                            }

                            break;

                        // Min, max, display count and fetch delay are checked in every case.
                        // Warning limits are checked only under UseWarring, every AddressInfos
                        // entry is checked through its AddressEx, and reference lines are checked
                        // only under UseRefLine.
                        case ObjectList.GraphicRealTrend:
                            var l73 = comStruct as GraphicRealTrend;
                            InvalidCheckAddressAndStationNumber(Pdata, l73.MinData);
                            InvalidCheckAddressAndStationNumber(Pdata, l73.MaxData);
                            if (l73.UseWarring)
                            {
                                InvalidCheckAddressAndStationNumber(Pdata, l73.WarningUp);
                                InvalidCheckAddressAndStationNumber(Pdata, l73.WarningDown);
                            }
                            if (l73.AddressInfos != null)
                            {
                                if (l73.AddressInfos.Count != 0)
                                {
                                    foreach (var l2 in l73.AddressInfos)
                                    {
                                        InvalidCheckAddressAndStationNumber(Pdata, l2.AddressEx);
                                    }
                                }
                            }
                            InvalidCheckAddressAndStationNumber(Pdata, l73.DataDisplayCount);
                            InvalidCheckAddressAndStationNumber(Pdata, l73.DataGetDelay);

                            if (l73.UseRefLine)
                            {
                                // RefLineinfos has no null guard, so it is expected to be non-null
                                // whenever UseRefLine is true.
                                foreach(var refL in l73.RefLineinfos)
                                    InvalidCheckAddressAndStationNumber(Pdata, refL.Address);
                            }
                            break;



                        // For each info the code checks the control and watch devices, the watch
                        // count, and the offset address when UseOffset is set. Bar graphs then add
                        // their warning limits if UseWarning is set, while any other graph type
                        // adds the X bounds instead. The Y bounds are checked for every graph
                        // type.
                        case ObjectList.GraphicRealDistribution:
                            var l75 = comStruct as GraphicRealDistribution;
                            {
                                if (l75.Infos != null)
                                {
                                    if (l75.Infos.Count != 0)
                                    {
                                        foreach (var ddi in l75.Infos)
                                        {
                                            InvalidCheckAddressAndStationNumber(Pdata, ddi.ControlDeviceEx);
                                            InvalidCheckAddressAndStationNumber(Pdata, ddi.WatchAddressEx);
                                            InvalidCheckAddressAndStationNumber(Pdata, ddi.WatchDeviceCount);
                                            if (ddi.UseOffset)
                                            {
                                                InvalidCheckAddressAndStationNumber(Pdata, ddi.OffsetInfo.ValueAddress);
                                            }
                                            // The graph type is read from the object, not the
                                            // info, so every info in one graph takes the same
                                            // branch.
                                            if (l75.GraphType == DistributeGraphType.Bar)
                                            {
                                                if (ddi.UseWarning)
                                                {
                                                    InvalidCheckAddressAndStationNumber(Pdata, ddi.WarningUP);
                                                    InvalidCheckAddressAndStationNumber(Pdata, ddi.WarningDown);
                                                }
                                            }
                                            else
                                            {
                                                InvalidCheckAddressAndStationNumber(Pdata, ddi.XMin);
                                                InvalidCheckAddressAndStationNumber(Pdata, ddi.XMax);
                                            }
                                            InvalidCheckAddressAndStationNumber(Pdata, ddi.YMin);
                                            InvalidCheckAddressAndStationNumber(Pdata, ddi.YMax);
                                        }
                                    }
                                }
                            }
                            // These run even when Infos is null or empty, and they are read
                            // through ValueAddress, so DataDisplayCount and DataGetDelay
                            // themselves must be non-null.
                            InvalidCheckAddressAndStationNumber(Pdata, l75.DataDisplayCount.ValueAddress);
                            InvalidCheckAddressAndStationNumber(Pdata, l75.DataGetDelay.ValueAddress);
                            break;

                        // Has the same shape as the real trend, with two additions:
                        // ConditionDevice is checked only for DayTrigger display, and
                        // CursorSaveDevice only when UseCursor is set. There is no AddressInfos
                        // list here.
                        case ObjectList.GraphicLoggingTrend:
                            var l74 = comStruct as GraphicLoggingTrend;
                            InvalidCheckAddressAndStationNumber(Pdata, l74.MinData);
                            InvalidCheckAddressAndStationNumber(Pdata, l74.MaxData);
                            if (l74.UseWarring)
                            {
                                InvalidCheckAddressAndStationNumber(Pdata, l74.WarningUp);
                                InvalidCheckAddressAndStationNumber(Pdata, l74.WarningDown);
                            }

                            // Display conditions other than DayTrigger leave ConditionDevice
                            // unchecked.
                            if (l74.DisplayCondition == LoggingTrendDisplayCondition.DayTrigger)
                                InvalidCheckAddressAndStationNumber(Pdata, l74.ConditionDevice);
                            InvalidCheckAddressAndStationNumber(Pdata, l74.DataDisplayCount);
                            InvalidCheckAddressAndStationNumber(Pdata, l74.DataGetDelay);

                            if (l74.UseRefLine)
                            {
                                foreach (var refL in l74.RefLineinfos)
                                    InvalidCheckAddressAndStationNumber(Pdata, refL.Address);
                            }

                            // Only the CursorSaveDevice check belongs to this if. The break below
                            // runs either way.
                            if (l74.UseCursor)
                                InvalidCheckAddressAndStationNumber(Pdata, l74.CursorSaveDevice);
                                break;

                        // Works like the real distribution but checks only the warning, X and Y
                        // bounds for each info. DataDisplayCount and DataGetDelay are passed as
                        // they are, so the overload is chosen by their declared types.
                        case ObjectList.GraphicLoggingDistribution:
                            var l77 = comStruct as GraphicLoggingDistribution;
                            if(l77.Infos != null)
                            {
                                if(l77.Infos.Count != 0)
                                {
                                    foreach(var ddi in l77.Infos)
                                    {
                                        // As in the real distribution, bar graphs check their
                                        // warning limits and every other type checks its X bounds.
                                        if (l77.GraphType == DistributeGraphType.Bar)
                                        {
                                            if (ddi.UseWarning)
                                            {
                                                InvalidCheckAddressAndStationNumber(Pdata, ddi.WarningUP);
                                                InvalidCheckAddressAndStationNumber(Pdata, ddi.WarningDown);
                                            }
                                        }
                                        else
                                        {
                                            InvalidCheckAddressAndStationNumber(Pdata, ddi.XMin);
                                            InvalidCheckAddressAndStationNumber(Pdata, ddi.XMax);
                                        }
                                        InvalidCheckAddressAndStationNumber(Pdata, ddi.YMin);
                                        InvalidCheckAddressAndStationNumber(Pdata, ddi.YMax);
                                    }
                                }
                            }
                            InvalidCheckAddressAndStationNumber(Pdata, l77.DataDisplayCount);
                            InvalidCheckAddressAndStationNumber(Pdata, l77.DataGetDelay);

                            break;

                        // The table list editor and the table list each check one Address.
                        case ObjectList.GraphicTableListEditor:
                            var l91 = comStruct as GraphicTableListEditor;
                            InvalidCheckAddressAndStationNumber(Pdata, l91.Address);
                            break;

                        case ObjectList.GraphicTableList:
                            var l90 = comStruct as GraphicTableList;
                            InvalidCheckAddressAndStationNumber(Pdata, l90.Address);
                            break;

                        // The alarm explorer gets a cast only.
                        case ObjectList.GraphicAlarmExplorer:
                            var l45 = comStruct as GraphicAlarmExplorer;
                            break;

                        // The detail window X and Y positions are checked only when
                        // UseDetailWindowsLocation is set. Table is read without a guard, so it
                        // must be non-null.
                        case ObjectList.GraphicLogAlarm:
                            var l46 = comStruct as GraphicLogAlarm;
                            if (l46.Table.UseDetailWindowsLocation)
                            {
                                InvalidCheckAddressAndStationNumber(Pdata, l46.Table.DetailWindowsXPos);
                                InvalidCheckAddressAndStationNumber(Pdata, l46.Table.DetailWindowsYPos);
                            }

                            break;

                        // Recipe edit, digital clock, file list and file manager get a cast only,
                        // with no address checks.
                        case ObjectList.GraphicRecipeEdit:
                            var l48 = comStruct as GraphicRecipeListEdit;

                            break;

                        case ObjectList.GraphicDigitalClock:
                            var l80 = comStruct as GraphicDigitalClock;

                            break;

                        case ObjectList.GraphicFileList:
                            var l101 = comStruct as GraphicFileList;

                            break;

                        case ObjectList.GraphicFileManager:
                            var l100 = comStruct as GraphicFileManager;

                            break;

                        // An option list checks only StaticSelectedAddress.
                        case ObjectList.GraphicOptionList:
                            var l110 = comStruct as GraphicOptionList;
                            InvalidCheckAddressAndStationNumber(Pdata, l110.StaticSelectedAddress);
                            break;

                        // MultimediaKind decides whether MovieInfo or VideoInfo is read. Any other
                        // kind leaves the inner switch without checks, and a null info object is
                        // skipped.
                        case ObjectList.GraphicMultimedia:
                            var l120 = comStruct as GraphicMultimedia; 
                            switch(l120.MultimediaKind)
                            {
                                
                                // Each movie control address is checked only when its matching Use
                                // flag is set. For example, a movie with only UsePlay and UseStop
                                // set produces two checks.
                                case MultimediaKinds.Movie:
                                    if(l120.MovieInfo != null)
                                    {
                                        if(l120.MovieInfo.UsePlay)
                                            InvalidCheckAddressAndStationNumber(Pdata, l120.MovieInfo.PlayAddress);
                                        if (l120.MovieInfo.UseStop)
                                            InvalidCheckAddressAndStationNumber(Pdata, l120.MovieInfo.StopAddress);
                                        if (l120.MovieInfo.UsePause)
                                            InvalidCheckAddressAndStationNumber(Pdata, l120.MovieInfo.PauseAddress);
                                        if (l120.MovieInfo.UseNextPlay)
                                            InvalidCheckAddressAndStationNumber(Pdata, l120.MovieInfo.NextPlayAddress);
                                        if (l120.MovieInfo.UseBeforePlay)
                                            InvalidCheckAddressAndStationNumber(Pdata, l120.MovieInfo.BeforePlayAddress);
                                        if (l120.MovieInfo.UseNextPlayList)
                                            InvalidCheckAddressAndStationNumber(Pdata, l120.MovieInfo.NextPlayList);
                                        if (l120.MovieInfo.UseBeforePlayList)
                                            InvalidCheckAddressAndStationNumber(Pdata, l120.MovieInfo.BeforePlayList);
                                        if (l120.MovieInfo.UseMute)
                                            InvalidCheckAddressAndStationNumber(Pdata, l120.MovieInfo.MuteAddress);
                                        if (l120.MovieInfo.UsePlayListNumber)
                                            InvalidCheckAddressAndStationNumber(Pdata, l120.MovieInfo.PlayListNumberAddress);
                                        if (l120.MovieInfo.UseErrorStateDisplay)
                                            InvalidCheckAddressAndStationNumber(Pdata, l120.MovieInfo.ErrorStateDisplayAddress);
                                        if (l120.MovieInfo.UseCurrentMovieRepeat)
                                            InvalidCheckAddressAndStationNumber(Pdata, l120.MovieInfo.CurrentMoviceRepeatAddress);
                                    }

                                    break;

                                // Video checks follow the same rule as movie checks: each address
                                // is checked only when its flag is set.
                                case MultimediaKinds.Video:
                                    if(l120.VideoInfo != null)
                                    {
                                        if (l120.VideoInfo.UsePlay)
                                            InvalidCheckAddressAndStationNumber(Pdata, l120.VideoInfo.PlayAddress);
                                        if (l120.VideoInfo.UseStop)
                                            InvalidCheckAddressAndStationNumber(Pdata, l120.VideoInfo.PlayAddress);
                                        if (l120.VideoInfo.UseMute)
                                            InvalidCheckAddressAndStationNumber(Pdata, l120.VideoInfo.MuteAddress);
                                        if (l120.VideoInfo.UseErrorState)
                                            InvalidCheckAddressAndStationNumber(Pdata, l120.VideoInfo.ErrorStateAddress);

                                        // RecordInfo is read without a null guard. When UseRecord
                                        // is set, the start and stop addresses are checked
                                        // together.
                                        if (l120.VideoInfo.RecordInfo.UseRecord)
                                        {
                                            InvalidCheckAddressAndStationNumber(Pdata, l120.VideoInfo.RecordInfo.RecordStartAddress);
                                            InvalidCheckAddressAndStationNumber(Pdata, l120.VideoInfo.RecordInfo.RecordStopAddress);
                                        }
                                    }
                                    break;
                            }
                            break;

                        // Log table and system logging table get a cast only.
                        case ObjectList.GraphicLogTable: 
                            var l130 = comStruct as GraphicLogTable;

                            break;

                        case ObjectList.GraphicSystemLoggingTable:
                            var l131 = comStruct as GraphicSystemLoggingTable;
                            break;

                        // A point move checks its control device address, so ControlDevice must be
                        // non-null.
                        case ObjectList.GraphicPointMove:
                            var lpmove = comStruct as GraphicPointMove;
                            InvalidCheckAddressAndStationNumber(Pdata, lpmove.ControlDevice.Address);
                            break;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Null returns false without calling AddressFunc. Otherwise the address check runs first,
        /// and the station check runs only if the address check passes, because || stops at the
        /// first true operand. A failing address check therefore returns false without the station
        /// check ever being called, and only two passing checks return true.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private bool InvalidCheckAddressAndStationNumber(ProjectData Pdata, AddressData addressData)
        {
            if (addressData == null)
                return false;
            // This local is passed by ref into InvaildCheckAddressData, which requires a
            // definitely assigned variable, so it starts as false.
            bool HaveUndoArea = false;
            if (!AddressFunc.InvaildCheckAddressData(Pdata, addressData, ref HaveUndoArea) || !AddressFunc.InvaildCheckStationDataAndChangeAsRangeValue(Pdata,addressData))
            {
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Unwraps ValueAddress and forwards it to the AddressData overload. A null NumberData
        /// returns false, and a null ValueAddress returns false one level down.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private bool InvalidCheckAddressAndStationNumber(ProjectData Pdata, NumberData numberData)
        {
           
            if (numberData == null)
                return false;
            else
                return InvalidCheckAddressAndStationNumber(Pdata, numberData.ValueAddress);
        }
        /// <summary>
        /// Unwraps Address and forwards it the same way. A null AddressExtend or a null inner
        /// Address both end in false without calling AddressFunc.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private bool InvalidCheckAddressAndStationNumber(ProjectData Pdata, AddressExtend addressExtend)
        {
            if (addressExtend == null)
                return false;
            else
                return InvalidCheckAddressAndStationNumber(Pdata, addressExtend.Address);
        }


        #region Project Main Tree


        /// <summary>
        /// Creates the expanded root node, attaches its Ctrl+S handler and tag, and adds it to
        /// ProjectTree. Because it adds without clearing, calling it twice would put two root nodes
        /// in the tree.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private  void InitProjectTree()
        {

            // TreeDebug reflects whether a debugger is attached at the moment this runs, and it is
            // copied into the root node when the node is created.
            TreeDebug = Debugger.IsAttached;
            // The header text comes from the app resources under the key shown, with the Korean
            // literal passed as its fallback. NodeType marks the node as the root.
            ProjectRootNode = new TreeViewWithIcons()
            {
                IsExpanded = true,
                HeaderText2 = sydetro.iasm.Module.GetAppResource("__SYS_1135", "전체 프로젝트","", "", "") ,
                Icon = prjimg_MainRoot,
                IconToolTip = "Project Name Space Roots",
                NodeType = "root",
                TreeDebug = TreeDebug
            };

            // The handler takes the pressed key from the event argument and the Ctrl state from
            // Keyboard, so Ctrl+S with either Ctrl key saves, while S alone does nothing. Nothing
            // is saved while StartProjectData is null.
            ProjectRootNode.OnPreviewKeyDownEvent = (ee, e) => {
                if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))  
                        {
                            if (ee.Key == Key.S)
                            {
                                if(StartProjectData!= null)
                                SaveProject(StartProjectData, true, false);

                            }
                }
            };

            // The type tag repeats the root marking as a tag value, for code that looks nodes up
            // by tag rather than by NodeType.
            ProjectRootNode.SetTag("type", "root");
            // The node is added last, so it enters ProjectTree with its handler and tag already
            // set.
            ProjectTree.Items.Add(ProjectRootNode);
        }



        #endregion
    }
}
