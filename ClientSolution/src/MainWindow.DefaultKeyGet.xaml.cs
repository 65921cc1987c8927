/*
 * Looks up a stored default for a graphic item and hands it back as an object of the class that
 * matches the item's kind. EditorDefaultKeySetting first classifies the item with
 * ObjectFunc.GetObjectObjectList, then, for each recognized kind, asks EditorDefaultKeyFind
 * whether an entry exists for the item and, only if it does, fetches it with EditorDefaultKeyGet.
 * The fetched entry is cast to the concrete class paired with that kind and passed to
 * sydetro.iasm.Convert.CopyHwCommStruct, and that helper's result is returned typed as the base
 * GraphicsCommStruct. When the kind has no case, Find reports no entry, or the fetched entry is
 * null, the method returns null, so every caller must be ready for a null result.
 */
using DevExpress.Xpf.Ribbon;
using LibrarySolution;
using System.ComponentModel;

namespace ClientSolution
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : DXRibbonWindow, INotifyPropertyChanged
    {
        /// <summary>
        /// Returns the stored default for Item's kind, or null. Within every case Find is called
        /// before Get with the same Item, so Get is only reached when Find has reported a match;
        /// Item is only read, never assigned. Because the return type is the base class, a caller
        /// that needs the concrete type must cast it. Example: a Circle item whose entry exists
        /// comes back as the DrawCircle value produced by the copy helper; the same item with Find
        /// returning false comes back as null.
        /// </summary>
        public GraphicsCommStruct EditorDefaultKeySetting(GraphicsCommStruct Item)
        {
            // The switch key comes from ObjectFunc.GetObjectObjectList, not from Item's runtime
            // type. Each case then assumes the stored entry is an instance of the class it pairs
            // with that kind. Any kind with no case here leaves the switch untouched and ends at
            // the final return null.
            switch (ObjectFunc.GetObjectObjectList(Item))
            {
                // Line pairs with DrawLine. Every case below follows the same four steps: Find,
                // Get, cast with as, copy helper, then return only if the fetched entry is
                // non-null; any other path reaches break and then the final return null.
                case ObjectList.Line:
                    // When Find returns false, Get is never called and control drops to the break
                    // below, so the method returns null for this kind.
                    if (EditorDefaultKeyFind(Item))
                    {
                        // temp is the raw entry fetched for the same Item that Find just accepted;
                        // it is typed as the base class until it is cast on the next lines.
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        // The freshly created DrawLine is replaced on the next line by the
                        // helper's result, so only that result can be returned.
                        DrawLine tmpp = new DrawLine();
                        // The as cast yields null instead of throwing when temp is not a DrawLine,
                        // so a mismatched entry raises no cast exception here; what the helper
                        // returns for a null argument is decided by the helper.
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<DrawLine>(temp as DrawLine);
                        // The null test is on temp, the fetched entry, not on tmpp; a null entry
                        // skips the return, falls through to break and the method returns null.
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // Rect pairs with DrawRectangle. It is a different kind from PanelRect further
                // down, which pairs with GraphicPanelRect, so the two never share a stored entry
                // through this switch.
                case ObjectList.Rect:
                    if (EditorDefaultKeyFind(Item))
                    {
                        // Same step as in the Line case: fetched only after Find has accepted
                        // Item.
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        DrawRectangle tmpp = new DrawRectangle();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<DrawRectangle>(temp as DrawRectangle);
                        // A null entry here skips the return and ends at break, giving null just
                        // as for Line.
                        if (temp != null)
                            return tmpp;
                    }



                    break;


                // RoundRect pairs with DrawRoundRectangle; a stored entry of another class becomes
                // null at the as cast.
                case ObjectList.RoundRect:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        DrawRoundRectangle tmpp = new DrawRoundRectangle();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<DrawRoundRectangle>(temp as DrawRoundRectangle);
                        if (temp != null)
                            return tmpp;
                    }
                    break;



                // Circle pairs with DrawCircle. PANEL_CIRCLE is a separate kind handled by its own
                // case with GraphicPanelCircle.
                case ObjectList.Circle:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        DrawCircle tmpp = new DrawCircle();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<DrawCircle>(temp as DrawCircle);
                        if (temp != null)
                            return tmpp;
                    }
                    break;

                // Image pairs with DrawImage; the same Find, Get, cast and copy steps apply.
                case ObjectList.Image:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        DrawImage tmpp = new DrawImage();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<DrawImage>(temp as DrawImage);
                        if (temp != null)
                            return tmpp;
                    }
                    break;

                // Text pairs with DrawText.
                case ObjectList.Text:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        DrawText tmpp = new DrawText();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<DrawText>(temp as DrawText);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // Polygon pairs with DrawPolygon, while MultiLine below is its own kind with
                // DrawMultiLine, so each looks up and casts to its own class.
                case ObjectList.Polygon:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        DrawPolygon tmpp = new DrawPolygon();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<DrawPolygon>(temp as DrawPolygon);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // MultiLine pairs with DrawMultiLine.
                case ObjectList.MultiLine:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        DrawMultiLine tmpp = new DrawMultiLine();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<DrawMultiLine>(temp as DrawMultiLine);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // Arc pairs with DrawArc; Chord and Fan follow as separate kinds with their own
                // classes.
                case ObjectList.Arc:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        DrawArc tmpp = new DrawArc();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<DrawArc>(temp as DrawArc);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // Chord pairs with DrawChord.
                case ObjectList.Chord:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        DrawChord tmpp = new DrawChord();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<DrawChord>(temp as DrawChord);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // Fan pairs with DrawFan.
                case ObjectList.Fan:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        DrawFan tmpp = new DrawFan();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<DrawFan>(temp as DrawFan);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // RectRuler pairs with DrawRectRuler; the two ellipse rulers below are separate
                // kinds and casts.
                case ObjectList.RectRuler:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        DrawRectRuler tmpp = new DrawRectRuler();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<DrawRectRuler>(temp as DrawRectRuler);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // EllipseRuler pairs with DrawEllipseRuler.
                case ObjectList.EllipseRuler:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        DrawEllipseRuler tmpp = new DrawEllipseRuler();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<DrawEllipseRuler>(temp as DrawEllipseRuler);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // EllipseHalfRuler pairs with DrawEllipseHalfRuler, distinct from EllipseRuler
                // above.
                case ObjectList.EllipseHalfRuler:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        DrawEllipseHalfRuler tmpp = new DrawEllipseHalfRuler();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<DrawEllipseHalfRuler>(temp as DrawEllipseHalfRuler);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // PanelLamp pairs with GraphicBitLamp, not with a class named after PanelLamp;
                // NLamp and WordLamp follow with their own classes.
                case ObjectList.PanelLamp:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        GraphicBitLamp tmpp = new GraphicBitLamp();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<GraphicBitLamp>(temp as GraphicBitLamp);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // NLamp pairs with GraphicNLamp.
                case ObjectList.NLamp:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        GraphicNLamp tmpp = new GraphicNLamp();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<GraphicNLamp>(temp as GraphicNLamp);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // WordLamp pairs with GraphicWordLamp.
                case ObjectList.WordLamp:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        GraphicWordLamp tmpp = new GraphicWordLamp();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<GraphicWordLamp>(temp as GraphicWordLamp);
                        if (temp != null)
                            return tmpp;
                    }
                    break;

                // PanelSwitch_Bit pairs with GraphicBitSwitch, and PanelSwitch_Word below pairs
                // with GraphicWordSwitch.
                case ObjectList.PanelSwitch_Bit:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        GraphicBitSwitch tmpp = new GraphicBitSwitch();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<GraphicBitSwitch>(temp as GraphicBitSwitch);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // PanelSwitch_Word pairs with GraphicWordSwitch.
                case ObjectList.PanelSwitch_Word:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        GraphicWordSwitch tmpp = new GraphicWordSwitch();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<GraphicWordSwitch>(temp as GraphicWordSwitch);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // SCREENCHANGESW pairs with GraphicScreenChangeSw.
                case ObjectList.SCREENCHANGESW:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        GraphicScreenChangeSw tmpp = new GraphicScreenChangeSw();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<GraphicScreenChangeSw>(temp as GraphicScreenChangeSw);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // SpecialSW pairs with GraphicSpecial.
                case ObjectList.SpecialSW:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        GraphicSpecial tmpp = new GraphicSpecial();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<GraphicSpecial>(temp as GraphicSpecial);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // MultiSwitch pairs with GraphicMultiSwitch.
                case ObjectList.MultiSwitch:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        GraphicMultiSwitch tmpp = new GraphicMultiSwitch();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<GraphicMultiSwitch>(temp as GraphicMultiSwitch);
                        if (temp != null)
                            return tmpp;
                    }
                    break;

                // NumberInput pairs with GraphicNumberInput; NumberDisplay below is a separate
                // kind with its own class.
                case ObjectList.NumberInput:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        GraphicNumberInput tmpp = new GraphicNumberInput();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<GraphicNumberInput>(temp as GraphicNumberInput);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // NumberDisplay pairs with GraphicNumberDisplay.
                case ObjectList.NumberDisplay:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        GraphicNumberDisplay tmpp = new GraphicNumberDisplay();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<GraphicNumberDisplay>(temp as GraphicNumberDisplay);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // AsciiInput pairs with GraphicASCIIInput.
                case ObjectList.AsciiInput:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        GraphicASCIIInput tmpp = new GraphicASCIIInput();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<GraphicASCIIInput>(temp as GraphicASCIIInput);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // ASCIIDisplay pairs with GraphicASCIIDisplay; note the enum member and the class
                // differ in letter case from AsciiInput's.
                case ObjectList.ASCIIDisplay:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        GraphicASCIIDisplay tmpp = new GraphicASCIIDisplay();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<GraphicASCIIDisplay>(temp as GraphicASCIIDisplay);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // Alarm pairs with GraphicAlarmExplorer; LogAlarm below is a separate kind cast to
                // GraphicLogAlarm.
                case ObjectList.Alarm:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        GraphicAlarmExplorer tmpp = new GraphicAlarmExplorer();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<GraphicAlarmExplorer>(temp as GraphicAlarmExplorer);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // LogAlarm pairs with GraphicLogAlarm.
                case ObjectList.LogAlarm:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        GraphicLogAlarm tmpp = new GraphicLogAlarm();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<GraphicLogAlarm>(temp as GraphicLogAlarm);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // RcRes_ms pairs with GraphicRecipeListEdit; the enum member and class names do
                // not match, so this mapping exists only here.
                case ObjectList.RcRes_ms:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        GraphicRecipeListEdit tmpp = new GraphicRecipeListEdit();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<GraphicRecipeListEdit>(temp as GraphicRecipeListEdit);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // PanelMessage_Bit pairs with GraphicBitWindows, and PanelMessage_Word below pairs
                // with GraphicWordWindows.
                case ObjectList.PanelMessage_Bit:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        GraphicBitWindows tmpp = new GraphicBitWindows();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<GraphicBitWindows>(temp as GraphicBitWindows);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // PanelMessage_Word pairs with GraphicWordWindows.
                case ObjectList.PanelMessage_Word:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        GraphicWordWindows tmpp = new GraphicWordWindows();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<GraphicWordWindows>(temp as GraphicWordWindows);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // Meg_Bit pairs with GraphicBitMeg, separate from the PanelMessage kinds above.
                case ObjectList.Meg_Bit:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        GraphicBitMeg tmpp = new GraphicBitMeg();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<GraphicBitMeg>(temp as GraphicBitMeg);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // Meg_Word pairs with GraphicWordMeg.
                case ObjectList.Meg_Word:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        GraphicWordMeg tmpp = new GraphicWordMeg();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<GraphicWordMeg>(temp as GraphicWordMeg);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // PanelRect pairs with GraphicPanelRect, separate from the Rect case that uses
                // DrawRectangle.
                case ObjectList.PanelRect:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        GraphicPanelRect tmpp = new GraphicPanelRect();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<GraphicPanelRect>(temp as GraphicPanelRect);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // PanelPie pairs with GraphicPie.
                case ObjectList.PanelPie:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        GraphicPie tmpp = new GraphicPie();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<GraphicPie>(temp as GraphicPie);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // BitMapStatistic pairs with GraphicStatisticsGraph; the BitMap kinds below
                // likewise map to Graphic classes without the BitMap prefix.
                case ObjectList.BitMapStatistic:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        GraphicStatisticsGraph tmpp = new GraphicStatisticsGraph();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<GraphicStatisticsGraph>(temp as GraphicStatisticsGraph);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // BitMapRealTrend pairs with GraphicRealTrend.
                case ObjectList.BitMapRealTrend:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        GraphicRealTrend tmpp = new GraphicRealTrend();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<GraphicRealTrend>(temp as GraphicRealTrend);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // BitMapLoggingTrend pairs with GraphicLoggingTrend.
                case ObjectList.BitMapLoggingTrend:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        GraphicLoggingTrend tmpp = new GraphicLoggingTrend();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<GraphicLoggingTrend>(temp as GraphicLoggingTrend);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // BitMapRealDistribution pairs with GraphicRealDistribution.
                case ObjectList.BitMapRealDistribution:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        GraphicRealDistribution tmpp = new GraphicRealDistribution();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<GraphicRealDistribution>(temp as GraphicRealDistribution);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // PANEL_CIRCLE pairs with GraphicPanelCircle, separate from the Circle case that
                // uses DrawCircle.
                case ObjectList.PANEL_CIRCLE:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        GraphicPanelCircle tmpp = new GraphicPanelCircle();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<GraphicPanelCircle>(temp as GraphicPanelCircle);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // BitMapLoggingDistribution pairs with GraphicLoggingDistribution.
                case ObjectList.BitMapLoggingDistribution:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        GraphicLoggingDistribution tmpp = new GraphicLoggingDistribution();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<GraphicLoggingDistribution>(temp as GraphicLoggingDistribution);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // TableList pairs with GraphicTableList; TableListEditor below is its own kind
                // with GraphicTableListEditor.
                case ObjectList.TableList:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        GraphicTableList tmpp = new GraphicTableList();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<GraphicTableList>(temp as GraphicTableList);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // TableListEditor pairs with GraphicTableListEditor.
                case ObjectList.TableListEditor:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        GraphicTableListEditor tmpp = new GraphicTableListEditor();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<GraphicTableListEditor>(temp as GraphicTableListEditor);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // DigitalClock pairs with GraphicDigitalClock.
                case ObjectList.DigitalClock:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        GraphicDigitalClock tmpp = new GraphicDigitalClock();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<GraphicDigitalClock>(temp as GraphicDigitalClock);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // FileManager pairs with GraphicFileManager, and FileList below is a separate kind
                // with GraphicFileList.
                case ObjectList.FileManager:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        GraphicFileManager tmpp = new GraphicFileManager();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<GraphicFileManager>(temp as GraphicFileManager);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // FileList pairs with GraphicFileList.
                case ObjectList.FileList:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        GraphicFileList tmpp = new GraphicFileList();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<GraphicFileList>(temp as GraphicFileList);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // Multimedia pairs with GraphicMultimedia.
                case ObjectList.Multimedia:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        GraphicMultimedia tmpp = new GraphicMultimedia();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<GraphicMultimedia>(temp as GraphicMultimedia);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // The enum member GraphicLogTable pairs with the class of the same name.
                case ObjectList.GraphicLogTable:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        GraphicLogTable tmpp = new GraphicLogTable();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<GraphicLogTable>(temp as GraphicLogTable);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // SystemLoggingTable pairs with GraphicSystemLoggingTable.
                case ObjectList.SystemLoggingTable:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        GraphicSystemLoggingTable tmpp = new GraphicSystemLoggingTable();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<GraphicSystemLoggingTable>(temp as GraphicSystemLoggingTable);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // PointMove pairs with GraphicPointMove.
                case ObjectList.PointMove:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        GraphicPointMove tmpp = new GraphicPointMove();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<GraphicPointMove>(temp as GraphicPointMove);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
                // OptionList pairs with GraphicOptionList, the last kind this switch recognizes.
                case ObjectList.OptionList:
                    if (EditorDefaultKeyFind(Item))
                    {
                        GraphicsCommStruct temp = EditorDefaultKeyGet(Item);
                        GraphicOptionList tmpp = new GraphicOptionList();
                        tmpp = sydetro.iasm.Convert.CopyHwCommStruct<GraphicOptionList>(temp as GraphicOptionList);
                        if (temp != null)
                            return tmpp;
                    }
                    break;
            }
            // Reached by every path that does not return inside a case: an unlisted kind, Find
            // returning false, or a null entry from Get. Example: a Text item with no stored entry
            // makes Find return false, hits break, and lands here.
            return null;
        }
    }
}
