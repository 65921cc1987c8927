/*
 * Keeps one default template per object type in ALLBaseDefaultKey.AllObjects and fills the
 * ErrorList control with error entries for MainWindow. EditorDefaultKey takes an edited item, uses
 * its ObjectList kind to drop the stored entry of that kind, and adds a new entry made by
 * iasm.Convert.CopyHwCommStruct for the matching concrete class. It then always shows a localized
 * confirmation box. The error helpers build ErrorItem values from an ErrorType head, position
 * strings, a description, a type tag and, for AddErrorObject, screen data. They all pass through
 * AddError(ErrorItem), which, like ClearError, changes ErrorList.Items only inside a delegate
 * given to InvokeEx.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Ribbon;
using System.ComponentModel;
using Xceed.Wpf.Toolkit;
using System.Windows.Forms;
using LibrarySolution;
using sydetro.Type;
using sydetro;

namespace ClientSolution
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : DXRibbonWindow, INotifyPropertyChanged
    {
        /// <summary>
        /// 아이템의 기본값 키를 수정 합니다.
        /// </summary>
        public void EditorDefaultKey(GraphicsCommStruct Item)
        {
            // The item's ObjectList kind is read once here and drives both steps below: which
            // stored template is removed, and which switch case makes the replacement.
            ObjectList Type = Item.GetObjectObjectList();

            // Scans the shared list from the front and stops at the first entry whose kind
            // matches, so at most one entry is removed. If the list holds duplicates, for example
            // [DrawLine, DrawText, DrawLine] with Type DrawLine, only index 0 goes and the list
            // becomes [DrawText, DrawLine] before the new entry is appended.
            for (int i = 0; i < ALLBaseDefaultKey.AllObjects.Count; i++)
            {
                GraphicsCommStruct Obj = ALLBaseDefaultKey.AllObjects[i];
                // Kinds are compared as ObjectList enum values, so the match ignores every other
                // property of the stored object and only its reported kind counts.
                if (Obj.GetObjectObjectList() == Type)
                {
                    // Removal happens before the switch, so the old template is gone even when
                    // Type falls to the default case. In that case nothing is added back and the
                    // list ends up with no entry of that kind.
                    ALLBaseDefaultKey.AllObjects.RemoveAt(i);
                    i--;
                    break;
                }

            }

            // Each case casts Item with the as operator to the class named by its kind and passes
            // the result to CopyHwCommStruct<T>. The returned value is appended to the end of
            // AllObjects, so the replacement does not keep the old entry's position. If Item's
            // runtime class differs from its reported kind, the as cast yields null and that null
            // is what gets passed on.
            switch (Type)
            {
                default:
                    break;
                case ObjectList.DrawLine:
                    DrawLine DrawLineItem = new DrawLine();
                    // The entry stored for DrawLine is the value returned by CopyHwCommStruct, not
                    // the DrawLine instance created on the line above. The same pattern repeats in
                    // every case below.
                    DrawLineItem = iasm.Convert.CopyHwCommStruct<DrawLine>(Item as DrawLine);
                    ALLBaseDefaultKey.AllObjects.Add(DrawLineItem);
                    break;
                case ObjectList.DrawRectangle:
                    DrawRectangle DrawRectangleItem = new DrawRectangle();
                    DrawRectangleItem = iasm.Convert.CopyHwCommStruct<DrawRectangle>(Item as DrawRectangle);
                    ALLBaseDefaultKey.AllObjects.Add(DrawRectangleItem);
                    break;
                case ObjectList.DrawRoundRectangle:
                    DrawRoundRectangle DrawRoundRectangleItem = new DrawRoundRectangle();
                    DrawRoundRectangleItem = iasm.Convert.CopyHwCommStruct<DrawRoundRectangle>(Item as DrawRoundRectangle);
                    ALLBaseDefaultKey.AllObjects.Add(DrawRoundRectangleItem);
                    break;
                case ObjectList.DrawCircle:
                    DrawCircle DrawCircleItem = new DrawCircle();
                    DrawCircleItem = iasm.Convert.CopyHwCommStruct<DrawCircle>(Item as DrawCircle);
                    ALLBaseDefaultKey.AllObjects.Add(DrawCircleItem);
                    break;
                case ObjectList.DrawImage:
                    DrawImage DrawImageItem = new DrawImage();
                    DrawImageItem = iasm.Convert.CopyHwCommStruct<DrawImage>(Item as DrawImage);
                    ALLBaseDefaultKey.AllObjects.Add(DrawImageItem);
                    break;
                case ObjectList.DrawText:
                    DrawText DrawTextItem = new DrawText();
                    DrawTextItem = iasm.Convert.CopyHwCommStruct<DrawText>(Item as DrawText);
                    ALLBaseDefaultKey.AllObjects.Add(DrawTextItem);
                    break;
                case ObjectList.DrawPolygon:
                    DrawPolygon DrawPolygonItem = new DrawPolygon();
                    DrawPolygonItem = iasm.Convert.CopyHwCommStruct<DrawPolygon>(Item as DrawPolygon);
                    ALLBaseDefaultKey.AllObjects.Add(DrawPolygonItem);
                    break;
                case ObjectList.DrawMultiLine:
                    DrawMultiLine DrawMultiLineItem = new DrawMultiLine();
                    DrawMultiLineItem = iasm.Convert.CopyHwCommStruct<DrawMultiLine>(Item as DrawMultiLine);
                    ALLBaseDefaultKey.AllObjects.Add(DrawMultiLineItem);
                    break;
                case ObjectList.DrawArc:
                    DrawArc DrawArcItem = new DrawArc();
                    DrawArcItem = iasm.Convert.CopyHwCommStruct<DrawArc>(Item as DrawArc);
                    ALLBaseDefaultKey.AllObjects.Add(DrawArcItem);
                    break;
                case ObjectList.DrawChord:
                    DrawChord DrawChordItem = new DrawChord();
                    DrawChordItem = iasm.Convert.CopyHwCommStruct<DrawChord>(Item as DrawChord);
                    ALLBaseDefaultKey.AllObjects.Add(DrawChordItem);
                    break;
                case ObjectList.DrawFan:
                    DrawFan DrawFanItem = new DrawFan();
                    DrawFanItem = iasm.Convert.CopyHwCommStruct<DrawFan>(Item as DrawFan);
                    ALLBaseDefaultKey.AllObjects.Add(DrawFanItem);
                    break;
                case ObjectList.DrawRectRuler:
                    DrawRectRuler DrawRectRulerItem = new DrawRectRuler();
                    DrawRectRulerItem = iasm.Convert.CopyHwCommStruct<DrawRectRuler>(Item as DrawRectRuler);
                    ALLBaseDefaultKey.AllObjects.Add(DrawRectRulerItem);
                    break;
                case ObjectList.DrawEllipseRuler:
                    DrawEllipseRuler DrawEllipseRulerItem = new DrawEllipseRuler();
                    DrawEllipseRulerItem = iasm.Convert.CopyHwCommStruct<DrawEllipseRuler>(Item as DrawEllipseRuler);
                    ALLBaseDefaultKey.AllObjects.Add(DrawEllipseRulerItem);
                    break;
                case ObjectList.DrawEllipseHalfRuler:
                    DrawEllipseHalfRuler DrawEllipseHalfRulerItem = new DrawEllipseHalfRuler();
                    DrawEllipseHalfRulerItem = iasm.Convert.CopyHwCommStruct<DrawEllipseHalfRuler>(Item as DrawEllipseHalfRuler);
                    ALLBaseDefaultKey.AllObjects.Add(DrawEllipseHalfRulerItem);
                    break;
                // The Graphic kinds from here on follow the same remove-then-append rule as the
                // Draw kinds above. Each one pairs an ObjectList member with the class of the same
                // name, and that class is used both for the cast and as the generic argument.
                case ObjectList.GraphicBitLamp:
                    GraphicBitLamp GraphicBitLampItem = new GraphicBitLamp();
                    GraphicBitLampItem = iasm.Convert.CopyHwCommStruct<GraphicBitLamp>(Item as GraphicBitLamp);
                    ALLBaseDefaultKey.AllObjects.Add(GraphicBitLampItem);
                    break;
                case ObjectList.GraphicNLamp:
                    GraphicNLamp GraphicNLampItem = new GraphicNLamp();
                    GraphicNLampItem = iasm.Convert.CopyHwCommStruct<GraphicNLamp>(Item as GraphicNLamp);
                    ALLBaseDefaultKey.AllObjects.Add(GraphicNLampItem);
                    break;
                case ObjectList.GraphicWordLamp:
                    GraphicWordLamp GraphicWordLampItem = new GraphicWordLamp();
                    GraphicWordLampItem = iasm.Convert.CopyHwCommStruct<GraphicWordLamp>(Item as GraphicWordLamp);
                    ALLBaseDefaultKey.AllObjects.Add(GraphicWordLampItem);
                    break;
                case ObjectList.GraphicBitSwitch:
                    GraphicBitSwitch GraphicBitSwitchItem = new GraphicBitSwitch();
                    GraphicBitSwitchItem = iasm.Convert.CopyHwCommStruct<GraphicBitSwitch>(Item as GraphicBitSwitch);
                    ALLBaseDefaultKey.AllObjects.Add(GraphicBitSwitchItem);
                    break;
                case ObjectList.GraphicWordSwitch:
                    GraphicWordSwitch GraphicWordSwitchItem = new GraphicWordSwitch();
                    GraphicWordSwitchItem = iasm.Convert.CopyHwCommStruct<GraphicWordSwitch>(Item as GraphicWordSwitch);
                    ALLBaseDefaultKey.AllObjects.Add(GraphicWordSwitchItem);
                    break;
                case ObjectList.GraphicScreenChangeSw:
                    GraphicScreenChangeSw GraphicScreenChangeSwItem = new GraphicScreenChangeSw();
                    GraphicScreenChangeSwItem = iasm.Convert.CopyHwCommStruct<GraphicScreenChangeSw>(Item as GraphicScreenChangeSw);
                    ALLBaseDefaultKey.AllObjects.Add(GraphicScreenChangeSwItem);
                    break;
                case ObjectList.GraphicSpecial:
                    GraphicSpecial GraphicSpecialItem = new GraphicSpecial();
                    GraphicSpecialItem = iasm.Convert.CopyHwCommStruct<GraphicSpecial>(Item as GraphicSpecial);
                    ALLBaseDefaultKey.AllObjects.Add(GraphicSpecialItem);
                    break;
                case ObjectList.GraphicMultiSwitch:
                    GraphicMultiSwitch GraphicMultiSwitchItem = new GraphicMultiSwitch();
                    GraphicMultiSwitchItem = iasm.Convert.CopyHwCommStruct<GraphicMultiSwitch>(Item as GraphicMultiSwitch);
                    ALLBaseDefaultKey.AllObjects.Add(GraphicMultiSwitchItem);
                    break;
                case ObjectList.GraphicNumberInput:
                    GraphicNumberInput GraphicNumberInputItem = new GraphicNumberInput();
                    GraphicNumberInputItem = iasm.Convert.CopyHwCommStruct<GraphicNumberInput>(Item as GraphicNumberInput);
                    ALLBaseDefaultKey.AllObjects.Add(GraphicNumberInputItem);
                    break;
                case ObjectList.GraphicNumberDisplay:
                    GraphicNumberDisplay GraphicNumberDisplayItem = new GraphicNumberDisplay();
                    GraphicNumberDisplayItem = iasm.Convert.CopyHwCommStruct<GraphicNumberDisplay>(Item as GraphicNumberDisplay);
                    ALLBaseDefaultKey.AllObjects.Add(GraphicNumberDisplayItem);
                    break;
                case ObjectList.GraphicASCIIInput:
                    GraphicASCIIInput GraphicASCIIInputItem = new GraphicASCIIInput();
                    GraphicASCIIInputItem = iasm.Convert.CopyHwCommStruct<GraphicASCIIInput>(Item as GraphicASCIIInput);
                    ALLBaseDefaultKey.AllObjects.Add(GraphicASCIIInputItem);
                    break;
                case ObjectList.GraphicASCIIDisplay:
                    GraphicASCIIDisplay GraphicASCIIDisplayItem = new GraphicASCIIDisplay();
                    GraphicASCIIDisplayItem = iasm.Convert.CopyHwCommStruct<GraphicASCIIDisplay>(Item as GraphicASCIIDisplay);
                    ALLBaseDefaultKey.AllObjects.Add(GraphicASCIIDisplayItem);
                    break;
                // To give a new kind its own stored default, its case needs the matching
                // ObjectList member, the same class in the as cast, and the same class as the
                // generic argument. Without a case, the kind falls to default, which only removes
                // the existing entry.
                case ObjectList.GraphicAlarmExplorer:
                    GraphicAlarmExplorer GraphicAlarmExplorerItem = new GraphicAlarmExplorer();
                    GraphicAlarmExplorerItem = iasm.Convert.CopyHwCommStruct<GraphicAlarmExplorer>(Item as GraphicAlarmExplorer);
                    ALLBaseDefaultKey.AllObjects.Add(GraphicAlarmExplorerItem);
                    break;
                case ObjectList.GraphicLogAlarm:
                    GraphicLogAlarm GraphicLogAlarmItem = new GraphicLogAlarm();
                    GraphicLogAlarmItem = iasm.Convert.CopyHwCommStruct<GraphicLogAlarm>(Item as GraphicLogAlarm);
                    ALLBaseDefaultKey.AllObjects.Add(GraphicLogAlarmItem);
                    break;
                case ObjectList.GraphicRecipeListEdit:
                    GraphicRecipeListEdit GraphicRecipeListEditItem = new GraphicRecipeListEdit();
                    GraphicRecipeListEditItem = iasm.Convert.CopyHwCommStruct<GraphicRecipeListEdit>(Item as GraphicRecipeListEdit);
                    ALLBaseDefaultKey.AllObjects.Add(GraphicRecipeListEditItem);
                    break;
                case ObjectList.GraphicBitWindows:
                    GraphicBitWindows GraphicBitWindowsItem = new GraphicBitWindows();
                    GraphicBitWindowsItem = iasm.Convert.CopyHwCommStruct<GraphicBitWindows>(Item as GraphicBitWindows);
                    ALLBaseDefaultKey.AllObjects.Add(GraphicBitWindowsItem);
                    break;
                case ObjectList.GraphicWordWindows:
                    GraphicWordWindows GraphicWordWindowsItem = new GraphicWordWindows();
                    GraphicWordWindowsItem = iasm.Convert.CopyHwCommStruct<GraphicWordWindows>(Item as GraphicWordWindows);
                    ALLBaseDefaultKey.AllObjects.Add(GraphicWordWindowsItem);
                    break;
                case ObjectList.GraphicBitMeg:
                    GraphicBitMeg GraphicBitMegItem = new GraphicBitMeg();
                    GraphicBitMegItem = iasm.Convert.CopyHwCommStruct<GraphicBitMeg>(Item as GraphicBitMeg);
                    ALLBaseDefaultKey.AllObjects.Add(GraphicBitMegItem);
                    break;
                case ObjectList.GraphicWordMeg:
                    GraphicWordMeg GraphicWordMegItem = new GraphicWordMeg();
                    GraphicWordMegItem = iasm.Convert.CopyHwCommStruct<GraphicWordMeg>(Item as GraphicWordMeg);
                    ALLBaseDefaultKey.AllObjects.Add(GraphicWordMegItem);
                    break;
                case ObjectList.GraphicPanelRect:
                    GraphicPanelRect GraphicPanelRectItem = new GraphicPanelRect();
                    GraphicPanelRectItem = iasm.Convert.CopyHwCommStruct<GraphicPanelRect>(Item as GraphicPanelRect);
                    ALLBaseDefaultKey.AllObjects.Add(GraphicPanelRectItem);
                    break;
                case ObjectList.GraphicPie:
                    GraphicPie GraphicPieItem = new GraphicPie();
                    GraphicPieItem = iasm.Convert.CopyHwCommStruct<GraphicPie>(Item as GraphicPie);
                    ALLBaseDefaultKey.AllObjects.Add(GraphicPieItem);
                    break;
                case ObjectList.GraphicStatisticsGraph:
                    GraphicStatisticsGraph GraphicStatisticsGraphItem = new GraphicStatisticsGraph();
                    GraphicStatisticsGraphItem = iasm.Convert.CopyHwCommStruct<GraphicStatisticsGraph>(Item as GraphicStatisticsGraph);
                    ALLBaseDefaultKey.AllObjects.Add(GraphicStatisticsGraphItem);
                    break;
                // In this case and the ones around it, the ObjectList member and the class always
                // share one name. That keeps the cast and the copy consistent, so a mismatch would
                // show up as a null from the as cast.
                case ObjectList.GraphicRealTrend:
                    GraphicRealTrend GraphicRealTrendItem = new GraphicRealTrend();
                    GraphicRealTrendItem = iasm.Convert.CopyHwCommStruct<GraphicRealTrend>(Item as GraphicRealTrend);
                    ALLBaseDefaultKey.AllObjects.Add(GraphicRealTrendItem);
                    break;
                case ObjectList.GraphicLoggingTrend:
                    GraphicLoggingTrend GraphicLoggingTrendItem = new GraphicLoggingTrend();
                    GraphicLoggingTrendItem = iasm.Convert.CopyHwCommStruct<GraphicLoggingTrend>(Item as GraphicLoggingTrend);
                    ALLBaseDefaultKey.AllObjects.Add(GraphicLoggingTrendItem);
                    break;
                case ObjectList.GraphicRealDistribution:
                    GraphicRealDistribution GraphicRealDistributionItem = new GraphicRealDistribution();
                    GraphicRealDistributionItem = iasm.Convert.CopyHwCommStruct<GraphicRealDistribution>(Item as GraphicRealDistribution);
                    ALLBaseDefaultKey.AllObjects.Add(GraphicRealDistributionItem);
                    break;
                case ObjectList.GraphicPanelCircle:
                    GraphicPanelCircle GraphicPanelCircleItem = new GraphicPanelCircle();
                    GraphicPanelCircleItem = iasm.Convert.CopyHwCommStruct<GraphicPanelCircle>(Item as GraphicPanelCircle);
                    ALLBaseDefaultKey.AllObjects.Add(GraphicPanelCircleItem);
                    break;
                case ObjectList.GraphicLoggingDistribution:
                    GraphicLoggingDistribution GraphicLoggingDistributionItem = new GraphicLoggingDistribution();
                    GraphicLoggingDistributionItem = iasm.Convert.CopyHwCommStruct<GraphicLoggingDistribution>(Item as GraphicLoggingDistribution);
                    ALLBaseDefaultKey.AllObjects.Add(GraphicLoggingDistributionItem);
                    break;
                case ObjectList.GraphicDigitalClock:
                    GraphicDigitalClock GraphicDigitalClockItem = new GraphicDigitalClock();
                    GraphicDigitalClockItem = iasm.Convert.CopyHwCommStruct<GraphicDigitalClock>(Item as GraphicDigitalClock);
                    ALLBaseDefaultKey.AllObjects.Add(GraphicDigitalClockItem);
                    break;
                case ObjectList.GraphicTableList:
                    GraphicTableList GraphicTableListItem = new GraphicTableList();
                    GraphicTableListItem = iasm.Convert.CopyHwCommStruct<GraphicTableList>(Item as GraphicTableList);
                    ALLBaseDefaultKey.AllObjects.Add(GraphicTableListItem);
                    break;
                case ObjectList.GraphicTableListEditor:
                    GraphicTableListEditor GraphicTableListEditorItem = new GraphicTableListEditor();
                    GraphicTableListEditorItem = iasm.Convert.CopyHwCommStruct<GraphicTableListEditor>(Item as GraphicTableListEditor);
                    ALLBaseDefaultKey.AllObjects.Add(GraphicTableListEditorItem);
                    break;
                case ObjectList.GraphicFileManager:
                    GraphicFileManager GraphicFileManagerItem = new GraphicFileManager();
                    GraphicFileManagerItem = iasm.Convert.CopyHwCommStruct<GraphicFileManager>(Item as GraphicFileManager);
                    ALLBaseDefaultKey.AllObjects.Add(GraphicFileManagerItem);
                    break;
                case ObjectList.GraphicFileList:
                    GraphicFileList GraphicFileListItem = new GraphicFileList();
                    GraphicFileListItem = iasm.Convert.CopyHwCommStruct<GraphicFileList>(Item as GraphicFileList);
                    ALLBaseDefaultKey.AllObjects.Add(GraphicFileListItem);
                    break;
                case ObjectList.GraphicOptionList:
                    GraphicOptionList GraphicOptionListItem = new GraphicOptionList();
                    GraphicOptionListItem = iasm.Convert.CopyHwCommStruct<GraphicOptionList>(Item as GraphicOptionList);
                    ALLBaseDefaultKey.AllObjects.Add(GraphicOptionListItem);
                    break;
                case ObjectList.GraphicMultimedia:
                    GraphicMultimedia GraphicMultimediaItem = new GraphicMultimedia();
                    GraphicMultimediaItem = iasm.Convert.CopyHwCommStruct<GraphicMultimedia>(Item as GraphicMultimedia);
                    ALLBaseDefaultKey.AllObjects.Add(GraphicMultimediaItem);
                    break;
                case ObjectList.GraphicLogTable:
                    GraphicLogTable GraphicLogTableItem = new GraphicLogTable();
                    GraphicLogTableItem = iasm.Convert.CopyHwCommStruct<GraphicLogTable>(Item as GraphicLogTable);
                    ALLBaseDefaultKey.AllObjects.Add(GraphicLogTableItem);
                    break;
                case ObjectList.GraphicSystemLoggingTable:
                    GraphicSystemLoggingTable GraphicSystemLoggingTableItem = new GraphicSystemLoggingTable();
                    GraphicSystemLoggingTableItem = iasm.Convert.CopyHwCommStruct<GraphicSystemLoggingTable>(Item as GraphicSystemLoggingTable);
                    ALLBaseDefaultKey.AllObjects.Add(GraphicSystemLoggingTableItem);
                    break;
                // GraphicPointMove is the last kind that gets a case. Kinds after it in ObjectList
                // fall to default.
                case ObjectList.GraphicPointMove:
                    GraphicPointMove GraphicPointMoveItem = new GraphicPointMove();
                    GraphicPointMoveItem = iasm.Convert.CopyHwCommStruct<GraphicPointMove>(Item as GraphicPointMove);
                    ALLBaseDefaultKey.AllObjects.Add(GraphicPointMoveItem);
                    break;
            }
            
            // Runs after the switch on every path, including the default case that adds nothing,
            // so the confirmation appears even when no template was stored. The text is looked up
            // by resource key __SYS_0776, with the Korean sentence passed as the second argument.
            MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0776", "기본값이 지정 되었습니다."), MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// 오류 정보를 초기화 합니다.
        /// </summary>
        public void ClearError()
        {
            // Items.Count is read directly, and InvokeEx is only reached when the list has at
            // least one entry. An already empty list causes no call at all.
            if (ErrorList.Items.Count != 0)
            {
                // The clearing happens inside the delegate given to InvokeEx, which matches how
                // AddError(ErrorItem) adds entries, so adding and clearing go through the same
                // path.
                this.InvokeEx(() =>
                {
                    ErrorList.Items.Clear();
                });
            }
        }

        /// <summary>
        /// 오류 메세지를 추가 합니다.
        /// </summary>
        public ErrorItem AddError(ErrorType Head, string Line, string Column, string Description, string Type = null)
        {
            // Builds a new ErrorItem from the arguments; none of the strings are checked or
            // changed, and Line and Column stay as text exactly as the caller passes them.
            ErrorItem member = new ErrorItem();
            // Head keeps the integer that ErrorType.ToInteger returns, not the enum itself, so
            // code reading the entry later gets the number.
            member.Head = Head.ToInteger();
            member.Line = Line;
            member.Column = Column;
            member.Description = Description;
            // The optional Type argument is always written under the "Type" tag, so when the
            // caller omits it the tag is still set, and set to null.
            member.SetTag("Type", Type);

            // Passes the item to the ErrorItem overload so that only one method ever touches
            // ErrorList.Items. The returned member is the same object that was added, so the
            // caller can still change it afterwards.
            AddError(member);
            return member;
        }
        /// <summary>
        /// Works like AddError, but also fills in which screen the error belongs to from SCData.
        /// Here Type is required rather than optional.
        /// </summary>
        public ErrorItem AddErrorObject(ErrorType Head, string Line, string Column, string Description, string Type, ScreenData SCData)
        {
            ErrorItem member = new ErrorItem();
            member.Head = Head.ToInteger();
            member.Line = Line;
            member.Column = Column;
            member.Description = Description;

            // When SCData is null, ScreenName and ScreenNo are both left as ErrorItem sets them by
            // default, and the entry is still added.
            if (SCData != null)
            {
                // Maps the screen type to a localized label by resource key. A type not listed
                // here, for example any ScreenType member besides Base, Window, OVERLAP and
                // Keywindow, leaves ScreenName unset while ScreenNo below is still filled.
                switch (SCData.Type)
                {
                    default:
                        break;
                    case ScreenType.Base:
                        // Base screens get the label from resource key __SYS_0366. The Korean text
                        // passed with the key is the second argument to GetAppResource.
                        member.ScreenName = iasm.Module.GetAppResource("__SYS_0366", "베이스 화면");
                        break;
                    case ScreenType.Window:
                        // Window screens get the label from resource key __SYS_0367. For example,
                        // SCData with Type Window and ScreenNo 5 produces that label in ScreenName
                        // and the string "5" in ScreenNo.
                        member.ScreenName = iasm.Module.GetAppResource("__SYS_0367", "윈도우 화면");
                        break;
                    case ScreenType.OVERLAP:
                        // OVERLAP screens get the label from resource key __SYS_0369.
                        member.ScreenName = iasm.Module.GetAppResource("__SYS_0369", "오버랩 화면");
                        break;
                    case ScreenType.Keywindow:
                        // Keywindow screens get the label from resource key __SYS_0777.
                        member.ScreenName = iasm.Module.GetAppResource("__SYS_0777", "키윈도우 화면");
                        break;
                }

                // ScreenNo is converted to text with ToString, so the entry stores a string
                // whatever the numeric type of SCData.ScreenNo.
                member.ScreenNo = SCData.ScreenNo.ToString();
            }
            // The Type tag is set after the screen fields and before the entry is added, so the
            // tag is already in place when the entry reaches ErrorList.
            member.SetTag("Type", Type);

            // Uses the same shared add path as AddError, so screen errors and plain errors end up
            // together in one list.
            AddError(member);
            return member;
        }
        /// <summary>
        /// Every add from this file goes through this one method, and the list is changed only
        /// inside the InvokeEx delegate. It returns the same item it was given.
        /// </summary>
        public ErrorItem AddError(ErrorItem item)
        {
            this.InvokeEx(() =>
            {
                // The item is appended to the end of ErrorList.Items, so entries appear in the
                // order they were added.
                ErrorList.Items.Add(item);
            });
            return item;
        }
    }
}
