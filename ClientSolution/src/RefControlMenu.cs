/*
 * Applies a project's reference settings to the main window's ribbon menus and tool palette. For
 * each command, a ReferenceStruct is looked up by a fixed key with ReferenceFileFunc.Get_RefInfo.
 * It is then passed to main.SetMenuReferenceControl along with a target (a ribbon control field or
 * a tool-name string) and main.MenuVisibleExtension. TotalAllMenuRefresh runs one method per menu
 * category, and each category method is public so it can also be called alone. Shape and object
 * tools also feed the value SetMenuReferenceControl returns into ToolUICheck, which mirrors it
 * onto the matching main.TooltalData entry; the Edit and Library methods can additionally hide a
 * ribbon group or remove side panels.
 */
using LibrarySolution;
using System.Windows;

namespace ClientSolution
{
    /// <summary>
    /// Stateless helper: it declares no fields, so everything it reads comes from the ProjectData
    /// and MainWindow arguments. Every method dereferences main on each line, so a null main throws
    /// a NullReferenceException at the first call.
    /// </summary>
    public static class RefControlMenu
    {
        #region 메뉴 상태
        /// <summary>
        /// Refreshes every menu category in a fixed order: project, shape, object, edit, view,
        /// common settings, utility, library, communication, windows, help. No call is wrapped in a
        /// try block, so an exception in one category stops the categories after it. The ribbon is
        /// then left partly refreshed: earlier categories show the new settings and later ones keep
        /// their previous state.
        /// </summary>
        public static void TotalAllMenuRefresh(ProjectData project, MainWindow main)
        {
            // Project commands come first; this category only maps entries to buttons and has no
            // extra rules.
            Project_MenuSET(project, main);
            // Shape tools update both their menu items and their tool palette entries.
            Shape_MenuSET(project, main);
            // Object tools are handled the same way as shapes, with the same palette sync through
            // ToolUICheck.
            Object_MenuSET(project, main);
            // The Edit category carries the one group-level rule in this file: it can collapse the
            // whole RB10 group.
            Edit_MenuSET(project, main);
            // View, common settings and utility categories only map entries one-to-one onto
            // buttons.
            View_MenuSET(project, main);
            CommomSetting_MenuSET(project, main);
            Uitily_MenuSET(project, main);
            // The Library category can also remove docked panels from the right tab group, which
            // is not undone by a later refresh.
            LIBRARY_MenuSET(project, main);
            // Communication, windows and help are plain one-to-one mappings like the project
            // category.
            Com_MenuSET(project, main);
            Windows_MenuSET(project, main);
            Help_MenuSET(project, main);
        }


        #region 각 메뉴 구분
        /// <summary>
        /// Maps the project commands onto RB2_1 through RB2_8 in that order: save, save as,
        /// download, start, info, print, install and close. Each line does one lookup by key and
        /// passes the result, found or not, straight to SetMenuReferenceControl. What that method
        /// does with a null entry is decided inside it, not here.
        /// </summary>
        static public void Project_MenuSET(ProjectData project, MainWindow main)
        {
            // Argument pattern used throughout the file: the looked-up entry, then the target
            // control, then main.MenuVisibleExtension. The third argument is read again on every
            // call rather than captured once.
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_CUR_SAVEPROJECT), main.RB2_1, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_CUR_SAVEASPROJECT), main.RB2_2, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_CUR_PROJECTDOWNLOAD), main.RB2_3, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_CUR_PROJECTSTART), main.RB2_4, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_CUR_PROJECTINFO), main.RB2_5, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_CUR_PRINTPROJECT), main.RB2_6, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_CUR_PROJECTINSTALL), main.RB2_7, main.MenuVisibleExtension);
            // Close is mapped last, to RB2_8; changing which key goes with which RB2 field changes
            // which button follows which setting.
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_CUR_CLOSEPROJECT), main.RB2_8, main.MenuVisibleExtension);
        }

        /// <summary>
        /// Shape tools are addressed by name strings, not by control fields, so
        /// SetMenuReferenceControl is called through its string-taking form here. The first entry,
        /// "FigureSelect", is applied to the menu only. The fourteen drawing tools after it also go
        /// through ToolUICheck, so each tool's palette entry follows the same visibility and
        /// enabled flags as its menu item.
        /// </summary>
        static public void Shape_MenuSET(ProjectData project, MainWindow main)
        {
            // The name is a literal rather than an ObjectFunc constant, and no ToolUICheck call
            // follows. A palette entry keyed "tool_FigureSelect" would therefore not be touched by
            // this method.
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_SHAPE_FIGURESELECT), "FigureSelect", main.MenuVisibleExtension);

            // Inner call: it applies the line-drawing entry to the item named by
            // ObjectFunc.DrawLineStr and returns a ReferenceStruct. Outer call: ToolUICheck writes
            // that returned value onto the palette entry "tool_" + the same name. Both calls must
            // use the same ObjectFunc constant, or the menu item and palette entry would be driven
            // by one setting but under different names.
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_SHAPE_DRAWLINESTR), ObjectFunc.DrawLineStr, main.MenuVisibleExtension), main, ObjectFunc.DrawLineStr);
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_SHAPE_DRAWMULTILINESTR), ObjectFunc.DrawMultiLineStr, main.MenuVisibleExtension), main, ObjectFunc.DrawMultiLineStr);
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_SHAPE_DRAWRECTANGLESTR), ObjectFunc.DrawRectangleStr, main.MenuVisibleExtension), main, ObjectFunc.DrawRectangleStr);
            // Rounded rectangle and polygon follow the same two-step pattern: apply to the menu
            // item, then mirror onto the palette.
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_SHAPE_DRAWROUNDRECTANGLESTR), ObjectFunc.DrawRoundRectangleStr, main.MenuVisibleExtension), main, ObjectFunc.DrawRoundRectangleStr);
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_SHAPE_DRAWPOLYGONSTR), ObjectFunc.DrawPolygonStr, main.MenuVisibleExtension), main, ObjectFunc.DrawPolygonStr);
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_SHAPE_DRAWCIRCLESTR), ObjectFunc.DrawCircleStr, main.MenuVisibleExtension), main, ObjectFunc.DrawCircleStr);
            // Fan, chord and arc tools each use their own key and name constant, so they can be
            // shown or hidden independently.
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_SHAPE_DRAWFANSTR), ObjectFunc.DrawFanStr, main.MenuVisibleExtension), main, ObjectFunc.DrawFanStr);
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_SHAPE_DRAWCHORDSTR), ObjectFunc.DrawChordStr, main.MenuVisibleExtension), main, ObjectFunc.DrawChordStr);
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_SHAPE_DRAWARCSTR), ObjectFunc.DrawArcStr, main.MenuVisibleExtension), main, ObjectFunc.DrawArcStr);
            // Three ruler tools follow: rectangular, elliptical and half-elliptical, each with its
            // own key.
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_SHAPE_DRAWRECTRULERSTR), ObjectFunc.DrawRectRulerStr, main.MenuVisibleExtension), main, ObjectFunc.DrawRectRulerStr);
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_SHAPE_DRAWELLIPSERULERSTR), ObjectFunc.DrawEllipseRulerStr, main.MenuVisibleExtension), main, ObjectFunc.DrawEllipseRulerStr);
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_SHAPE_DRAWELLIPSEHALFRULERSTR), ObjectFunc.DrawEllipseHalfRulerStr, main.MenuVisibleExtension), main, ObjectFunc.DrawEllipseHalfRulerStr);
            // Image and text are the last drawing tools; after this line the shape category does
            // nothing more.
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_SHAPE_DRAWIMAGESTR), ObjectFunc.DrawImageStr, main.MenuVisibleExtension), main, ObjectFunc.DrawImageStr);
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_SHAPE_DRAWTEXTSTR), ObjectFunc.DrawTextStr, main.MenuVisibleExtension), main, ObjectFunc.DrawTextStr);


        }

        /// <summary>
        /// Maps every object tool (lamps, switches, numeric and ASCII input/display, windows,
        /// messages, panels, graphs, trends, clocks, tables, alarms, file views, multimedia, option
        /// lists and point moves). All thirty-seven go through ToolUICheck, so unlike the shape
        /// category there is no menu-only entry here. Each line is independent, so the line order
        /// only sets the order of the calls.
        /// </summary>
        static public void Object_MenuSET(ProjectData project, MainWindow main)
        {
            // Bit, word and N lamps come first; each palette key is "tool_" plus the ObjectFunc
            // constant named on the same line.
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICBITLAMPSTR), ObjectFunc.GraphicBitLampStr, main.MenuVisibleExtension), main, ObjectFunc.GraphicBitLampStr);
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICWORDLAMPSTR), ObjectFunc.GraphicWordLampStr, main.MenuVisibleExtension), main, ObjectFunc.GraphicWordLampStr);
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICNLAMPSTR), ObjectFunc.GraphicNLampStr, main.MenuVisibleExtension), main, ObjectFunc.GraphicNLampStr);
            // Switch variants, including the screen-change and special switches, follow the same
            // lookup, apply and mirror pattern.
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICBITSWITCHSTR), ObjectFunc.GraphicBitSwitchStr, main.MenuVisibleExtension), main, ObjectFunc.GraphicBitSwitchStr);
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICWORDSWITCHSTR), ObjectFunc.GraphicWordSwitchStr, main.MenuVisibleExtension), main, ObjectFunc.GraphicWordSwitchStr);
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICSCREENCHANGESWSTR), ObjectFunc.GraphicScreenChangeSwStr, main.MenuVisibleExtension), main, ObjectFunc.GraphicScreenChangeSwStr);
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICSPECIALSTR), ObjectFunc.GraphicSpecialStr, main.MenuVisibleExtension), main, ObjectFunc.GraphicSpecialStr);
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICMULTISWITCHSTR), ObjectFunc.GraphicMultiSwitchStr, main.MenuVisibleExtension), main, ObjectFunc.GraphicMultiSwitchStr);
            // Number and ASCII input/display objects each use a separate key, so input can be
            // allowed while display is hidden, or the other way round.
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICNUMBERINPUTSTR), ObjectFunc.GraphicNumberInputStr, main.MenuVisibleExtension), main, ObjectFunc.GraphicNumberInputStr);
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICNUMBERDISPLAYSTR), ObjectFunc.GraphicNumberDisplayStr, main.MenuVisibleExtension), main, ObjectFunc.GraphicNumberDisplayStr);
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICASCIIINPUTSTR), ObjectFunc.GraphicASCIIInputStr, main.MenuVisibleExtension), main, ObjectFunc.GraphicASCIIInputStr);
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICASCIIDISPLAYSTR), ObjectFunc.GraphicASCIIDisplayStr, main.MenuVisibleExtension), main, ObjectFunc.GraphicASCIIDisplayStr);
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICBITWINDOWSSTR), ObjectFunc.GraphicBitWindowsStr, main.MenuVisibleExtension), main, ObjectFunc.GraphicBitWindowsStr);
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICWORDWINDOWSSTR), ObjectFunc.GraphicWordWindowsStr, main.MenuVisibleExtension), main, ObjectFunc.GraphicWordWindowsStr);
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICBITMEGSTR), ObjectFunc.GraphicBitMegStr, main.MenuVisibleExtension), main, ObjectFunc.GraphicBitMegStr);
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICWORDMEGSTR), ObjectFunc.GraphicWordMegStr, main.MenuVisibleExtension), main, ObjectFunc.GraphicWordMegStr);
            // Panel and pie objects; the rectangle and circle panels are separate entries even
            // though the keys look alike.
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICPANELRECTSTR), ObjectFunc.GraphicPanelRectStr, main.MenuVisibleExtension), main, ObjectFunc.GraphicPanelRectStr);
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICPIESTR), ObjectFunc.GraphicPieStr, main.MenuVisibleExtension), main, ObjectFunc.GraphicPieStr);
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICPANELCIRCLESTR), ObjectFunc.GraphicPanelCircleStr, main.MenuVisibleExtension), main, ObjectFunc.GraphicPanelCircleStr);
            // Graph and trend objects: the statistics graph, then real-time and logging trends and
            // distributions.
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICSTATISTICSGRAPHSTR), ObjectFunc.GraphicStatisticsGraphStr, main.MenuVisibleExtension), main, ObjectFunc.GraphicStatisticsGraphStr);
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICREALTRENDSTR), ObjectFunc.GraphicRealTrendStr, main.MenuVisibleExtension), main, ObjectFunc.GraphicRealTrendStr);
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICLOGGINGTRENDSTR), ObjectFunc.GraphicLoggingTrendStr, main.MenuVisibleExtension), main, ObjectFunc.GraphicLoggingTrendStr);
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICREALDISTRIBUTIONSTR), ObjectFunc.GraphicRealDistributionStr, main.MenuVisibleExtension), main, ObjectFunc.GraphicRealDistributionStr);
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICLOGGINGDISTRIBUTIONSTR), ObjectFunc.GraphicLoggingDistributionStr, main.MenuVisibleExtension), main, ObjectFunc.GraphicLoggingDistributionStr);
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICDIGITALCLOCKSTR), ObjectFunc.GraphicDigitalClockStr, main.MenuVisibleExtension), main, ObjectFunc.GraphicDigitalClockStr);
            // Table-style objects begin here: recipe list editor, log table, system logging table,
            // alarm explorer and log alarm.
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICRECIPELISTEDITSTR), ObjectFunc.GraphicRecipeListEditStr, main.MenuVisibleExtension), main, ObjectFunc.GraphicRecipeListEditStr);
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICLOGTABLESTR), ObjectFunc.GraphicLogTableStr, main.MenuVisibleExtension), main, ObjectFunc.GraphicLogTableStr);
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICSYSTEMLOGGINGTABLESTR), ObjectFunc.GraphicSystemLoggingTableStr, main.MenuVisibleExtension), main, ObjectFunc.GraphicSystemLoggingTableStr);
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICALARMEXPLORERSTR), ObjectFunc.GraphicAlarmExplorerStr, main.MenuVisibleExtension), main, ObjectFunc.GraphicAlarmExplorerStr);
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICLOGALARMSTR), ObjectFunc.GraphicLogAlarmStr, main.MenuVisibleExtension), main, ObjectFunc.GraphicLogAlarmStr);
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICTABLELISTSTR), ObjectFunc.GraphicTableListStr, main.MenuVisibleExtension), main, ObjectFunc.GraphicTableListStr);
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICTABLELISTEDITORSTR), ObjectFunc.GraphicTableListEditorStr, main.MenuVisibleExtension), main, ObjectFunc.GraphicTableListEditorStr);
            // File list, file manager and multimedia objects follow the same pattern with their
            // own keys.
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICFILELISTSTR), ObjectFunc.GraphicFileListStr, main.MenuVisibleExtension), main, ObjectFunc.GraphicFileListStr);
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICFILEMANAGERSTR), ObjectFunc.GraphicFileManagerStr, main.MenuVisibleExtension), main, ObjectFunc.GraphicFileManagerStr);
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICMULTIMEDIASTR), ObjectFunc.GraphicMultimediaStr, main.MenuVisibleExtension), main, ObjectFunc.GraphicMultimediaStr);
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICOPTIONLISTSTR), ObjectFunc.GraphicOptionListStr, main.MenuVisibleExtension), main, ObjectFunc.GraphicOptionListStr);
            // Point move is the last object tool; a new object tool needs its own line here with a
            // matching key and ObjectFunc name, or its palette entry will never be synced.
            ToolUICheck(main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_OBJECT_GRAPHICPOINTMOVESTR), ObjectFunc.GraphicPointMoveStr, main.MenuVisibleExtension), main, ObjectFunc.GraphicPointMoveStr);


        }
        /// <summary>
        /// Copies the flags of a looked-up ReferenceStruct onto the tool palette entry whose key is
        /// "tool_" followed by ValueData. Data is whatever SetMenuReferenceControl returned for
        /// that tool. The method works on main.TooltalData in place and returns nothing; it has no
        /// effect when either check below fails.
        /// </summary>
        static void ToolUICheck(ReferenceStruct Data, MainWindow main, string ValueData)
        {
            // Example: a ValueData of "Line" would give the dictionary key "tool_Line"; the same
            // prefixing must be used wherever TooltalData entries are created.
            string keyvaluestr = "tool_" + ValueData;
            // A tool with no palette entry is skipped silently. This check comes before the null
            // check, so lookups for unknown tools never touch Data.
            if (!main.TooltalData.ContainsKey(keyvaluestr)) return;
            // A missing reference entry leaves the palette entry as it was; its flags are not
            // reset to a default.
            if(Data == null) return;

            // Visibility and enablement are copied separately, so a tool can end up visible but
            // disabled, or hidden while still enabled. The source property is spelled IsVisble on
            // ReferenceStruct.
            main.TooltalData[keyvaluestr].IsVisible = Data.IsVisble;
            main.TooltalData[keyvaluestr].IsEnabled = Data.IsEnable;
        }

        /// <summary>
        /// Maps the edit commands onto the RB5 through RB13 groups: selection modes, undo/redo and
        /// erase, clipboard, grouping, symmetry moves, alignment and sizing, z-order, and
        /// lock/default key/property. Most lines follow the plain pattern. The symmetry buttons in
        /// RB10 also drive a group-level rule that can hide the whole group.
        /// </summary>
        static public void Edit_MenuSET(ProjectData project, MainWindow main)
        {
            // RB5 holds the two basic selection modes.
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORSELECT), main.RB5_1, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORSELECTADLL), main.RB5_2, main.MenuVisibleExtension);

            // RB6 restricts selection to shapes only or objects only.
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORSELECTONLYSHAPE), main.RB6_1, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORSELECTONLYOBJECT), main.RB6_2, main.MenuVisibleExtension);

            // RB7 groups cancel, redo, erase, erase all and cut.
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORRUNCANCLE), main.RB7_1, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORRUNREDO), main.RB7_2, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORERASE), main.RB7_3, main.MenuVisibleExtension);
            // This is the only call in the file that passes a fourth argument, false, to
            // SetMenuReferenceControl. Its effect is decided inside that method, so it should be
            // kept if this line is rewritten.
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORERASEALL), main.RB7_4, main.MenuVisibleExtension, false);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORCUT), main.RB7_5, main.MenuVisibleExtension);

            // RB8 holds the copy and paste variants: plain copy, multi copy, shape copy, shape
            // paste and plain paste.
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORCOPY), main.RB8_1, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORCOPYMULTI), main.RB8_2, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORCOPYSHAPE), main.RB8_3, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORPASTESHAPE), main.RB8_4, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORPASTE), main.RB8_5, main.MenuVisibleExtension);

            // RB9 pairs group and ungroup.
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORGROUP), main.RB9_1, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_UNEDITORGROUP), main.RB9_2, main.MenuVisibleExtension);

            // The four symmetry entries are kept in locals because each is used twice: once to set
            // its own button and once in the group check below.
            var left = ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORSYMMETRYMOVEMENTLEFT);
            var right = ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORSYMMETRYMOVEMENTRIGHT);
            var X = ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORSYMMETRYMOVEMENTX);
            var Y = ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORSYMMETRYMOVEMENTY);
            // Each symmetry button is applied individually before the group decision, so its own
            // state is set even if the group is then hidden.
            main.SetMenuReferenceControl(left, main.RB10_1, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(right, main.RB10_2, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(X, main.RB10_3, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(Y, main.RB10_4, main.MenuVisibleExtension);
            // The group check only runs when all four lookups returned an entry. If any one is
            // null, RB10 keeps whatever visibility it already had.
            if (left != null && right != null && X != null && Y != null)
            {
                // Example: left, right, X and Y all have IsVisble false, so the whole RB10 group
                // is hidden; if only three are hidden, the group stays as it is. This method never
                // calls MenuGroupVisible with true, so a group hidden by an earlier refresh is not
                // shown again here.
                if(!left.IsVisble && !right.IsVisble && !X.IsVisble && !Y.IsVisble)
                {
                    // RBEditorEdit is passed as the parent along with the RB10 group, with false
                    // to hide it.
                    main.MenuGroupVisible(main.RBEditorEdit, main.RB10, false);
                }
            }

            // RB11 alignment and sizing buttons are not assigned in numeric order: RB11_2 (center
            // X) is set after RB11_4 and RB11_5. Each call stands alone, so the control field
            // named on a line decides which button gets which entry, not the line's position.
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORALIGNLEFT), main.RB11_1, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORALIGNRIGHT), main.RB11_3, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORALIGNPANNELWIDTHCENTER), main.RB11_4, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORALIGNPANNELHEIGHTCENTER), main.RB11_5, main.MenuVisibleExtension);
            // CenterX Settingz
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORALIGNCENTERX), main.RB11_2, main.MenuVisibleExtension);
            // Center Y, bottom and top alignment go to RB11_6 through RB11_8.
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORALIGNCENTERY), main.RB11_6, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORALIGNBOTTOM), main.RB11_7, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORALIGNTOP), main.RB11_8, main.MenuVisibleExtension);
            // Equal-spacing and equal-size commands map to RB11_10 through RB11_15, keyed
            // separately for top-bottom and left-right.
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORSPACESAMETB), main.RB11_10, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORSPACESAMELR), main.RB11_11, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORSIZESAMESMALLTB), main.RB11_12, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORSIZESAMELARGETB), main.RB11_13, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORSIZESAMESAMLLLR), main.RB11_14, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORSIZESAMELARGELR), main.RB11_15, main.MenuVisibleExtension);

            // RB12 is the z-order group: step forward, bring to front, send to back, step back.
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORBRINGTOFRONTM), main.RB12_1, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORBRINGTOFRONT), main.RB12_2, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORSENDTOBACK), main.RB12_3, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORSENDTOBACKM), main.RB12_4, main.MenuVisibleExtension);

            // RB13 holds edit lock, default key set/unset and the property command.
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORLOCKEDIT), main.RB13_1, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORDEFAULTKEY), main.RB13_2, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORDEFAULTUNKEY), main.RB13_3, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORPROPERTY), main.RB13_4, main.MenuVisibleExtension);

        }

        /// <summary>
        /// Maps the view commands. RB14 holds preview, refresh and window back/next. RB15 holds the
        /// zoom commands and window expand. RB16 toggles object preview, object ID and address
        /// display. RB17 toggles spacing lines, guide lines and the grid. Every line is a plain
        /// one-to-one mapping with no group rule.
        /// </summary>
        static public void View_MenuSET(ProjectData project, MainWindow main)
        {
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_VIEW_VIEWPREVIEW), main.RB14_1, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_VIEW_VIEWREFRESH), main.RB14_2, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_VIEW_VIEWWINDOWBACK), main.RB14_3, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_VIEW_VIEWWINDOWNEXT), main.RB14_4, main.MenuVisibleExtension);

            // Zoom entries go to RB15_1, RB15_2 and then RB15_4 onward; keys and fields are paired
            // line by line.
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_VIEW_VIEWZOOMIN), main.RB15_1, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_VIEW_VIEWZOOMOUT), main.RB15_2, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_VIEW_VIEWZOOMALL), main.RB15_4, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_VIEW_VIEWZOOMALLWIDTH), main.RB15_5, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_VIEW_VIEWZOOMALLHEIGHT), main.RB15_6, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_VIEW_VIEWZOOMALLITEM), main.RB15_7, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_VIEW_VIEWZOOMALLHH), main.RB15_8, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_VIEW_VIEWZOOMAREA), main.RB15_9, main.MenuVisibleExtension);
            // Window expand sits in the zoom group as RB15_10 even though its key name belongs to
            // the view window commands.
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_VIEW_VIEWWINDOWEXPEND), main.RB15_10, main.MenuVisibleExtension);

            // The RB16 toggles control what extra information is drawn on objects in the editor.
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_VIEW_VIEWPREVIEWOBJECT), main.RB16_1, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_VIEW_VIEWOBJECTIDON), main.RB16_2, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_VIEW_VIEWADDRESSON), main.RB16_3, main.MenuVisibleExtension);

            // RB17 display aids start at RB17_2 in this mapping.
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_VIEW_VIEWSPACELINEON), main.RB17_2, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_VIEW_VIEWGUIDELINEON), main.RB17_3, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_VIEW_VIEWGRIDON), main.RB17_4, main.MenuVisibleExtension);

        }
        /// <summary>
        /// Maps the common project settings onto RB18_1 through RB18_12 in order: project setting,
        /// link device and language table; alarm flow and history alarm; scheduler, order, logging
        /// and system logging; tag, script and sound. The method and key names use the spelling
        /// "Commom" as declared.
        /// </summary>
        static public void CommomSetting_MenuSET(ProjectData project, MainWindow main)
        {
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_COMMOM_PROJECTSETTING), main.RB18_1, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_COMMOM_LINKDEVICE), main.RB18_2, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_COMMOM_LANGUAGETABLE), main.RB18_3, main.MenuVisibleExtension);
                                                                                                                      
            // Alarm-related settings take RB18_4 and RB18_5.
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_COMMOM_ALARMFLOWSETTING), main.RB18_4, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_COMMOM_HISTORYALARMSETTING), main.RB18_5, main.MenuVisibleExtension);

            // Scheduler and logging-related settings take RB18_6 through RB18_9.
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_COMMOM_SCHDULERSETTING), main.RB18_6, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_COMMOM_ORDERSETTING), main.RB18_7, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_COMMOM_LOGGINGSETTING), main.RB18_8, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_COMMOM_SYSTEMLOGGINGSETTING), main.RB18_9, main.MenuVisibleExtension);

            // Tag, script and sound settings close the group as RB18_10 through RB18_12.
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_COMMOM_TAGSETTING), main.RB18_10, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_COMMOM_SCRIPTSETTING), main.RB18_11, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_COMMOM_SOUNDSETTING), main.RB18_12, main.MenuVisibleExtension);

        }
        /// <summary>
        /// Maps the utility commands onto the RB19 group. The remote entry goes to RB19_9 but is
        /// set second; the others follow numeric order. The method name is spelled "Uitily" as
        /// declared and is referenced that way by TotalAllMenuRefresh.
        /// </summary>
        static public void Uitily_MenuSET(ProjectData project, MainWindow main)
        {
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_UTILITY_UTILITYSIMULATOR), main.RB19_1, main.MenuVisibleExtension);

            // Remote is placed right after the simulator in call order; moving the line would not
            // change which button it drives.
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_UTILITY_REMOTE), main.RB19_9, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_UTILITY_UTILITYFIND), main.RB19_2, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_UTILITY_UTILITYOVERLAPWINDOW), main.RB19_3, main.MenuVisibleExtension);

            // Data and script error checks and the undo list take RB19_4 through RB19_6.
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_UTILITY_UTILITYDATAERRORCHECK), main.RB19_4, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_UTILITY_UTILITYSCRIPTERRORCHECK), main.RB19_5, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_UTILITY_UTILITYUNDOLIST), main.RB19_6, main.MenuVisibleExtension);

            // The project image tool and address reference take RB19_7 and RB19_8.
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_UTILITY_UTILITYPROJECTIMAGETOOL), main.RB19_7, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_UTILITY_UTILITYADDRESSREF), main.RB19_8, main.MenuVisibleExtension);

        }
        /// <summary>
        /// Maps the library commands onto RB20 and, for three of them, also decides whether the
        /// matching docked panel stays in main.RightTabGroup. The screen library (RB20_4) is a
        /// plain mapping. The image, object and key-window entries are kept in locals so they can
        /// drive both the button and the panel.
        /// </summary>
        static public void LIBRARY_MenuSET(ProjectData project, MainWindow main)
        {
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_LIBRARY_LIBRARYSCREEN), main.RB20_4, main.MenuVisibleExtension);
            // Each lookup happens once, so the button and the panel decision are based on the same
            // entry.
            var image = ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_LIBRARY_LIBRARYIMAGE);
            var obj = ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_LIBRARY_LIBRARYOBJECT);
            var key = ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_LIBRARY_LIBRARYKEYWINDOW);
            // The buttons are applied first; panel removal below does not depend on what
            // SetMenuReferenceControl did.
            main.SetMenuReferenceControl(image, main.RB20_1, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(obj, main.RB20_2, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(key, main.RB20_5, main.MenuVisibleExtension);

            // Each panel is checked on its own, so hiding the image library does not affect the
            // object or key panels. A null entry leaves that panel where it is.
            if(image != null)
            {
                // Removing the panel takes it out of the right tab group's items. This method
                // never adds it back, so a later refresh with IsVisble true will not restore a
                // removed panel.
                if (!image.IsVisble)
                    main.RightTabGroup.Items.Remove(main.PanelImageLibrary);
            }
            // Same rule for the object library panel.
            if (obj != null)
            {
                if (!obj.IsVisble)
                    main.RightTabGroup.Items.Remove(main.PanelObjectLibrary);
            }
            // Same rule for the key library panel, tied to the key-window entry mapped to RB20_5.
            if (key != null)
            {
                if(!key.IsVisble) 
                    main.RightTabGroup.Items.Remove(main.PanelKeyLibrary);
            }

        }

        /// <summary>
        /// Maps the communication commands onto RB21_1 through RB21_6 in order: download, upload,
        /// read info, firmware download, data check and options. It is a plain one-to-one mapping
        /// with no extra rules.
        /// </summary>
        static public void Com_MenuSET(ProjectData project, MainWindow main)
        {
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_COM_COMMDOWNLOAD), main.RB21_1, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_COM_COMMUPLOAD), main.RB21_2, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_COM_COMMREADINFO), main.RB21_3, main.MenuVisibleExtension);
            // Firmware download has its own key, so it can be hidden or disabled while ordinary
            // download stays available.
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_COM_COMMFIRMWAREDOWNLOAD), main.RB21_4, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_COM_COMMDATACHECK), main.RB21_5, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_COM_COMMOPTION), main.RB21_6, main.MenuVisibleExtension);
        }

        /// <summary>
        /// Maps the window commands: RB22 holds the three close variants, RB23 the cascade,
        /// horizontal and vertical arrangements, RB24 the MDI and tab layout modes, and RB25 the
        /// layout reset. Each line is independent.
        /// </summary>
        static public void Windows_MenuSET(ProjectData project, MainWindow main)
        {
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_WINDOWS_WINDOWPROGRAMCLOSE), main.RB22_1, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_WINDOWS_WINDOWPROGRAMCLOSEN), main.RB22_2, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_WINDOWS_WINDOWPROGRAMCLOSEALL), main.RB22_3, main.MenuVisibleExtension);

            // The arrangement commands are keyed separately from the layout-mode commands below,
            // so either group can be limited without the other.
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_WINDOWS_WINDOWPROGRAMALIGNCASCADE), main.RB23_1, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_WINDOWS_WINDOWPROGRAMALIGNHORIZONTAL), main.RB23_2, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_WINDOWS_WINDOWPROGRAMALIGNVERTICAL), main.RB23_3, main.MenuVisibleExtension);

            // MDI and tab layouts map to RB24_1 and RB24_2.
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_WINDOWS_WINDOWLAYOUTMDI), main.RB24_1, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_WINDOWS_WINDOWLAYOUTTAB), main.RB24_2, main.MenuVisibleExtension);

            // Layout reset is the only entry in RB25.
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_WINDOWS_WINDOWPROGRAMLAYOUTRESET), main.RB25_1, main.MenuVisibleExtension);

        }
        /// <summary>
        /// Maps the help commands. Unlike the other categories, the targets are control fields with
        /// descriptive names (start screen, about, help) rather than numbered RB fields. This is
        /// the last category TotalAllMenuRefresh runs.
        /// </summary>
        static public void Help_MenuSET(ProjectData project, MainWindow main)
        {
            // Start screen and about both sit under the RBHelpBase part of the help tab.
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_HELP_STARTSCREEN), main.RBHelp_RBHelpBase_StartScreen, main.MenuVisibleExtension);
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_HELP_HELPABOUT), main.RBHelp_RBHelpBase_HelpAbout, main.MenuVisibleExtension);
            // Help show sits under RBHelpHelps, a separate part from the two entries above.
            main.SetMenuReferenceControl(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.MENUSETTING_PROJECT_HELP_HELPSHOW), main.RBHelp_RBHelpHelps_HelpShow, main.MenuVisibleExtension);


        }

        #endregion
        #endregion
    }
}
