/*
 * Builds the editor's command data when the main window sets up its menus. It fills two navigation
 * bar groups with drawing tools and object tools, then creates keyed menu items for the ribbon
 * tabs, the zoom list, the language buttons and the menus of the various settings panels. Most
 * items are made in two steps. MakeMenu creates an item under a string key with a category path,
 * an image name, a caption and a description, and AddRibbonButtonLink or a similar call then
 * places that key into a tab and group. Nav items are also kept in TooltalData by name, and
 * initFigureSelected runs last, once everything exists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.NavBar;
using DevExpress.Xpf.Ribbon;
using sydetro;
using sydetro.Wpf.MarkupExtensions;
using LibrarySolution;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : DXRibbonWindow, INotifyPropertyChanged
    {
        /// <summary>
        /// Builds every nav bar tool and keyed menu item in one fixed sequence. Later steps refer
        /// back to earlier ones only through string keys: a ribbon link repeats the key given to
        /// MakeMenu, and the tool names repeat the ObjectFunc strings used as figure and object
        /// menu keys. A renamed key must therefore change in every call that uses it. Nothing here
        /// clears ShapeMenuTool, ObjectMenuTool, ZoomPercentcombox or TooltalData first, so a
        /// second call adds every entry again.
        /// </summary>
        private void CLIENT_MakeMenuData()
        {
            // The select tool is the only nav item with a literal name, "tool_FigureSelect". Every
            // other tool below is named "tool_" plus an ObjectFunc string. Its caption comes from
            // Module.GetAppResource with a resource key and a Korean text ("선택", select), and its
            // icon comes from IMGME.GetBitmapImage by image name.
            NavBarItem navBarItemSelect = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_FigureSelect", Content = Module.GetAppResource("__SYS_1209", "선택"), ImageSource = IMGME.GetBitmapImage("select") };
            // Each drawing tool's Name is "tool_" followed by the same ObjectFunc string that the
            // ribbon figure menu later uses as its key. For example, the line tool is named
            // "tool_" + ObjectFunc.DrawLineStr and the ribbon line button is keyed
            // ObjectFunc.DrawLineStr. The image name "Menu_Figure_LINE" is also repeated in that
            // ribbon call, so a tool and its button share an icon.
            NavBarItem navBarItemDrawLine = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.DrawLineStr, Content = Module.GetAppResource("__SYS_0042", "직선"), ImageSource = IMGME.GetBitmapImage("Menu_Figure_LINE") };
            NavBarItem navBarItemDrawMultiLine = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.DrawMultiLineStr, Content = Module.GetAppResource("__SYS_0049", "다중선"), ImageSource = IMGME.GetBitmapImage("Menu_Figure_Multiline") };
            NavBarItem navBarItemDrawRectangle = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.DrawRectangleStr, Content = Module.GetAppResource("__SYS_0043", "사각형"), ImageSource = IMGME.GetBitmapImage("Menu_Figure_rectangle") };
            NavBarItem navBarItemDrawRoundRectangle = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.DrawRoundRectangleStr, Content = Module.GetAppResource("__SYS_0044", "둥근사각형"), ImageSource = IMGME.GetBitmapImage("Menu_Figure_roundrectangle") };
            NavBarItem navBarItemDrawRectPolygon = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.DrawPolygonStr, Content = Module.GetAppResource("__SYS_0048", "다각형"), ImageSource = IMGME.GetBitmapImage("Menu_Figure_multiangle") };
            NavBarItem navBarItemDrawEllipse = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.DrawCircleStr, Content = Module.GetAppResource("__SYS_0045", "원"), ImageSource = IMGME.GetBitmapImage("Menu_Figure_ellipse") };
            NavBarItem navBarItemDrawFan = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.DrawFanStr, Content = Module.GetAppResource("__SYS_0052", "부채꼴"), ImageSource = IMGME.GetBitmapImage("Menu_Figure_fan") };
            NavBarItem navBarItemDrawChord = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.DrawChordStr, Content = Module.GetAppResource("__SYS_0051", "현"), ImageSource = IMGME.GetBitmapImage("Menu_Figure_chord") };
            NavBarItem navBarItemDrawArc = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.DrawArcStr, Content = Module.GetAppResource("__SYS_0050", "호"), ImageSource = IMGME.GetBitmapImage("Menu_Figure_arc") };
            NavBarItem navBarItemDrawRectRuler = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.DrawRectRulerStr, Content = Module.GetAppResource("__SYS_0053", "사각눈금"), ImageSource = IMGME.GetBitmapImage("Menu_Figure_ruler_square") };
            // The variable names navBarItemDrawEllipseEulerStr and
            // navBarItemDrawEllipseHalfRulerStr end in "Str", but they hold NavBarItem objects.
            // The strings are their Name values, built from ObjectFunc.DrawEllipseRulerStr and
            // ObjectFunc.DrawEllipseHalfRulerStr.
            NavBarItem navBarItemDrawEllipseEulerStr = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.DrawEllipseRulerStr, Content = Module.GetAppResource("__SYS_0054", "원눈금"), ImageSource = IMGME.GetBitmapImage("Menu_Figure_ruler_ellipse") };
            NavBarItem navBarItemDrawEllipseHalfRulerStr = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.DrawEllipseHalfRulerStr, Content = Module.GetAppResource("__SYS_0055", "반원눈금"), ImageSource = IMGME.GetBitmapImage("Menu_Figure_ruler_ellipsehalf") };
            NavBarItem navBarItemDrawImage = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.DrawImageStr, Content = Module.GetAppResource("__SYS_0046", "이미지"), ImageSource = IMGME.GetBitmapImage("Menu_Figure_image") };
            NavBarItem navBarItemDrawText = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.DrawTextStr, Content = Module.GetAppResource("__SYS_0047", "텍스트"), ImageSource = IMGME.GetBitmapImage("Menu_Figure_text") };

            // The panel shows tools in the order of these Add calls, not the order they were
            // created above. Select comes first, then lines, closed shapes, arcs, the three ruler
            // shapes, image and text. To move a tool in the panel, reorder these calls.
            ShapeMenuTool.Items.Add(navBarItemSelect);
            ShapeMenuTool.Items.Add(navBarItemDrawLine);
            ShapeMenuTool.Items.Add(navBarItemDrawMultiLine);
            ShapeMenuTool.Items.Add(navBarItemDrawRectangle);
            ShapeMenuTool.Items.Add(navBarItemDrawRoundRectangle);
            ShapeMenuTool.Items.Add(navBarItemDrawRectPolygon);
            ShapeMenuTool.Items.Add(navBarItemDrawEllipse);
            ShapeMenuTool.Items.Add(navBarItemDrawFan);
            ShapeMenuTool.Items.Add(navBarItemDrawChord);
            ShapeMenuTool.Items.Add(navBarItemDrawArc);
            ShapeMenuTool.Items.Add(navBarItemDrawRectRuler);
            ShapeMenuTool.Items.Add(navBarItemDrawEllipseEulerStr);
            ShapeMenuTool.Items.Add(navBarItemDrawEllipseHalfRulerStr);
            ShapeMenuTool.Items.Add(navBarItemDrawImage);
            ShapeMenuTool.Items.Add(navBarItemDrawText);

            // All fifteen drawing tools are passed to LinkNavBarItem with both flags true. In this
            // group the link step comes before the TooltalData registration, while the object
            // group below registers first and links afterwards.
            LinkNavBarItem(navBarItemSelect, true, true);
            LinkNavBarItem(navBarItemDrawLine, true, true);
            LinkNavBarItem(navBarItemDrawMultiLine, true, true);
            LinkNavBarItem(navBarItemDrawRectangle, true, true);
            LinkNavBarItem(navBarItemDrawRoundRectangle, true, true);
            LinkNavBarItem(navBarItemDrawRectPolygon, true, true);
            LinkNavBarItem(navBarItemDrawEllipse, true, true);
            LinkNavBarItem(navBarItemDrawFan, true, true);
            LinkNavBarItem(navBarItemDrawChord, true, true);
            LinkNavBarItem(navBarItemDrawArc, true, true);
            LinkNavBarItem(navBarItemDrawRectRuler, true, true);
            LinkNavBarItem(navBarItemDrawEllipseEulerStr, true, true);
            LinkNavBarItem(navBarItemDrawEllipseHalfRulerStr, true, true);
            LinkNavBarItem(navBarItemDrawImage, true, true);
            LinkNavBarItem(navBarItemDrawText, true, true);

            // TooltalData is keyed by each item's Name. The keys are therefore "tool_FigureSelect"
            // and the "tool_"-prefixed ObjectFunc strings, and a lookup must use exactly these
            // strings. Because each key comes from the Name set at creation, changing an item's
            // Name also changes its key here.
            TooltalData.Add(navBarItemSelect.Name, navBarItemSelect);
            TooltalData.Add(navBarItemDrawLine.Name, navBarItemDrawLine);
            TooltalData.Add(navBarItemDrawMultiLine.Name, navBarItemDrawMultiLine);
            TooltalData.Add(navBarItemDrawRectangle.Name, navBarItemDrawRectangle);
            TooltalData.Add(navBarItemDrawRoundRectangle.Name, navBarItemDrawRoundRectangle);
            TooltalData.Add(navBarItemDrawRectPolygon.Name, navBarItemDrawRectPolygon);
            TooltalData.Add(navBarItemDrawEllipse.Name, navBarItemDrawEllipse);
            TooltalData.Add(navBarItemDrawFan.Name, navBarItemDrawFan);
            TooltalData.Add(navBarItemDrawChord.Name, navBarItemDrawChord);
            TooltalData.Add(navBarItemDrawArc.Name, navBarItemDrawArc);
            TooltalData.Add(navBarItemDrawRectRuler.Name, navBarItemDrawRectRuler);
            TooltalData.Add(navBarItemDrawEllipseEulerStr.Name, navBarItemDrawEllipseEulerStr);
            TooltalData.Add(navBarItemDrawEllipseHalfRulerStr.Name, navBarItemDrawEllipseHalfRulerStr);
            TooltalData.Add(navBarItemDrawImage.Name, navBarItemDrawImage);
            TooltalData.Add(navBarItemDrawText.Name, navBarItemDrawText);


            // Object tools follow the same pattern as the drawing tools: "tool_" plus an
            // ObjectFunc string, a Module.GetAppResource caption and an IMGME image. Thirty-seven
            // objects are created here, from lamps and switches through graphs, tables, file views
            // and point move.
            NavBarItem ObjectLampBit = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.GraphicBitLampStr, Content = Module.GetAppResource("__SYS_1210", "비트 램프"), ImageSource = IMGME.GetBitmapImage("Menu_Object_lamp_Bit") };
            NavBarItem ObjectWorlLamp = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.GraphicWordLampStr, Content = Module.GetAppResource("__SYS_1211", "워드 램프"), ImageSource = IMGME.GetBitmapImage("Menu_Object_lamp_Word") };
            NavBarItem ObjectNLamp = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.GraphicNLampStr, Content = Module.GetAppResource("__SYS_1212", "N상 램프"), ImageSource = IMGME.GetBitmapImage("Menu_Object_lamp_N") };
            NavBarItem ObjectBitSwitch = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.GraphicBitSwitchStr, Content = Module.GetAppResource("__SYS_1213", "비트 스위치"), ImageSource = IMGME.GetBitmapImage("Menu_Object_switch_bit") };
            NavBarItem ObjectWordSwitch = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.GraphicWordSwitchStr, Content = Module.GetAppResource("__SYS_1214", "워드 스위치"), ImageSource = IMGME.GetBitmapImage("Menu_Object_switch_Word") };
            NavBarItem ObjectSceenChangeSwitch = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.GraphicScreenChangeSwStr, Content = Module.GetAppResource("__SYS_1215", "화면전환 스위치"), ImageSource = IMGME.GetBitmapImage("Menu_Object_windowswitch") };
            NavBarItem ObjectSpecialSwitch = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.GraphicSpecialStr, Content = Module.GetAppResource("__SYS_1063", "특수 스위치"), ImageSource = IMGME.GetBitmapImage("Menu_Object_specialswitch") };
            NavBarItem ObjectMultiswitch = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.GraphicMultiSwitchStr, Content = Module.GetAppResource("__SYS_1072", "다중 스위치"), ImageSource = IMGME.GetBitmapImage("Menu_Object_multiswitch") };
            NavBarItem ObjectNumInput = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.GraphicNumberInputStr, Content = Module.GetAppResource("__SYS_0064", "수치입력"), ImageSource = IMGME.GetBitmapImage("Menu_Object_number_input") };
            NavBarItem ObjectNumDisplay = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.GraphicNumberDisplayStr, Content = Module.GetAppResource("__SYS_0065", "수치표시"), ImageSource = IMGME.GetBitmapImage("Menu_Object_number_viewer") };
            NavBarItem ObjectAsciiInput = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.GraphicASCIIInputStr, Content = Module.GetAppResource("__SYS_0066", "문자입력"), ImageSource = IMGME.GetBitmapImage("Menu_Object_ascii_input") };
            NavBarItem ObjectAsciiDisplay = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.GraphicASCIIDisplayStr, Content = Module.GetAppResource("__SYS_0067", "문자표시"), ImageSource = IMGME.GetBitmapImage("Menu_Object_ascii_output") };
            NavBarItem ObjectBitWindows = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.GraphicBitWindowsStr, Content = Module.GetAppResource("__SYS_1216", "비트 윈도우호출"), ImageSource = IMGME.GetBitmapImage("Menu_Object_window_bit") };
            NavBarItem ObjectWordWindows = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.GraphicWordWindowsStr, Content = Module.GetAppResource("__SYS_1217", "워드 윈도우호출"), ImageSource = IMGME.GetBitmapImage("Menu_Object_window_word") };
            // ObjectBitWin and ObjectWordWin hold the bit message and word message tools
            // (GraphicBitMegStr, GraphicWordMegStr). ObjectBitWindows and ObjectWordWindows are
            // the window call tools. Go by the ObjectFunc string, not the variable name, when
            // matching items.
            NavBarItem ObjectBitWin = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.GraphicBitMegStr, Content = Module.GetAppResource("__SYS_1218", "비트 메세지"), ImageSource = IMGME.GetBitmapImage("Menu_Object_message_bit") };
            NavBarItem ObjectWordWin = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.GraphicWordMegStr, Content = Module.GetAppResource("__SYS_1081", "워드 메세지"), ImageSource = IMGME.GetBitmapImage("Menu_Object_message_word") };
            NavBarItem ObjectPannelRect = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.GraphicPanelRectStr, Content = Module.GetAppResource("__SYS_1219", "막대 그래프"), ImageSource = IMGME.GetBitmapImage("Menu_Object_graph") };
            NavBarItem ObjectPie = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.GraphicPieStr, Content = Module.GetAppResource("__SYS_1220", "파이 그래프"), ImageSource = IMGME.GetBitmapImage("Menu_Object_pie_chart") };
            NavBarItem ObjectPannelCircle = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.GraphicPanelCircleStr, Content = Module.GetAppResource("__SYS_1221", "판넬미터 그래프"), ImageSource = IMGME.GetBitmapImage("Menu_Object_pannel_meter") };
            NavBarItem ObjectStatisticsChart = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.GraphicStatisticsGraphStr, Content = Module.GetAppResource("__SYS_1222", "통계 그래프"), ImageSource = IMGME.GetBitmapImage("Menu_Object_statistic_Chart") };
            NavBarItem ObjectTrendChart = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.GraphicRealTrendStr, Content = Module.GetAppResource("__SYS_1223", "실시간 트렌드 그래프"), ImageSource = IMGME.GetBitmapImage("Menu_Object_trend_real") };
            NavBarItem ObjectTrendLogChart = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.GraphicLoggingTrendStr, Content = Module.GetAppResource("__SYS_1224", "로깅 트렌드 그래프"), ImageSource = IMGME.GetBitmapImage("Menu_Object_trend_log") };
            NavBarItem ObjectrealDistributionchart = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.GraphicRealDistributionStr, Content = Module.GetAppResource("__SYS_1225", "실시간 분포도 그래프"), ImageSource = IMGME.GetBitmapImage("Menu_Object_distribution_chart_real") };
            NavBarItem ObjectLogDistributionchart = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.GraphicLoggingDistributionStr, Content = Module.GetAppResource("__SYS_1226", "로깅 분포도 그래프"), ImageSource = IMGME.GetBitmapImage("Menu_Object_distribution_chart_log") };
            NavBarItem ObjectDigitalClock = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.GraphicDigitalClockStr, Content = Module.GetAppResource("__SYS_1227", "시계"), ImageSource = IMGME.GetBitmapImage("Menu_Object_clock") };
            // ObjectOrder holds the recipe list editor tool (GraphicRecipeListEditStr, caption
            // "레시피 편집기"). Its image name "Menu_Object_order_edit" matches the ribbon recipe menu
            // further down.
            NavBarItem ObjectOrder = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.GraphicRecipeListEditStr, Content = Module.GetAppResource("__SYS_1078", "레시피 편집기"), ImageSource = IMGME.GetBitmapImage("Menu_Object_order_edit") };
            NavBarItem ObjectLogTable = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.GraphicLogTableStr, Content = Module.GetAppResource("__SYS_1228", "로깅 테이블"), ImageSource = IMGME.GetBitmapImage("Menu_Object_log_table") };
            NavBarItem ObjectSystemLogTable = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.GraphicSystemLoggingTableStr, Content = Module.GetAppResource("__SYS_1229", "시스템 로깅 테이블"), ImageSource = IMGME.GetBitmapImage("Menu_Object_table_system_log") };
            NavBarItem ObjectAlarmSearch = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.GraphicAlarmExplorerStr, Content = Module.GetAppResource("__SYS_1074", "알람 탐색기"), ImageSource = IMGME.GetBitmapImage("Menu_Object_alram_search") };
            NavBarItem ObjectAlarmList = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.GraphicLogAlarmStr, Content = Module.GetAppResource("__SYS_1230", "알람 리스트"), ImageSource = IMGME.GetBitmapImage("Menu_Object_alarm_history") };
            NavBarItem ObjectTableListView = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.GraphicTableListStr, Content = Module.GetAppResource("__SYS_0084", "데이터 목록 보기"), ImageSource = IMGME.GetBitmapImage("Menu_Object_dataview") };
            NavBarItem ObjectTableListEditor = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.GraphicTableListEditorStr, Content = Module.GetAppResource("__SYS_0085", "데이터 목록 편집기"), ImageSource = IMGME.GetBitmapImage("Menu_Object_dataddit") };
            NavBarItem ObjectFileList = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.GraphicFileListStr, Content = Module.GetAppResource("__SYS_1231", "파일 리스트"), ImageSource = IMGME.GetBitmapImage("Menu_Object_filelist") };
            NavBarItem ObjectFileManager = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.GraphicFileManagerStr, Content = Module.GetAppResource("__SYS_1232", "파일 매니저"), ImageSource = IMGME.GetBitmapImage("Menu_Object_filemanager") };
            NavBarItem ObjectMutilMedia = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.GraphicMultimediaStr, Content = Module.GetAppResource("__SYS_0089", "멀티미디어"), ImageSource = IMGME.GetBitmapImage("Menu_Object_multimedia") };
            NavBarItem ObjectOptionList = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.GraphicOptionListStr, Content = Module.GetAppResource("__SYS_1233", "옵션 리스트"), ImageSource = IMGME.GetBitmapImage("Menu_Object_option_list") };
            NavBarItem ObjectPointMove = new DevExpress.Xpf.NavBar.NavBarItem() { Name = "tool_" + ObjectFunc.GraphicPointMoveStr, Content = Module.GetAppResource("__SYS_0092", "좌표이동"), ImageSource = IMGME.GetBitmapImage("Menu_Object_object_pointmove") };
            // The Add order sets the object panel order and differs from the creation order above.
            // ObjectMutilMedia was created after the file manager but is added right after the
            // alarm list, ahead of the data list and file tools.
            ObjectMenuTool.Items.Add(ObjectLampBit);
            ObjectMenuTool.Items.Add(ObjectWorlLamp);
            ObjectMenuTool.Items.Add(ObjectNLamp);
            ObjectMenuTool.Items.Add(ObjectBitSwitch);
            ObjectMenuTool.Items.Add(ObjectWordSwitch);
            ObjectMenuTool.Items.Add(ObjectSceenChangeSwitch);
            ObjectMenuTool.Items.Add(ObjectSpecialSwitch);
            ObjectMenuTool.Items.Add(ObjectMultiswitch);
            ObjectMenuTool.Items.Add(ObjectNumInput);
            ObjectMenuTool.Items.Add(ObjectNumDisplay);
            ObjectMenuTool.Items.Add(ObjectAsciiInput);
            ObjectMenuTool.Items.Add(ObjectAsciiDisplay);
            ObjectMenuTool.Items.Add(ObjectBitWindows);
            ObjectMenuTool.Items.Add(ObjectWordWindows);
            ObjectMenuTool.Items.Add(ObjectBitWin);
            ObjectMenuTool.Items.Add(ObjectWordWin);
            ObjectMenuTool.Items.Add(ObjectPannelRect);
            ObjectMenuTool.Items.Add(ObjectPie);
            ObjectMenuTool.Items.Add(ObjectPannelCircle);
            ObjectMenuTool.Items.Add(ObjectStatisticsChart);
            ObjectMenuTool.Items.Add(ObjectTrendChart);
            ObjectMenuTool.Items.Add(ObjectTrendLogChart);
            ObjectMenuTool.Items.Add(ObjectrealDistributionchart);
            ObjectMenuTool.Items.Add(ObjectLogDistributionchart);
            ObjectMenuTool.Items.Add(ObjectDigitalClock);
            ObjectMenuTool.Items.Add(ObjectOrder);
            ObjectMenuTool.Items.Add(ObjectLogTable);
            ObjectMenuTool.Items.Add(ObjectSystemLogTable);
            ObjectMenuTool.Items.Add(ObjectAlarmSearch);
            ObjectMenuTool.Items.Add(ObjectAlarmList);
            // This line is where multimedia takes its panel position: between the alarm list and
            // the data list view. Moving the creation statement would not change that.
            ObjectMenuTool.Items.Add(ObjectMutilMedia);
            ObjectMenuTool.Items.Add(ObjectTableListView);
            ObjectMenuTool.Items.Add(ObjectTableListEditor);
            ObjectMenuTool.Items.Add(ObjectFileList);
            ObjectMenuTool.Items.Add(ObjectFileManager);
            ObjectMenuTool.Items.Add(ObjectOptionList);
            ObjectMenuTool.Items.Add(ObjectPointMove);

            // The object tools are registered in TooltalData by Name before they are linked, which
            // is the reverse of the drawing group's order. The keys are the "tool_" names from
            // creation, and all thirty-seven objects are added to the same collection as the
            // drawing tools.
            TooltalData.Add(ObjectLampBit.Name, ObjectLampBit);
            TooltalData.Add(ObjectWorlLamp.Name, ObjectWorlLamp);
            TooltalData.Add(ObjectNLamp.Name, ObjectNLamp);
            TooltalData.Add(ObjectBitSwitch.Name, ObjectBitSwitch);
            TooltalData.Add(ObjectWordSwitch.Name, ObjectWordSwitch);
            TooltalData.Add(ObjectSceenChangeSwitch.Name, ObjectSceenChangeSwitch);
            TooltalData.Add(ObjectSpecialSwitch.Name, ObjectSpecialSwitch);
            TooltalData.Add(ObjectMultiswitch.Name, ObjectMultiswitch);
            TooltalData.Add(ObjectNumInput.Name, ObjectNumInput);
            TooltalData.Add(ObjectNumDisplay.Name, ObjectNumDisplay);
            TooltalData.Add(ObjectAsciiInput.Name, ObjectAsciiInput);
            TooltalData.Add(ObjectAsciiDisplay.Name, ObjectAsciiDisplay);
            TooltalData.Add(ObjectBitWindows.Name, ObjectBitWindows);
            TooltalData.Add(ObjectWordWindows.Name, ObjectWordWindows);
            TooltalData.Add(ObjectBitWin.Name, ObjectBitWin);
            TooltalData.Add(ObjectWordWin.Name, ObjectWordWin);
            TooltalData.Add(ObjectPannelRect.Name, ObjectPannelRect);
            TooltalData.Add(ObjectPie.Name, ObjectPie);
            TooltalData.Add(ObjectPannelCircle.Name, ObjectPannelCircle);
            TooltalData.Add(ObjectStatisticsChart.Name, ObjectStatisticsChart);
            TooltalData.Add(ObjectTrendChart.Name, ObjectTrendChart);
            TooltalData.Add(ObjectTrendLogChart.Name, ObjectTrendLogChart);
            TooltalData.Add(ObjectrealDistributionchart.Name, ObjectrealDistributionchart);
            TooltalData.Add(ObjectLogDistributionchart.Name, ObjectLogDistributionchart);
            TooltalData.Add(ObjectDigitalClock.Name, ObjectDigitalClock);
            TooltalData.Add(ObjectOrder.Name, ObjectOrder);
            TooltalData.Add(ObjectLogTable.Name, ObjectLogTable);
            TooltalData.Add(ObjectSystemLogTable.Name, ObjectSystemLogTable);
            TooltalData.Add(ObjectAlarmSearch.Name, ObjectAlarmSearch);
            TooltalData.Add(ObjectAlarmList.Name, ObjectAlarmList);
            TooltalData.Add(ObjectMutilMedia.Name, ObjectMutilMedia);
            TooltalData.Add(ObjectTableListView.Name, ObjectTableListView);
            TooltalData.Add(ObjectTableListEditor.Name, ObjectTableListEditor);
            TooltalData.Add(ObjectFileList.Name, ObjectFileList);
            TooltalData.Add(ObjectFileManager.Name, ObjectFileManager);
            TooltalData.Add(ObjectOptionList.Name, ObjectOptionList);
            TooltalData.Add(ObjectPointMove.Name, ObjectPointMove);

            // All thirty-seven object tools get LinkNavBarItem with both flags true, the same
            // flags as the drawing tools. This block has the same members as the Items.Add list,
            // in the panel's Add order.
            LinkNavBarItem(ObjectLampBit, true, true);
            LinkNavBarItem(ObjectWorlLamp, true, true);
            LinkNavBarItem(ObjectNLamp, true, true);
            LinkNavBarItem(ObjectBitSwitch, true, true);
            LinkNavBarItem(ObjectWordSwitch, true, true);
            LinkNavBarItem(ObjectSceenChangeSwitch, true, true);
            LinkNavBarItem(ObjectSpecialSwitch, true, true);
            LinkNavBarItem(ObjectMultiswitch, true, true);
            LinkNavBarItem(ObjectNumInput, true, true);
            LinkNavBarItem(ObjectNumDisplay, true, true);
            LinkNavBarItem(ObjectAsciiInput, true, true);
            LinkNavBarItem(ObjectAsciiDisplay, true, true);
            LinkNavBarItem(ObjectBitWindows, true, true);
            LinkNavBarItem(ObjectWordWindows, true, true);
            LinkNavBarItem(ObjectBitWin, true, true);
            LinkNavBarItem(ObjectWordWin, true, true);
            LinkNavBarItem(ObjectPannelRect, true, true);
            LinkNavBarItem(ObjectPie, true, true);
            LinkNavBarItem(ObjectPannelCircle, true, true);
            LinkNavBarItem(ObjectStatisticsChart, true, true);
            LinkNavBarItem(ObjectTrendChart, true, true);
            LinkNavBarItem(ObjectTrendLogChart, true, true);
            LinkNavBarItem(ObjectrealDistributionchart, true, true);
            LinkNavBarItem(ObjectLogDistributionchart, true, true);
            LinkNavBarItem(ObjectDigitalClock, true, true);
            LinkNavBarItem(ObjectOrder, true, true);
            LinkNavBarItem(ObjectLogTable, true, true);
            LinkNavBarItem(ObjectSystemLogTable, true, true);
            LinkNavBarItem(ObjectAlarmSearch, true, true);
            LinkNavBarItem(ObjectAlarmList, true, true);
            LinkNavBarItem(ObjectMutilMedia, true, true);
            LinkNavBarItem(ObjectTableListView, true, true);
            LinkNavBarItem(ObjectTableListEditor, true, true);
            LinkNavBarItem(ObjectFileList, true, true);
            LinkNavBarItem(ObjectFileManager, true, true);
            LinkNavBarItem(ObjectOptionList, true, true);
            LinkNavBarItem(ObjectPointMove, true, true);


            // These three captions are fetched once and reused as labels. file is the category
            // path for every project menu below, status ("기본", basic) labels the RB2 group, and
            // project labels the RB1 group.
            var file = Module.GetAppResource("__SYS_1832", "파일");
            var status = Module.GetAppResource("__SYS_0038", "기본");
            var project = Module.GetAppResource("__SYS_1234", "프로젝트");



            //프로젝트 리본버튼 생성
            MakeMenu(new[] { file }, RB2_0, "Project_new", false, Module.GetAppResource("__SYS_1235", "새 프로젝트"), Module.GetAppResource("__SYS_1236", "새로운 프로젝트를 생성 합니다."));
            // Each pair works the same way. MakeMenu registers the item under a key (here RB2_0)
            // with a category array, an image name, false, a caption and a description.
            // AddRibbonButtonLink then names the tab (RBProject), the group key (RB2), the group
            // label and the same item key. The link finds the item only through that repeated key.
            AddRibbonButtonLink(RBProject, RB2, status, RB2_0);
            MakeMenu(new[] { file }, RB1_2, "Project_open", false, Module.GetAppResource("__SYS_0226", "열기"), Module.GetAppResource("__SYS_1237", "새로운 프로젝트를 엽니다."));
            AddRibbonButtonLink(RBProject, RB2, status, RB1_2);

            // Close, save and save-as each get a second item whose key and image name end in "_1"
            // (RB2_8_1, "Project_close2_1"), with the same caption and description. Only the base
            // key is linked into the ribbon here, so the "_1" item is reachable only through its
            // own key.
            MakeMenu(new[] { file }, RB2_8, "Project_close2", false, Module.GetAppResource("__SYS_1238", "닫기"), Module.GetAppResource("__SYS_1239", "현재 프로젝트를 닫습니다."));
            AddRibbonButtonLink(RBProject, RB2, status, RB2_8);
            MakeMenu(new[] { file }, RB2_8_1, "Project_close2_1", false, Module.GetAppResource("__SYS_1238", "닫기"), Module.GetAppResource("__SYS_1239", "현재 프로젝트를 닫습니다."));

            MakeMenu(new[] { file }, RB2_1, "Project_save", false, Module.GetAppResource("__SYS_0227", "저장"), Module.GetAppResource("__SYS_1240", "현재 프로젝트를 저장 합니다."));
            AddRibbonButtonLink(RBProject, RB2, status, RB2_1);
            MakeMenu(new[] { file }, RB2_1_1, "Project_save_1", false, Module.GetAppResource("__SYS_0227", "저장"), Module.GetAppResource("__SYS_1240", "현재 프로젝트를 저장 합니다."));

            MakeMenu(new[] { file }, RB2_2, "Project_SaveAs", false, Module.GetAppResource("__SYS_0228", "다른이름으로 저장"), Module.GetAppResource("__SYS_1241", "현재 프로젝트를 다른 이름으로 저장 합니다."));
            AddRibbonButtonLink(RBProject, RB2, status, RB2_2);
            MakeMenu(new[] { file }, RB2_2_1, "Project_SaveAs_1", false, Module.GetAppResource("__SYS_0228", "다른이름으로 저장"), Module.GetAppResource("__SYS_1241", "현재 프로젝트를 다른 이름으로 저장 합니다."));

            // The RB1 group collects the project-management commands: adding a new, existing or
            // device-uploaded project, plus the install, export and activation items below. All of
            // them are labelled with the project caption and still use the file category path.
            MakeMenu(new[] { file }, RB1_6, "Project_newadd", false, Module.GetAppResource("__SYS_1110", "신규 프로젝트 추가"), Module.GetAppResource("__SYS_1242", "새로운 프로젝트를 추가 합니다."));
            AddRibbonButtonLink(RBProject, RB1, project, RB1_6);
            MakeMenu(new[] { file }, RB1_7, "Project_currentadd", false, Module.GetAppResource("__SYS_1111", "기존 프로젝트 추가"), Module.GetAppResource("__SYS_1243", "기존 프로젝트를 추가 합니다."));
            AddRibbonButtonLink(RBProject, RB1, project, RB1_7);
            MakeMenu(new[] { file }, RB1_8, "Project_downloadopen", false, Module.GetAppResource("__SYS_1112", "본체에서 프로젝트 추가"), Module.GetAppResource("__SYS_1244", "본체에서 프로젝트를 업로드 추가 합니다."));
            AddRibbonButtonLink(RBProject, RB1, project, RB1_8);
            // Key prefixes do not decide the group. RB2_7, RB2_6 and RB2_4 are made with RB2-style
            // keys but linked into the RB1 group, so the group comes from the second argument of
            // AddRibbonButtonLink, not from the key.
            MakeMenu(new[] { file }, RB2_7, "Project_setup_for_Install", false, Module.GetAppResource("__SYS_1245", "인스톨 프로젝트 만들기"), Module.GetAppResource("__SYS_1246", "현재 프로젝트를 인스톨 할수 있는 형태로 만듭니다."));
            AddRibbonButtonLink(RBProject, RB1, project, RB2_7);
            MakeMenu(new[] { file }, RB2_7_1, "Project_setup_for_Install_1", false, Module.GetAppResource("__SYS_1245", "인스톨 프로젝트 만들기"), Module.GetAppResource("__SYS_1246", "현재 프로젝트를 인스톨 할수 있는 형태로 만듭니다."));
            MakeMenu(new[] { file }, RB2_6, "Project_print", false, Module.GetAppResource("__SYS_1116", "프로젝트 내보내기"), Module.GetAppResource("__SYS_1247", "현재 프로젝트를 인쇄 합니다."));
            AddRibbonButtonLink(RBProject, RB1, project, RB2_6);
            MakeMenu(new[] { file }, RB2_6_1, "Project_print_1", false, Module.GetAppResource("__SYS_1116", "프로젝트 내보내기"), Module.GetAppResource("__SYS_1247", "현재 프로젝트를 인쇄 합니다."));
            // Project properties (RB2_5) is made with MakeMenu but has no ribbon link in this
            // method. Like the "_1" variants, it is available by key only.
            MakeMenu(new[] { file }, RB2_5, "Project_info", false, Module.GetAppResource("__SYS_1248", "프로젝트 속성"), Module.GetAppResource("__SYS_1249", "현재 프로젝트의 속성을 엽니다."));

            // RB2_3 reuses the image name "Project_downloadopen" already given to RB1_8. Image
            // names are not unique per item, so two menus can show the same icon.
            MakeMenu(new[] { file }, RB2_3, "Project_downloadopen", false, Module.GetAppResource("__SYS_1115", "본체로 바로 다운로드"), Module.GetAppResource("__SYS_1250", "본체로 프로젝트를 바로 다운로드 합니다."));
            MakeMenu(new[] { file }, RB2_4, "Project_enable", false, Module.GetAppResource("__SYS_1251", "활성화 설정"), Module.GetAppResource("__SYS_1252", "활성화 프로젝트로 설정 합니다."));
            AddRibbonButtonLink(RBProject, RB1, project, RB2_4);


            // editor ("에디터편집") is the category path for the edit-tab commands that follow, except
            // the condition-select check boxes, which use the view category.
            string editor = Module.GetAppResource("__SYS_1312", "에디터편집");

            //편집 리본 버튼 생성
            MakeMenu(new[] { editor }, RB7_1, "Menu_Edit_undo", false, "Undo", Module.GetAppResource("__SYS_1319", "실행을 취소 합니다."));
            // Undo and redo get literal English captions "Undo" and "Redo" instead of a
            // Module.GetAppResource lookup, so they do not change with the resource text. Their
            // descriptions are still looked up.
            AddRibbonButtonLink(RBEditorEdit, RB7, Module.GetAppResource("__SYS_3014", "작업내역"), RB7_1);
            MakeMenu(new[] { editor }, RB7_2, "Menu_Edit_redo", false, "Redo", Module.GetAppResource("__SYS_1320", "취소를 재실행 합니다."));
            AddRibbonButtonLink(RBEditorEdit, RB7, Module.GetAppResource("__SYS_3014", "편집"), RB7_2);
            // The undo-list item goes into the same RB7 group as undo and redo, but its call
            // passes the utility caption (__SYS_0385) as the group label.
            MakeMenu(new[] { editor }, RB19_6, "Menu_Utility_list_undo", false, Module.GetAppResource("__SYS_1526", "Undo List"), Module.GetAppResource("__SYS_1527", "실핼 취소된 목록을 조회 합니다."));
            AddRibbonButtonLink(RBEditorEdit, RB7, Module.GetAppResource("__SYS_0385", "유틸리티"), RB19_6);
            // From copy onward, each edit command is passed to SetMenuEnable with false right
            // after it is linked, together with MenuEnableExtension. Undo, redo, the undo list,
            // the two select commands and the check boxes are never passed to SetMenuEnable here,
            // so they keep whatever state MakeMenu gives them.
            MakeMenu(new[] { editor }, RB8_1, "Menu_Edit_copy", false, Module.GetAppResource("__SYS_1326", "복사"), Module.GetAppResource("__SYS_1327", "복사 합니다."));
            AddRibbonButtonLink(RBEditorEdit, RB8, Module.GetAppResource("__SYS_0382", "편집"), RB8_1);
            SetMenuEnable(RB8_1, false, MenuEnableExtension);

            // Copy-many, apply-text, copy-look, paste and paste-look follow the same three calls
            // as copy: make, link into the RB8 edit group, then SetMenuEnable with false.
            MakeMenu(new[] { editor }, RB8_2, "Menu_Edit_copy_add", false, Module.GetAppResource("__SYS_1328", "여러개로 복사"), Module.GetAppResource("__SYS_1329", "여러개로 복사 합니다."));
            AddRibbonButtonLink(RBEditorEdit, RB8, Module.GetAppResource("__SYS_0382", "편집"), RB8_2);
            SetMenuEnable(RB8_2, false, MenuEnableExtension);

            MakeMenu(new[] { editor }, RB8_6, "Menu_ApplyText", false, Module.GetAppResource("__SYS_3064", "텍스트 일괄 적용"), Module.GetAppResource("__SYS_3065", "텍스트 특성을 일괄 적용합니다."));
            AddRibbonButtonLink(RBEditorEdit, RB8, Module.GetAppResource("__SYS_0382", "편집"), RB8_6);
            SetMenuEnable(RB8_6, false, MenuEnableExtension);

            MakeMenu(new[] { editor }, RB8_3, "Menu_Edit_copy_level", false, Module.GetAppResource("__SYS_1330", "모양 복사"), Module.GetAppResource("__SYS_1331", "모양을 복사합니다."));
            AddRibbonButtonLink(RBEditorEdit, RB8, Module.GetAppResource("__SYS_0382", "편집"), RB8_3);
            SetMenuEnable(RB8_3, false, MenuEnableExtension);
            MakeMenu(new[] { editor }, RB8_5, "Menu_Edit_paste", false, Module.GetAppResource("__SYS_1334", "붙여넣기"), Module.GetAppResource("__SYS_1335", "붙혀 넣습니다."));
            AddRibbonButtonLink(RBEditorEdit, RB8, Module.GetAppResource("__SYS_0382", "편집"), RB8_5);
            SetMenuEnable(RB8_5, false, MenuEnableExtension);

            MakeMenu(new[] { editor }, RB8_4, "Menu_Edit_paste_level", false, Module.GetAppResource("__SYS_1332", "모양 붙혀넣기"), Module.GetAppResource("__SYS_1333", "모양을 붙혀 넣습니다."));
            AddRibbonButtonLink(RBEditorEdit, RB8, Module.GetAppResource("__SYS_0382", "편집"), RB8_4);
            SetMenuEnable(RB8_4, false, MenuEnableExtension);

            // Cut and delete have RB7 keys (RB7_5, RB7_3, RB7_4) but are linked into the RB8 edit
            // group beside copy and paste, not into the RB7 undo group.
            MakeMenu(new[] { editor }, RB7_5, "Menu_Edit_cut", false, Module.GetAppResource("__SYS_1324", "잘라내기"), Module.GetAppResource("__SYS_1325", "잘라 냅니다."));
            AddRibbonButtonLink(RBEditorEdit, RB8, Module.GetAppResource("__SYS_0382", "편집"), RB7_5);
            SetMenuEnable(RB7_5, false, MenuEnableExtension);

            MakeMenu(new[] { editor }, RB7_3, "Menu_Edit_eraser", false, Module.GetAppResource("__SYS_0102", "삭제"), Module.GetAppResource("__SYS_1321", "삭제 합니다."));
            AddRibbonButtonLink(RBEditorEdit, RB8, Module.GetAppResource("__SYS_0382", "편집"), RB7_3);
            SetMenuEnable(RB7_3, false, MenuEnableExtension);
            MakeMenu(new[] { editor }, RB7_4, "Menu_Edit_erase_all", false, Module.GetAppResource("__SYS_1322", "전체삭제"), Module.GetAppResource("__SYS_1323", "전체를 삭제 합니다."));
            AddRibbonButtonLink(RBEditorEdit, RB8, Module.GetAppResource("__SYS_0382", "편집"), RB7_4);
            SetMenuEnable(RB7_4, false, MenuEnableExtension);
            // Group and ungroup form the RB9 group. The resource key __SYS_0014 serves both as the
            // group caption and as the group label.
            MakeMenu(new[] { editor }, RB9_1, "Menu_Edit_group", false, Module.GetAppResource("__SYS_0014", "그룹"), Module.GetAppResource("__SYS_1336", "그룹 합니다."));
            AddRibbonButtonLink(RBEditorEdit, RB9, Module.GetAppResource("__SYS_0014", "그룹"), RB9_1);
            SetMenuEnable(RB9_1, false, MenuEnableExtension);

            MakeMenu(new[] { editor }, RB9_2, "Menu_Edit_ungroup", false, Module.GetAppResource("__SYS_1338", "그룹해제"), Module.GetAppResource("__SYS_1339", "그룹 해제 합니다."));
            AddRibbonButtonLink(RBEditorEdit, RB9, Module.GetAppResource("__SYS_0014", "그룹"), RB9_2);
            SetMenuEnable(RB9_2, false, MenuEnableExtension);

            //편집 - 정렬

            string align = Module.GetAppResource("__SYS_0105", "정렬");
            //행 묶음
            CreateRibbonButton(RBEditorEdit, new[] { editor }, "Menu_Edit_align_top_edge", Module.GetAppResource("__SYS_1345", "상단 정렬"), RB11_8, RB11, align, Module.GetAppResource("__SYS_1346", "선택된 도형/오브젝트들 중 가장 위쪽에 위치한 도형/오브젝트의 상단을 기준으로 이동시킵니다."), RibbonItemStyles.SmallWithText, true);
            CreateRibbonButton(RBEditorEdit, new[] { editor }, "Menu_Edit_align_left_edge", Module.GetAppResource("__SYS_1347", "왼쪽 정렬"), RB11_1, RB11, align, Module.GetAppResource("__SYS_1348", "선택된 도형/오브젝트들 중 가장 왼쪽에 위치한 도형/오브젝트의 좌측을 기준으로 이동시킵니다."), RibbonItemStyles.SmallWithText, true);
            CreateRibbonButton(RBEditorEdit, new[] { editor }, "Menu_Edit_align_horizontal_center", Module.GetAppResource("__SYS_1349", "화면 수평 가운데"), RB11_4, RB11, align, Module.GetAppResource("__SYS_1350", "화면 중앙 기준으로 수평 졍렬 합니다."), RibbonItemStyles.SmallWithText, true);
            CreateRibbonButton(RBEditorEdit, new[] { editor }, "Menu_Edit_align_vertical_center", Module.GetAppResource("__SYS_1351", "중앙정렬"), RB11_6, RB11, align, Module.GetAppResource("__SYS_1352", "선택된 도형/오브젝트들의  Y축의 중앙 기준이 일치하도록 이동시킵니다."), RibbonItemStyles.SmallWithText, true);

            //행 묶음
            CreateRibbonButton(RBEditorEdit, new[] { editor }, "Menu_Edit_align_horizontal_center", Module.GetAppResource("__SYS_1353", "가운데 정렬"), RB11_2, RB11, align, Module.GetAppResource("__SYS_1354", "선택된 도형/오브젝트들의  X축의 중앙 기준이 일치하도록 이동시킵니다."), RibbonItemStyles.SmallWithText, true);
            // The second batch reuses the image names "Menu_Edit_align_horizontal_center" and
            // "Menu_Edit_align_vertical_center" from the first batch but gives them different keys
            // (RB11_2, RB11_5) and captions. Each of these buttons is identified by its key, not
            // by its image.
            CreateRibbonButton(RBEditorEdit, new[] { editor }, "Menu_Edit_align_vertical_center", Module.GetAppResource("__SYS_1355", "화면 수직 가운데"), RB11_5, RB11, align, Module.GetAppResource("__SYS_1356", "화면 중앙 기준으로 수직 정렬 합니다."), RibbonItemStyles.SmallWithText, true);
            CreateRibbonButton(RBEditorEdit, new[] { editor }, "Menu_Edit_align_bottom_edge", Module.GetAppResource("__SYS_1357", "하단"), RB11_7, RB11, align, Module.GetAppResource("__SYS_1358", "선택된 도형/오브젝트들 중 가장 아래쪽에 위치한 도형/오브젝트의 하단을 기준으로 정렬합니다."), RibbonItemStyles.SmallWithText, true);
            CreateRibbonButton(RBEditorEdit, new[] { editor }, "Menu_Edit_align_right_edge", Module.GetAppResource("__SYS_0198", "오른쪽"), RB11_3, RB11, align, Module.GetAppResource("__SYS_1359", "선택된 도형/오브젝트들 중 가장 오른쪽에 위치한 도형/오브젝트의 우측을 기준으로 이동시킵니다."), RibbonItemStyles.SmallWithText, true);
            // The eight alignment keys are disabled in one block after all are created, rather
            // than one at a time. A new alignment button needs its own line here to start in the
            // same state.
            SetMenuEnable(RB11_8, false, MenuEnableExtension);
            SetMenuEnable(RB11_1, false, MenuEnableExtension);
            SetMenuEnable(RB11_4, false, MenuEnableExtension);
            SetMenuEnable(RB11_6, false, MenuEnableExtension);
            SetMenuEnable(RB11_2, false, MenuEnableExtension);
            SetMenuEnable(RB11_5, false, MenuEnableExtension);
            SetMenuEnable(RB11_7, false, MenuEnableExtension);
            SetMenuEnable(RB11_3, false, MenuEnableExtension);

            // The fit commands go into the group keyed RB11_9, whose label is "맞춤" (fit). Spacing
            // and sizing items alternate between vertical and horizontal, each followed by
            // SetMenuEnable with false.
            MakeMenu(new[] { editor }, RB11_10, "Menu_Edit_Space_verti", false, Module.GetAppResource("__SYS_1360", "수직 간격 맞춤"), Module.GetAppResource("__SYS_1361", "선택된 도형/오브젝트들의 수직간격이 같도록 정렬합니다."));
            AddRibbonButtonLink(RBEditorEdit, RB11_9, Module.GetAppResource("__SYS_2422", "맞춤"), RB11_10);
            SetMenuEnable(RB11_10, false, MenuEnableExtension);

            // The smaller-height and larger-height fits share the image
            // "Menu_Edit_align_size_verti", and the two width fits share
            // "Menu_Edit_align_size_hori". Only the captions and keys tell them apart.
            MakeMenu(new[] { editor }, RB11_12, "Menu_Edit_align_size_verti", false, Module.GetAppResource("__SYS_1365", "작은 사이즈로 높이 맞춤"), Module.GetAppResource("__SYS_1366", "선택된 도형/오브젝트들 중 가장 작은 사이즈의 높이로 맞춥니다."));
            AddRibbonButtonLink(RBEditorEdit, RB11_9, Module.GetAppResource("__SYS_2422", "맞춤"), RB11_12);
            SetMenuEnable(RB11_12, false, MenuEnableExtension);

            MakeMenu(new[] { editor }, RB11_13, "Menu_Edit_align_size_verti", false, Module.GetAppResource("__SYS_1367", "큰 사이즈로 높이 맞춤"), Module.GetAppResource("__SYS_1368", "선택된 도형/오브젝트들 중 가장 큰 사이즈의 높이로 맞춥니다."));
            AddRibbonButtonLink(RBEditorEdit, RB11_9, Module.GetAppResource("__SYS_2422", "맞춤"), RB11_13);
            SetMenuEnable(RB11_13, false, MenuEnableExtension);

            MakeMenu(new[] { editor }, RB11_11, "Menu_Edit_Space_hori", false, Module.GetAppResource("__SYS_1363", "수평 간격 맞춤"), Module.GetAppResource("__SYS_1364", "선택된 도형/오브젝트들의 수평간격이 같도록 정렬합니다."));
            AddRibbonButtonLink(RBEditorEdit, RB11_9, Module.GetAppResource("__SYS_2422", "맞춤"), RB11_11);
            SetMenuEnable(RB11_11, false, MenuEnableExtension);

            MakeMenu(new[] { editor }, RB11_14, "Menu_Edit_align_size_hori", false, Module.GetAppResource("__SYS_1369", "작은 사이즈로 너비 맞춤"), Module.GetAppResource("__SYS_1370", "선택된 도형/오브젝트들 중 가장 작은 사이즈의 넓이로 맞춥니다."));
            AddRibbonButtonLink(RBEditorEdit, RB11_9, Module.GetAppResource("__SYS_2422", "맞춤"), RB11_14);
            SetMenuEnable(RB11_14, false, MenuEnableExtension);

            MakeMenu(new[] { editor }, RB11_15, "Menu_Edit_align_size_hori", false, Module.GetAppResource("__SYS_1371", "큰 사이즈로 너비 맞춤"), Module.GetAppResource("__SYS_1372", "선택된 도형/오브젝트들 중 가장 큰 사이즈의 넓이로 맞춥니다."));
            AddRibbonButtonLink(RBEditorEdit, RB11_9, Module.GetAppResource("__SYS_2422", "맞춤"), RB11_15);
            SetMenuEnable(RB11_15, false, MenuEnableExtension);

            //수직 분포 간격.
            MakeMenu(new[] { editor }, RB11_16, "Distribute_Interval_Vertical", false, Module.GetAppResource("__SYS_3015", "수직 분포 간격"), Module.GetAppResource("__SYS_1361", "선택된 도형/오브젝트들의 수직간격이 같도록 정렬합니다."));
            // The two distribute-interval buttons are the only AddRibbonButtonLink calls here that
            // pass categoryStyles, set to RibbonItemStyles.Large. Their descriptions reuse the
            // resource keys of the vertical and horizontal spacing fits (__SYS_1361, __SYS_1364).
            AddRibbonButtonLink(RBEditorEdit, RB11_Interval, Module.GetAppResource("__SYS_3017", "분포 간격"), RB11_16, categoryStyles: RibbonItemStyles.Large);
            SetMenuEnable(RB11_16, false, MenuEnableExtension);
            //수평 분포 간격.
            MakeMenu(new[] { editor }, RB11_17, "Distribute_Interval_Horizontal", false, Module.GetAppResource("__SYS_3016", "수평 분포 간격"), Module.GetAppResource("__SYS_1364", "선택된 도형/오브젝트들의 수평간격이 같도록 정렬합니다."));
            AddRibbonButtonLink(RBEditorEdit, RB11_Interval, Module.GetAppResource("__SYS_3017", "분포 간격"), RB11_17, categoryStyles: RibbonItemStyles.Large);
            SetMenuEnable(RB11_17, false, MenuEnableExtension);

            // AddRibbonItemLink adds to RB11_Interval an item named by the literal key
            // "DistributeInterval", labelled "간격" (spacing). No MakeMenu call in this method uses
            // that key.
            AddRibbonItemLink(RBEditorEdit, RB11_Interval, Module.GetAppResource("__SYS_2821", "간격"), "DistributeInterval");

            //순서
            MakeMenu(new[] { editor }, RB12_1, "Menu_Edit_sigma_text_bring_to_front", false, Module.GetAppResource("__SYS_1373", "순서(맨앞으로)"), Module.GetAppResource("__SYS_1374", "순서를 맨앞으로 이동합니다."));
            // The four order commands form RB12. Bring-to-front and forward share one image, and
            // backward and send-to-back share another. All four are passed to SetMenuEnable with
            // false.
            AddRibbonButtonLink(RBEditorEdit, RB12, Module.GetAppResource("__SYS_0574", "순서"), RB12_1);
            SetMenuEnable(RB12_1, false, MenuEnableExtension);

            MakeMenu(new[] { editor }, RB12_2, "Menu_Edit_sigma_text_bring_to_front", false, Module.GetAppResource("__SYS_1375", "순서(앞으로)"), Module.GetAppResource("__SYS_1376", "순서를 앞으로 이동합니다."));
            AddRibbonButtonLink(RBEditorEdit, RB12, Module.GetAppResource("__SYS_0574", "순서"), RB12_2);
            SetMenuEnable(RB12_2, false, MenuEnableExtension);
            MakeMenu(new[] { editor }, RB12_3, "Menu_Edit_sigma_text_send_to_back", false, Module.GetAppResource("__SYS_1377", "순서(뒤로)"), Module.GetAppResource("__SYS_1378", "순서를 뒤로 이동합니다."));
            AddRibbonButtonLink(RBEditorEdit, RB12, Module.GetAppResource("__SYS_0574", "순서"), RB12_3);
            SetMenuEnable(RB12_3, false, MenuEnableExtension);
            MakeMenu(new[] { editor }, RB12_4, "Menu_Edit_sigma_text_send_to_back", false, Module.GetAppResource("__SYS_1379", "순서(맨뒤로)"), Module.GetAppResource("__SYS_1380", "순서를 맨뒤로 이동합니다."));
            AddRibbonButtonLink(RBEditorEdit, RB12, Module.GetAppResource("__SYS_0574", "순서"), RB12_4);
            SetMenuEnable(RB12_4, false, MenuEnableExtension);


            //선택
            MakeMenu(new[] { editor }, RB5_1, "Menu_Edit_select", false, Module.GetAppResource("__SYS_1209", "선택"), Module.GetAppResource("__SYS_1313", "선택합니다."));
            // Select and select-all are linked into RB5 with no SetMenuEnable call, so unlike the
            // edit commands they are left as MakeMenu creates them.
            AddRibbonButtonLink(RBEditorEdit, RB5, Module.GetAppResource("__SYS_1209", "선택"), RB5_1);
            MakeMenu(new[] { editor }, RB5_2, "Menu_Edit_select_All", false, Module.GetAppResource("__SYS_1314", "전체선택"), Module.GetAppResource("__SYS_1315", "전체를 선택 합니다."));
            AddRibbonButtonLink(RBEditorEdit, RB5, Module.GetAppResource("__SYS_1209", "선택"), RB5_2);

            // Condition select uses MakeMenuCheckBox and AddRibbonCheckLink, the check-box
            // counterparts of MakeMenu and AddRibbonButtonLink, with the same argument order.
            // These two boxes (figure only, object only) use the view category ("보기") although
            // they sit on the edit tab.
            MakeMenuCheckBox(new[] { Module.GetAppResource("__SYS_0383", "보기") }, RB6_1, "Menu_Edit_select_figure", false, Module.GetAppResource("__SYS_0380", "도형"), Module.GetAppResource("__SYS_1316", "도형만 선택 합니다."));
            AddRibbonCheckLink(RBEditorEdit, RB6, Module.GetAppResource("__SYS_1317", "조건선택"), RB6_1);

            MakeMenuCheckBox(new[] { Module.GetAppResource("__SYS_0383", "보기") }, RB6_2, "Menu_Edit_select_object_256", false, Module.GetAppResource("__SYS_0381", "오브젝트"), Module.GetAppResource("__SYS_1318", "오브젝트만 선택 합니다."));
            AddRibbonCheckLink(RBEditorEdit, RB6, Module.GetAppResource("__SYS_1317", "조건선택"), RB6_2);

            //기타
            MakeMenuCheckBox(new[] { editor }, RB13_1, "Menu_Edit_no_edit", false, Module.GetAppResource("__SYS_1381", "고정핀 보기"), Module.GetAppResource("__SYS_1382", "편집금지를 설정 합니다.(고정핀 설정)"));
            // The fixed-pin toggle (RB13_1) is a check box on the editor path. The three RB13
            // buttons after it (set default, clear default, properties) are each passed to
            // SetMenuEnable with false.
            AddRibbonCheckLink(RBEditorEdit, RB13, Module.GetAppResource("__SYS_0426", "기타"), RB13_1);
            MakeMenu(new[] { editor }, RB13_2, "Menu_Edit_primary_key_config", false, Module.GetAppResource("__SYS_1383", "기본값 지정 "), Module.GetAppResource("__SYS_1384", "기본값을 지정합니다."));
            AddRibbonButtonLink(RBEditorEdit, RB13, Module.GetAppResource("__SYS_0426", "기타"), RB13_2);
            SetMenuEnable(RB13_2, false, MenuEnableExtension);
            MakeMenu(new[] { editor }, RB13_3, "Menu_Edit_primary_key_cancel", false, Module.GetAppResource("__SYS_1385", "기본값 해제"), Module.GetAppResource("__SYS_1386", "기본값을 해제 합니다."));
            AddRibbonButtonLink(RBEditorEdit, RB13, Module.GetAppResource("__SYS_0426", "기타"), RB13_3);
            SetMenuEnable(RB13_3, false, MenuEnableExtension);
            MakeMenu(new[] { editor }, RB13_4, "Menu_Edit_setup_config", false, Module.GetAppResource("__SYS_0944", "속성"), Module.GetAppResource("__SYS_1387", "속성을 조회 합니다"));
            AddRibbonButtonLink(RBEditorEdit, RB13, Module.GetAppResource("__SYS_0426", "기타"), RB13_4);
            SetMenuEnable(RB13_4, false, MenuEnableExtension);



            //==================================================================================
            //보기
            string etc = Module.GetAppResource("__SYS_0383", "보기");
            // etc holds the view caption ("보기"). It is the category path for the view tab, the
            // library buttons and the zoom controls, starting with preview in RB14.
            MakeMenu(new[] { etc }, RB14_1, "Menu_View_preview", false, Module.GetAppResource("__SYS_1276", "미리보기"), Module.GetAppResource("__SYS_1388", "미리보기 합니다."));
            AddRibbonButtonLink(RBView, RB14, Module.GetAppResource("__SYS_1389", "화면보기"), RB14_1);

            string zoom = Module.GetAppResource("__SYS_1396", "확대 및 축소");
            // The zoom buttons use CreateRibbonButton with the final flag false, unlike the
            // alignment buttons, which pass true. The zoom-in and zoom-out descriptions state a
            // 25% step.
            CreateRibbonButton(RBView, new[] { etc }, "Menu_View_zoom_in", Module.GetAppResource("__SYS_1397", "확대"), RB15_1, RB15, zoom, Module.GetAppResource("__SYS_1398", "작화 영역에서 25% 확대 합니다."), RibbonItemStyles.SmallWithText, false);
            CreateRibbonButton(RBView, new[] { etc }, "Menu_View_zoom_out", Module.GetAppResource("__SYS_1399", "축소"), RB15_2, RB15, zoom, Module.GetAppResource("__SYS_1400", "작화 영역에서 25% 축소 합니다."), RibbonItemStyles.SmallWithText, false);
            CreateRibbonButton(RBView, new[] { etc }, "Menu_View_zoom_100", Module.GetAppResource("__SYS_1401", "배율 100%"), RB15_8, RB15, zoom, Module.GetAppResource("__SYS_1402", "확대 또는 추소 상태인 작화화면을 100% 상태로 변경 합니다."), RibbonItemStyles.SmallWithText, false);

            CreateRibbonButton(RBView, new[] { etc }, "Menu_View_zoom_size", Module.GetAppResource("__SYS_1403", "작업영역에 맞게 확대"), RB15_4, RB15, zoom, Module.GetAppResource("__SYS_1404", "작화 영역을 작업 영역에 맞게 확대 합니다."), RibbonItemStyles.SmallWithText, false);
            CreateRibbonButton(RBView, new[] { etc }, "Menu_View_zoom_width", Module.GetAppResource("__SYS_1405", "작업영역 너비에 맞게 확대"), RB15_5, RB15, zoom, Module.GetAppResource("__SYS_1406", "작화영역을 작업영역의 너비에 맞게 확대 합니다."), RibbonItemStyles.SmallWithText, false);
            CreateRibbonButton(RBView, new[] { etc }, "Menu_View_zoom_height", Module.GetAppResource("__SYS_1407", "작업영역 높이에 맞게 확대"), RB15_6, RB15, zoom, Module.GetAppResource("__SYS_1408", "작화영역을 작업영역의 높이에 맞게 확대 합니다."), RibbonItemStyles.SmallWithText, false);
            CreateRibbonButton(RBView, new[] { etc }, "Menu_View_zoom_object", Module.GetAppResource("__SYS_1409", "선택 도형/오브젝트 작업 영역에 맞게 확대"), RB15_7, RB15, zoom, Module.GetAppResource("__SYS_1410", "선택한 도형 또는 오브젝트의 작업 영역에 맞게 확대 합니다."), RibbonItemStyles.SmallWithText, false);
            // Zoom-to-selection (RB15_9) and pan (RB15_10) are check boxes made without
            // AddRibbonCheckLink. They reach the ribbon only through the RB15 tool group built a
            // few lines below.
            MakeMenuCheckBox(new[] { etc }, RB15_9, "Menu_View_zoom_rect", false, Module.GetAppResource("__SYS_1411", "선택영역을 작업영역 크기로 확대"), Module.GetAppResource("__SYS_1412", "작화영역에서 드래그 하면 선택한 영역이 작업 영역 크기로 확대"));
            MakeMenuCheckBox(new[] { etc }, RB15_10, "Menu_View_pan", false, Module.GetAppResource("__SYS_1413", "화면팬"), Module.GetAppResource("__SYS_1414", "화면팬 기능을 사용합니다."));

            // The zoom percentages are added as text, including the "%" sign, in ascending order
            // from 50% to 400%. Code that reads the selected entry gets a string such as "150%",
            // not a number.
            ZoomPercentcombox.Items.Add("50%");
            ZoomPercentcombox.Items.Add("75%");
            ZoomPercentcombox.Items.Add("100%");
            ZoomPercentcombox.Items.Add("150%");
            ZoomPercentcombox.Items.Add("200%");
            ZoomPercentcombox.Items.Add("400%");


            // Group keys are built by appending a suffix to RB15. If RB15 were "RB15", this
            // group's key would be "RB15SmallTop". The top group bundles the fit-to-area, width,
            // height and object zooms with the two check boxes, and AddGroup then places it in the
            // view tab's RB15 group.
            string ToolGroup1 = RB15 + "SmallTop";
            AddBarButtonGroupLink(ToolGroup1, new List<string>() { RB15_4, RB15_5, RB15_6, RB15_7, RB15_9, RB15_10 });
            AddGroup(RBView, RB15, ToolGroup1, RibbonItemStyles.SmallWithText);

            string ToolGroup2 = RB15 + "SmallBottom";
            // The bottom group bundles four keys, including zoom in (RB15_1), zoom out (RB15_2)
            // and 100% (RB15_8), and passes SmallWithText to both calls. Its key is RB15 +
            // "SmallBottom", so it never collides with the top group's key.
            AddBarButtonGroupLink(ToolGroup2, new List<string>() { RB15_3, RB15_1, RB15_2, RB15_8 }, RibbonItemStyles.SmallWithText);
            AddGroup(RBView, RB15, ToolGroup2, RibbonItemStyles.SmallWithText);


            //오브젝트

            string[] objectView = new[] { Module.GetAppResource("__SYS_0383", "보기"), Module.GetAppResource("__SYS_1415", "상태 미리보기") };

            // objectView is the one category array with two entries: the view caption followed by
            // "상태 미리보기" (state preview). It is used only for the object ON/OFF check box. The ID
            // and address boxes after it use the single view category.
            MakeMenuCheckBox(objectView, RB16_1, "Menu_View_object_Off", false, Module.GetAppResource("__SYS_1416", "오브젝트 ON/OFF"), Module.GetAppResource("__SYS_1417", "오브젝트의 ON / OFF 형식을 봅니다."));
            AddRibbonCheckLink(RBView, RB16, Module.GetAppResource("__SYS_1418", "오브젝트 보기"), RB16_1);
            MakeMenuCheckBox(new[] { etc }, RB16_2, "Menu_View_object_id_off", false, Module.GetAppResource("__SYS_1419", "오브젝트 ID"), Module.GetAppResource("__SYS_1420", "오브젝트 ID를 봅니다."));
            AddRibbonCheckLink(RBView, RB16, Module.GetAppResource("__SYS_1418", "오브젝트 보기"), RB16_2);
            MakeMenuCheckBox(new[] { etc }, RB16_3, "Menu_View_object_address_off", false, Module.GetAppResource("__SYS_1421", "오브젝트 주소"), Module.GetAppResource("__SYS_1422", "오브젝트 주소를 봅니다."));
            AddRibbonCheckLink(RBView, RB16, Module.GetAppResource("__SYS_1418", "오브젝트 보기"), RB16_3);

            // The object-state item is linked by the literal key "ObjectState" under the label
            // "오브젝트상태값", in the same RB16 group as the three object check boxes.
            AddRibbonItemLink(RBView, RB16, Module.GetAppResource("__SYS_1423", "오브젝트상태값"), "ObjectState");
            //옵션
            MakeMenu(new[] { etc }, RB17_1, "Menu_View_view_option", false, Module.GetAppResource("__SYS_1424", "보기 옵션"), Module.GetAppResource("__SYS_1425", "보기 옵션을 표시 합니다."));
            // The RB17 options group holds one button (view options) followed by three check boxes
            // for margin lines, guide lines and grid, all under the same "옵션" label.
            AddRibbonButtonLink(RBView, RB17, Module.GetAppResource("__SYS_1426", "옵션"), RB17_1);

            MakeMenuCheckBox(new[] { etc }, RB17_2, "Menu_View_viewSpaceLine", false, Module.GetAppResource("__SYS_1427", "여백선"), Module.GetAppResource("__SYS_1428", "여백선을 보입니다."));
            AddRibbonCheckLink(RBView, RB17, Module.GetAppResource("__SYS_1426", "옵션"), RB17_2);
            MakeMenuCheckBox(new[] { etc }, RB17_3, "Menu_View_guideline_on", false, Module.GetAppResource("__SYS_0802", "보조선"), Module.GetAppResource("__SYS_1429", "보조선을 보입니다."));
            AddRibbonCheckLink(RBView, RB17, Module.GetAppResource("__SYS_1426", "옵션"), RB17_3);
            MakeMenuCheckBox(new[] { etc }, RB17_4, "Menu_View_view_grid", false, Module.GetAppResource("__SYS_1430", "그리드"), Module.GetAppResource("__SYS_1431", "그리드를 보입니다."));
            AddRibbonCheckLink(RBView, RB17, Module.GetAppResource("__SYS_1426", "옵션"), RB17_4);




            //라이브러리

            string ebjLibrary = Module.GetAppResource("__SYS_0386", "라이브러리");

            // The library buttons use the view category and the view tab, but the RB20 group label
            // is fetched again with __SYS_0386 in each link call rather than through ebjLibrary.
            MakeMenu(new[] { etc }, RB20_1, "Menu_Library_image", false, Module.GetAppResource("__SYS_0518", "이미지 라이브러리"), Module.GetAppResource("__SYS_1532", "이미지 라이브러리를 조회 합니다."));
            AddRibbonButtonLink(RBView, RB20, Module.GetAppResource("__SYS_0386", "라이브러리"), RB20_1);

            MakeMenu(new[] { etc }, RB20_2, "Menu_Library_object", false, Module.GetAppResource("__SYS_0811", "오브젝트 라이브러리"), Module.GetAppResource("__SYS_1533", "오브젝트 라이브러리를 조회 합니다."));
            AddRibbonButtonLink(RBView, RB20, Module.GetAppResource("__SYS_0386", "라이브러리"), RB20_2);

            MakeMenu(new[] { etc }, RB20_4, "Menu_Library_window", false, Module.GetAppResource("__SYS_0860", "화면 라이브러리"), Module.GetAppResource("__SYS_1535", "화면 라이브러리를 조회 합니다."));
            AddRibbonButtonLink(RBView, RB20, Module.GetAppResource("__SYS_0386", "라이브러리"), RB20_4);

            MakeMenu(new[] { etc }, RB20_5, "Menu_Library_keywindow", false, Module.GetAppResource("__SYS_0791", "키윈도우 라이브러리"), Module.GetAppResource("__SYS_1536", "키윈도우 라이브러리 조회 합니다."));
            AddRibbonButtonLink(RBView, RB20, Module.GetAppResource("__SYS_0386", "라이브러리"), RB20_5);


            // lang. 
            var language = Module.GetAppResource("__SYS_1587", "언어변경");
            // One button is created per entry of PROJECTDEFINE.MultiLangNation, in array order. An
            // empty array produces no language buttons and leaves the RB26 group empty. The label
            // comes from Module.GetLanguageName for that entry.
            for (int i = 0; i < PROJECTDEFINE.MultiLangNation.Length; i++)
            {
                string mLang = PROJECTDEFINE.MultiLangNation[i];

                string countryName = Module.GetLanguageName(mLang);

                // The entry is passed through ExtensionString.ToTrimLower, and each "-" is then
                // replaced with "_". For example, if ToTrimLower turns "ko-KR" into "ko-kr", this
                // line gives "ko_kr", which becomes both the image name and the suffix of the key
                // "Language_ko_kr". Two entries that normalise to the same text would produce the
                // same key twice.
                string mLangX = ExtensionString.ToTrimLower(mLang).Replace("-", "_");

                // The language name is used as both caption and description. The menu key
                // "Language_" + mLangX is built twice, once here and once in the link call, and
                // the two must stay identical for the link to find the item.
                MakeMenu(new string[] { language }, "Language_" + mLangX, mLangX, false, countryName, countryName);
                AddRibbonButtonLink(RBView, RB26, Module.GetAppResource("__SYS_1588", "지원언어"), "Language_" + mLangX);

            }




            //굉장히 많은 메뉴. 

            string[] tempLS1;

            // shape1 labels the figure group. tempLS1 holds the same resource text as the figure
            // category path, and every drawing command below is linked into the tab RBFigure under
            // the literal group key "RBFigureBase".
            string shape1 = Module.GetAppResource("__SYS_0380", "도형");
            string relation1;
            tempLS1 = new string[] { Module.GetAppResource("__SYS_0380", "도형") };
            // Figure menus are keyed by the bare ObjectFunc string (ObjectFunc.DrawLineStr), the
            // same string that forms the nav tool's Name after "tool_". The image name repeats the
            // nav tool's image, so panel and ribbon show the same icon for one command.
            MakeMenu(tempLS1, ObjectFunc.DrawLineStr, "Menu_Figure_LINE", false, Module.GetAppResource("__SYS_0042", "직선"), Module.GetAppResource("__SYS_1433", "직선을 그립니다."));
            AddRibbonButtonLink(RBFigure, "RBFigureBase", shape1, ObjectFunc.DrawLineStr);
            MakeMenu(tempLS1, ObjectFunc.DrawMultiLineStr, "Menu_Figure_Multiline", false, Module.GetAppResource("__SYS_0049", "다중선"), Module.GetAppResource("__SYS_1434", "다중선을 그립니다."));
            AddRibbonButtonLink(RBFigure, "RBFigureBase", shape1, ObjectFunc.DrawMultiLineStr);
            MakeMenu(tempLS1, ObjectFunc.DrawRectangleStr, "Menu_Figure_rectangle", false, Module.GetAppResource("__SYS_0043", "사각형"), Module.GetAppResource("__SYS_1435", "사각형을 그립니다."));
            AddRibbonButtonLink(RBFigure, "RBFigureBase", shape1, ObjectFunc.DrawRectangleStr);
            // The round rectangle's ribbon caption uses __SYS_1436 ("둥근 사각형"), while its nav bar
            // tool uses __SYS_0044. The two can show different text for the same command.
            MakeMenu(tempLS1, ObjectFunc.DrawRoundRectangleStr, "Menu_Figure_roundrectangle", false, Module.GetAppResource("__SYS_1436", "둥근 사각형"), Module.GetAppResource("__SYS_1437", "둥근 사각형을 그립니다."));
            AddRibbonButtonLink(RBFigure, "RBFigureBase", shape1, ObjectFunc.DrawRoundRectangleStr);
            MakeMenu(tempLS1, ObjectFunc.DrawPolygonStr, "Menu_Figure_multiangle", false, Module.GetAppResource("__SYS_0048", "다각형"), Module.GetAppResource("__SYS_1438", "다각형을 그립니다."));
            AddRibbonButtonLink(RBFigure, "RBFigureBase", shape1, ObjectFunc.DrawPolygonStr);
            MakeMenu(tempLS1, ObjectFunc.DrawCircleStr, "Menu_Figure_ellipse", false, Module.GetAppResource("__SYS_0045", "원"), Module.GetAppResource("__SYS_1439", "원을 그립니다."));
            AddRibbonButtonLink(RBFigure, "RBFigureBase", shape1, ObjectFunc.DrawCircleStr);
            MakeMenu(tempLS1, ObjectFunc.DrawFanStr, "Menu_Figure_fan", false, Module.GetAppResource("__SYS_0052", "부채꼴"), Module.GetAppResource("__SYS_1440", "부채꼴을 그립니다."));
            AddRibbonButtonLink(RBFigure, "RBFigureBase", shape1, ObjectFunc.DrawFanStr);
            MakeMenu(tempLS1, ObjectFunc.DrawChordStr, "Menu_Figure_chord", false, Module.GetAppResource("__SYS_0051", "현"), Module.GetAppResource("__SYS_1441", "현을 그립니다."));
            AddRibbonButtonLink(RBFigure, "RBFigureBase", shape1, ObjectFunc.DrawChordStr);
            MakeMenu(tempLS1, ObjectFunc.DrawArcStr, "Menu_Figure_arc", false, Module.GetAppResource("__SYS_0050", "호"), Module.GetAppResource("__SYS_1442", "호를 그립니다."));
            AddRibbonButtonLink(RBFigure, "RBFigureBase", shape1, ObjectFunc.DrawArcStr);

            // The three ruler figures sit in the same "RBFigureBase" group as the basic shapes, in
            // the same order as the nav panel.
            MakeMenu(tempLS1, ObjectFunc.DrawRectRulerStr, "Menu_Figure_ruler_square", false, Module.GetAppResource("__SYS_0053", "사각눈금"), Module.GetAppResource("__SYS_1443", "사각눈금을 그립니다."));
            AddRibbonButtonLink(RBFigure, "RBFigureBase", shape1, ObjectFunc.DrawRectRulerStr);
            MakeMenu(tempLS1, ObjectFunc.DrawEllipseRulerStr, "Menu_Figure_ruler_ellipse", false, Module.GetAppResource("__SYS_0054", "원눈금"), Module.GetAppResource("__SYS_1444", "원눈금을 그립니다."));
            AddRibbonButtonLink(RBFigure, "RBFigureBase", shape1, ObjectFunc.DrawEllipseRulerStr);
            MakeMenu(tempLS1, ObjectFunc.DrawEllipseHalfRulerStr, "Menu_Figure_ruler_ellipsehalf", false, Module.GetAppResource("__SYS_0055", "반원눈금"), Module.GetAppResource("__SYS_1445", "반원눈금을 그립니다."));
            AddRibbonButtonLink(RBFigure, "RBFigureBase", shape1, ObjectFunc.DrawEllipseHalfRulerStr);

            MakeMenu(tempLS1, ObjectFunc.DrawImageStr, "Menu_Figure_image", false, Module.GetAppResource("__SYS_0046", "이미지"), Module.GetAppResource("__SYS_1446", "이미지를 그립니다."));
            AddRibbonButtonLink(RBFigure, "RBFigureBase", shape1, ObjectFunc.DrawImageStr);
            MakeMenu(tempLS1, ObjectFunc.DrawTextStr, "Menu_Figure_text", false, Module.GetAppResource("__SYS_0047", "텍스트"), Module.GetAppResource("__SYS_1447", "텍스트를 입력 합니다."));
            AddRibbonButtonLink(RBFigure, "RBFigureBase", shape1, ObjectFunc.DrawTextStr);

            // relation1 is the object category path. Each object command is keyed by its
            // ObjectFunc string and linked into RBObject under a literal group key such as
            // "RBObjectLamp", with a label fetched per call.
            relation1 = Module.GetAppResource("__SYS_0381", "오브젝트");
            MakeMenu(new[] { relation1 }, ObjectFunc.GraphicBitLampStr, "Menu_Object_lamp_Bit", false, Module.GetAppResource("__SYS_1210", "비트 램프"), Module.GetAppResource("__SYS_1448", "비트 램프를 추가 합니다."));
            AddRibbonButtonLink(RBObject, "RBObjectLamp", Module.GetAppResource("__SYS_1449", "램프"), ObjectFunc.GraphicBitLampStr);
            MakeMenu(new[] { relation1 }, ObjectFunc.GraphicWordLampStr, "Menu_Object_lamp_Word", false, Module.GetAppResource("__SYS_1211", "워드 램프"), Module.GetAppResource("__SYS_1450", "워드 램프를 추가 합니다."));
            AddRibbonButtonLink(RBObject, "RBObjectLamp", Module.GetAppResource("__SYS_1449", "램프"), ObjectFunc.GraphicWordLampStr);
            MakeMenu(new[] { relation1 }, ObjectFunc.GraphicNLampStr, "Menu_Object_lamp_N", false, Module.GetAppResource("__SYS_1212", "N상 램프"), Module.GetAppResource("__SYS_1451", "N상 램프를 추가 합니다."));
            AddRibbonButtonLink(RBObject, "RBObjectLamp", Module.GetAppResource("__SYS_1449", "램프"), ObjectFunc.GraphicNLampStr);


            // Switches use the group key "RBObjectSwitch". The five entries match the five switch
            // tools in the object nav panel, in the same order.
            MakeMenu(new[] { relation1 }, ObjectFunc.GraphicBitSwitchStr, "Menu_Object_switch_bit", false, Module.GetAppResource("__SYS_1213", "비트 스위치"), Module.GetAppResource("__SYS_1452", "비트 스위치를 추가 합니다."));
            AddRibbonButtonLink(RBObject, "RBObjectSwitch", Module.GetAppResource("__SYS_1453", "스위치"), ObjectFunc.GraphicBitSwitchStr);
            MakeMenu(new[] { relation1 }, ObjectFunc.GraphicWordSwitchStr, "Menu_Object_switch_Word", false, Module.GetAppResource("__SYS_1214", "워드 스위치"), Module.GetAppResource("__SYS_1454", "워드 스위치를 추가 합니다."));
            AddRibbonButtonLink(RBObject, "RBObjectSwitch", Module.GetAppResource("__SYS_1453", "스위치"), ObjectFunc.GraphicWordSwitchStr);
            MakeMenu(new[] { relation1 }, ObjectFunc.GraphicScreenChangeSwStr, "Menu_Object_windowswitch", false, Module.GetAppResource("__SYS_1215", "화면전환 스위치"), Module.GetAppResource("__SYS_1455", "화면전환 스위치를 추가 합니다."));
            AddRibbonButtonLink(RBObject, "RBObjectSwitch", Module.GetAppResource("__SYS_1453", "스위치"), ObjectFunc.GraphicScreenChangeSwStr);
            MakeMenu(new[] { relation1 }, ObjectFunc.GraphicSpecialStr, "Menu_Object_specialswitch", false, Module.GetAppResource("__SYS_1063", "특수 스위치"), Module.GetAppResource("__SYS_1456", "특스 스위치를 추가 합니다."));
            AddRibbonButtonLink(RBObject, "RBObjectSwitch", Module.GetAppResource("__SYS_1453", "스위치"), ObjectFunc.GraphicSpecialStr);
            MakeMenu(new[] { relation1 }, ObjectFunc.GraphicMultiSwitchStr, "Menu_Object_multiswitch", false, Module.GetAppResource("__SYS_1072", "다중 스위치"), Module.GetAppResource("__SYS_1457", "다중 스위치를 추가 합니다."));
            AddRibbonButtonLink(RBObject, "RBObjectSwitch", Module.GetAppResource("__SYS_1453", "스위치"), ObjectFunc.GraphicMultiSwitchStr);

            // The numeric and text input and display objects are split into two groups,
            // "RBObjectNumber" and "RBObjectAscii". Their captions use different resource keys
            // (__SYS_1458 and following) from the nav items (__SYS_0064 and following).
            MakeMenu(new[] { relation1 }, ObjectFunc.GraphicNumberInputStr, "Menu_Object_number_input", false, Module.GetAppResource("__SYS_1458", "수치 입력"), Module.GetAppResource("__SYS_1459", "수치 입력을 추가 합니다."));
            AddRibbonButtonLink(RBObject, "RBObjectNumber", Module.GetAppResource("__SYS_1460", "수치"), ObjectFunc.GraphicNumberInputStr);
            MakeMenu(new[] { relation1 }, ObjectFunc.GraphicNumberDisplayStr, "Menu_Object_number_viewer", false, Module.GetAppResource("__SYS_1461", "수치 표시"), Module.GetAppResource("__SYS_1462", "수치 표시를 추가 합니다."));
            AddRibbonButtonLink(RBObject, "RBObjectNumber", Module.GetAppResource("__SYS_1460", "수치"), ObjectFunc.GraphicNumberDisplayStr);
            MakeMenu(new[] { relation1 }, ObjectFunc.GraphicASCIIInputStr, "Menu_Object_ascii_input", false, Module.GetAppResource("__SYS_1463", "문자 입력"), Module.GetAppResource("__SYS_1464", "아스키 입력을 추가 합니다."));
            AddRibbonButtonLink(RBObject, "RBObjectAscii", Module.GetAppResource("__SYS_0600", "문자"), ObjectFunc.GraphicASCIIInputStr);
            MakeMenu(new[] { relation1 }, ObjectFunc.GraphicASCIIDisplayStr, "Menu_Object_ascii_output", false, Module.GetAppResource("__SYS_1465", "문자 표시"), Module.GetAppResource("__SYS_1466", "아스키 표시를 추가 합니다."));
            AddRibbonButtonLink(RBObject, "RBObjectAscii", Module.GetAppResource("__SYS_0600", "문자"), ObjectFunc.GraphicASCIIDisplayStr);

            // Window call objects go into "RBObjectWindow", and the two message objects into
            // "RBObjectMessage". The ribbon message captions use __SYS_1470 and __SYS_1472, not
            // the nav keys __SYS_1218 and __SYS_1081.
            MakeMenu(new[] { relation1 }, ObjectFunc.GraphicBitWindowsStr, "Menu_Object_window_bit", false, Module.GetAppResource("__SYS_0071", "비트 윈도우 호출"), Module.GetAppResource("__SYS_1467", "비트 윈도우 호출을 추가 합니다."));
            AddRibbonButtonLink(RBObject, "RBObjectWindow", Module.GetAppResource("__SYS_1468", "윈도우"), ObjectFunc.GraphicBitWindowsStr);
            MakeMenu(new[] { relation1 }, ObjectFunc.GraphicWordWindowsStr, "Menu_Object_window_word", false, Module.GetAppResource("__SYS_0072", "워드 윈도우 호출"), Module.GetAppResource("__SYS_1469", "워드 윈도우 호출을 추가 합니다."));
            AddRibbonButtonLink(RBObject, "RBObjectWindow", Module.GetAppResource("__SYS_1468", "윈도우"), ObjectFunc.GraphicWordWindowsStr);
            MakeMenu(new[] { relation1 }, ObjectFunc.GraphicBitMegStr, "Menu_Object_message_bit", false, Module.GetAppResource("__SYS_1470", "비트 메시지"), Module.GetAppResource("__SYS_1471", "비트 메시지를 추가 합니다."));
            AddRibbonButtonLink(RBObject, "RBObjectMessage", Module.GetAppResource("__SYS_0013", "메시지"), ObjectFunc.GraphicBitMegStr);
            MakeMenu(new[] { relation1 }, ObjectFunc.GraphicWordMegStr, "Menu_Object_message_word", false, Module.GetAppResource("__SYS_1472", "워드 메시지"), Module.GetAppResource("__SYS_1473", "위드 메시지를 추가 합니다."));
            AddRibbonButtonLink(RBObject, "RBObjectMessage", Module.GetAppResource("__SYS_0013", "메시지"), ObjectFunc.GraphicWordMegStr);

            // All eight graph objects, from bar graph to logging distribution, share the group key
            // "RBObjectGraph" and the label "그래프".
            MakeMenu(new[] { relation1 }, ObjectFunc.GraphicPanelRectStr, "Menu_Object_graph", false, Module.GetAppResource("__SYS_1219", "막대 그래프"), Module.GetAppResource("__SYS_1474", "막대 그래프를 추가 합니다."));
            AddRibbonButtonLink(RBObject, "RBObjectGraph", Module.GetAppResource("__SYS_1475", "그래프"), ObjectFunc.GraphicPanelRectStr);
            MakeMenu(new[] { relation1 }, ObjectFunc.GraphicPieStr, "Menu_Object_pie_chart", false, Module.GetAppResource("__SYS_1220", "파이 그래프"), Module.GetAppResource("__SYS_1476", "파이 그래프를 추가 합니다."));
            AddRibbonButtonLink(RBObject, "RBObjectGraph", Module.GetAppResource("__SYS_1475", "그래프"), ObjectFunc.GraphicPieStr);
            MakeMenu(new[] { relation1 }, ObjectFunc.GraphicPanelCircleStr, "Menu_Object_pannel_meter", false, Module.GetAppResource("__SYS_1477", "판넬 미터 그래프"), Module.GetAppResource("__SYS_1478", "판넬미터 그래프를 추가 합니다."));
            AddRibbonButtonLink(RBObject, "RBObjectGraph", Module.GetAppResource("__SYS_1475", "그래프"), ObjectFunc.GraphicPanelCircleStr);
            MakeMenu(new[] { relation1 }, ObjectFunc.GraphicStatisticsGraphStr, "Menu_Object_statistic_Chart", false, Module.GetAppResource("__SYS_1222", "통계 그래프"), Module.GetAppResource("__SYS_1479", "통계 그래프를 추가 합니다."));
            AddRibbonButtonLink(RBObject, "RBObjectGraph", Module.GetAppResource("__SYS_1475", "그래프"), ObjectFunc.GraphicStatisticsGraphStr);
            MakeMenu(new[] { relation1 }, ObjectFunc.GraphicRealTrendStr, "Menu_Object_trend_real", false, Module.GetAppResource("__SYS_1223", "실시간 트렌드 그래프"), Module.GetAppResource("__SYS_1480", "실시간 트렌드 그래프를 추가 합니다."));
            AddRibbonButtonLink(RBObject, "RBObjectGraph", Module.GetAppResource("__SYS_1475", "그래프"), ObjectFunc.GraphicRealTrendStr);
            MakeMenu(new[] { relation1 }, ObjectFunc.GraphicLoggingTrendStr, "Menu_Object_trend_log", false, Module.GetAppResource("__SYS_1224", "로깅 트렌드 그래프"), Module.GetAppResource("__SYS_1481", "로깅 트렌드 그래프를 추가 합니다."));
            AddRibbonButtonLink(RBObject, "RBObjectGraph", Module.GetAppResource("__SYS_1475", "그래프"), ObjectFunc.GraphicLoggingTrendStr);
            MakeMenu(new[] { relation1 }, ObjectFunc.GraphicRealDistributionStr, "Menu_Object_distribution_chart_real", false, Module.GetAppResource("__SYS_1225", "실시간 분포도 그래프"), Module.GetAppResource("__SYS_1482", "실시간 분포도 그래프를 추가 합니다."));
            AddRibbonButtonLink(RBObject, "RBObjectGraph", Module.GetAppResource("__SYS_1475", "그래프"), ObjectFunc.GraphicRealDistributionStr);
            MakeMenu(new[] { relation1 }, ObjectFunc.GraphicLoggingDistributionStr, "Menu_Object_distribution_chart_log", false, Module.GetAppResource("__SYS_1226", "로깅 분포도 그래프"), Module.GetAppResource("__SYS_1483", "로깅 분포도 그래프를 추가 합니다."));
            AddRibbonButtonLink(RBObject, "RBObjectGraph", Module.GetAppResource("__SYS_1475", "그래프"), ObjectFunc.GraphicLoggingDistributionStr);

            MakeMenu(new[] { relation1 }, ObjectFunc.GraphicDigitalClockStr, "Menu_Object_clock", false, Module.GetAppResource("__SYS_1227", "시계"), Module.GetAppResource("__SYS_1484", "시계를 추가 합니다."));
            AddRibbonButtonLink(RBObject, "RBObjectClock", Module.GetAppResource("__SYS_1227", "시계"), ObjectFunc.GraphicDigitalClockStr);

            // Recipe, logging tables and alarms each get their own literal group key
            // ("RBObjectOrder", "RBObjectTable", "RBObjectAlarmTable"). The group label for each
            // is a separate resource lookup.
            MakeMenu(new[] { relation1 }, ObjectFunc.GraphicRecipeListEditStr, "Menu_Object_order_edit", false, Module.GetAppResource("__SYS_1078", "레시피 편집기"), Module.GetAppResource("__SYS_1485", "레시피 편집기를 추가 합니다."));
            AddRibbonButtonLink(RBObject, "RBObjectOrder", Module.GetAppResource("__SYS_0375", "레시피"), ObjectFunc.GraphicRecipeListEditStr);
            MakeMenu(new[] { relation1 }, ObjectFunc.GraphicLogTableStr, "Menu_Object_log_table", false, Module.GetAppResource("__SYS_1228", "로깅 테이블"), Module.GetAppResource("__SYS_1486", "로깅 테이블을 추가 합니다."));
            AddRibbonButtonLink(RBObject, "RBObjectTable", Module.GetAppResource("__SYS_0376", "로깅"), ObjectFunc.GraphicLogTableStr);
            MakeMenu(new[] { relation1 }, ObjectFunc.GraphicSystemLoggingTableStr, "Menu_Object_table_system_log", false, Module.GetAppResource("__SYS_1229", "시스템 로깅 테이블"), Module.GetAppResource("__SYS_1487", "시스템 로깅 테이블을 추가 합니다."));
            AddRibbonButtonLink(RBObject, "RBObjectTable", Module.GetAppResource("__SYS_0376", "로깅"), ObjectFunc.GraphicSystemLoggingTableStr);
            MakeMenu(new[] { relation1 }, ObjectFunc.GraphicAlarmExplorerStr, "Menu_Object_alram_search", false, Module.GetAppResource("__SYS_1074", "알람 탐색기"), Module.GetAppResource("__SYS_1488", "알람 탐색기를 추가 합니다."));
            AddRibbonButtonLink(RBObject, "RBObjectAlarmTable", Module.GetAppResource("__SYS_1489", "알람"), ObjectFunc.GraphicAlarmExplorerStr);
            MakeMenu(new[] { relation1 }, ObjectFunc.GraphicLogAlarmStr, "Menu_Object_alarm_history", false, Module.GetAppResource("__SYS_1230", "알람 리스트"), Module.GetAppResource("__SYS_1490", "이력 알람을 추가 합니다."));
            AddRibbonButtonLink(RBObject, "RBObjectAlarmTable", Module.GetAppResource("__SYS_1489", "알람"), ObjectFunc.GraphicLogAlarmStr);
            MakeMenu(new[] { relation1 }, ObjectFunc.GraphicTableListStr, "Menu_Object_dataview", false, Module.GetAppResource("__SYS_0084", "데이터 목록 보기"), Module.GetAppResource("__SYS_1491", "데이터 목록 보기를 추가 합니다."));
            AddRibbonButtonLink(RBObject, "RBObjectData", Module.GetAppResource("__SYS_1492", "데이터목록"), ObjectFunc.GraphicTableListStr);
            MakeMenu(new[] { relation1 }, ObjectFunc.GraphicTableListEditorStr, "Menu_Object_dataddit", false, Module.GetAppResource("__SYS_0085", "데이터 목록 편집기"), Module.GetAppResource("__SYS_1493", "데이터 목록 편집기를 추가 합니다."));
            AddRibbonButtonLink(RBObject, "RBObjectData", Module.GetAppResource("__SYS_1492", "데이터목록"), ObjectFunc.GraphicTableListEditorStr);
            MakeMenu(new[] { relation1 }, ObjectFunc.GraphicFileListStr, "Menu_Object_filelist", false, Module.GetAppResource("__SYS_1231", "파일 리스트"), Module.GetAppResource("__SYS_1494", "파일 리스트를 추가 합니다."));
            MakeMenu(new[] { relation1 }, ObjectFunc.GraphicFileManagerStr, "Menu_Object_filemanager", false, Module.GetAppResource("__SYS_1232", "파일 매니저"), Module.GetAppResource("__SYS_1496", "파일 매니저를 추가 합니다."));


            // Option list and point move share "RBObjectOption", which is labelled with the same
            // "기타" (other) resource used for the edit tab's RB13 group.
            MakeMenu(new[] { relation1 }, ObjectFunc.GraphicOptionListStr, "Menu_Object_option_list", false, Module.GetAppResource("__SYS_1233", "옵션 리스트"), Module.GetAppResource("__SYS_1499", "옵션 리스트를 추가 합니다."));
            AddRibbonButtonLink(RBObject, "RBObjectOption", Module.GetAppResource("__SYS_0426", "기타"), ObjectFunc.GraphicOptionListStr);

            MakeMenu(new[] { relation1 }, ObjectFunc.GraphicPointMoveStr, "Menu_Object_object_pointmove", false, Module.GetAppResource("__SYS_0092", "좌표이동"), Module.GetAppResource("__SYS_1500", "좌표이동을 추가 합니다."));
            AddRibbonButtonLink(RBObject, "RBObjectOption", Module.GetAppResource("__SYS_0426", "기타"), ObjectFunc.GraphicPointMoveStr);

            // RB18_project is fetched with the same resource key and Korean text as project above.
            // It is used as the category path for some common-setting and panel menus further
            // down.
            var RB18_project = Module.GetAppResource("__SYS_1234", "프로젝트");

            // The common-setting menus do not share one category path. Link device (RB18_2),
            // history alarm (RB18_5) and project properties (RB18_1) use RB18_project, while flow
            // alarm, scheduler, recipe, logging, system logging and script use the "공통설정" text.
            // All of them are linked into RB18 under the "글로벌 오브젝트" label.
            MakeMenu(new[] { RB18_project }, RB18_2, "Menu_CommonSetting_link_device", false, Module.GetAppResource("__SYS_0745", "링크 디바이스"), Module.GetAppResource("__SYS_1501", "링크 디바이스를 설정 합니다."));
            AddRibbonButtonLink(RBCommon, RB18, Module.GetAppResource("__SYS_1502", "글로벌 오브젝트"), RB18_2);
            MakeMenu(new[] { Module.GetAppResource("__SYS_0384", "공통설정") }, RB18_4, "Menu_CommonSetting_alram_flow", false, Module.GetAppResource("__SYS_0622", "흐름 알람"), Module.GetAppResource("__SYS_1503", "흐름 알람을 설정 합니다."));
            AddRibbonButtonLink(RBCommon, RB18, Module.GetAppResource("__SYS_1502", "글로벌 오브젝트"), RB18_4);
            MakeMenu(new[] { RB18_project }, RB18_5, "Menu_CommonSetting_alram_history", false, Module.GetAppResource("__SYS_0626", "이력 알람"), Module.GetAppResource("__SYS_1504", "이력 알람을 설정 합니다."));

            AddRibbonButtonLink(RBCommon, RB18, Module.GetAppResource("__SYS_1502", "글로벌 오브젝트"), RB18_5);
            MakeMenu(new[] { Module.GetAppResource("__SYS_0384", "공통설정") }, RB18_6, "Menu_CommonSetting_schedule_256", false, Module.GetAppResource("__SYS_0374", "스케줄러"), Module.GetAppResource("__SYS_1505", "스케줄러를 설정 합니다."));
            AddRibbonButtonLink(RBCommon, RB18, Module.GetAppResource("__SYS_1502", "글로벌 오브젝트"), RB18_6);
            MakeMenu(new[] { Module.GetAppResource("__SYS_0384", "공통설정") }, RB18_7, "Menu_CommonSetting_order_256", false, Module.GetAppResource("__SYS_0375", "레시피"), Module.GetAppResource("__SYS_1506", "레시피를 설정 합니다."));
            AddRibbonButtonLink(RBCommon, RB18, Module.GetAppResource("__SYS_1502", "글로벌 오브젝트"), RB18_7);
            MakeMenu(new[] { Module.GetAppResource("__SYS_0384", "공통설정") }, RB18_8, "Menu_CommonSetting_log_file_256", false, Module.GetAppResource("__SYS_0376", "로깅"), Module.GetAppResource("__SYS_1507", "로깅을 설정 합니다."));
            AddRibbonButtonLink(RBCommon, RB18, Module.GetAppResource("__SYS_1502", "글로벌 오브젝트"), RB18_8);
            MakeMenu(new[] { Module.GetAppResource("__SYS_0384", "공통설정") }, RB18_9, "Menu_CommonSetting_system_log", false, Module.GetAppResource("__SYS_0378", "시스템 로깅"), Module.GetAppResource("__SYS_1508", "시스템 로깅을 설정 합니다."));
            AddRibbonButtonLink(RBCommon, RB18, Module.GetAppResource("__SYS_1502", "글로벌 오브젝트"), RB18_9);
            MakeMenu(new[] { Module.GetAppResource("__SYS_0384", "공통설정") }, RB18_11, "Menu_CommonSetting_script", false, Module.GetAppResource("__SYS_0183", "스크립트"), Module.GetAppResource("__SYS_1509", "스크립트를 설정 합니다."));
            AddRibbonButtonLink(RBCommon, RB18, Module.GetAppResource("__SYS_1502", "글로벌 오브젝트"), RB18_11);

            // Project properties, the multilingual table and tags go into a second group,
            // RB18_new, labelled "공통설정" (common settings), on the same RBCommon tab.
            MakeMenu(new[] { RB18_project }, RB18_1, "Menu_CommonSetting_Project_info", false, Module.GetAppResource("__SYS_0670", "프로젝트 속성"), Module.GetAppResource("__SYS_1510", "프로젝트를 설정 합니다."));
            AddRibbonButtonLink(RBCommon, RB18_new, Module.GetAppResource("__SYS_0384", "공통설정"), RB18_1);



            MakeMenu(new[] { Module.GetAppResource("__SYS_0384", "공통설정") }, RB18_3, "Menu_CommonSetting_language_Table", false, Module.GetAppResource("__SYS_0502", "다국어 테이블"), Module.GetAppResource("__SYS_1511", "다국어 테이블을 설정 합니다."));
            AddRibbonButtonLink(RBCommon, RB18_new, Module.GetAppResource("__SYS_0384", "공통설정"), RB18_3);
            MakeMenu(new[] { Module.GetAppResource("__SYS_0384", "공통설정") }, RB18_10, "Menu_CommonSetting_tag_256", false, Module.GetAppResource("__SYS_0377", "태그"), Module.GetAppResource("__SYS_1512", "태그를 설정 합니다."));
            AddRibbonButtonLink(RBCommon, RB18_new, Module.GetAppResource("__SYS_0384", "공통설정"), RB18_10);

            // tempLS is reassigned before each new section, so every MakeMenu below takes the
            // category that was most recently assigned. Inserting a call between sections without
            // checking which array tempLS holds at that point would file the item under the wrong
            // category.
            string[] tempLS = new[] { Module.GetAppResource("__SYS_0385", "유틸리티") };
            //유틸리티
            MakeMenu(tempLS, RB19_1, "Menu_Utility_simulator", false, Module.GetAppResource("__SYS_1514", "시물레이터"), Module.GetAppResource("__SYS_1515", "시물레이터를 구동 합니다."));
            AddRibbonButtonLink(RBUtility, RB19, Module.GetAppResource("__SYS_0385", "유틸리티"), RB19_1);
            MakeMenu(tempLS, RB19_2, "Menu_Utility_find", false, Module.GetAppResource("__SYS_1518", "디바이스 찾기/바꾸기"), Module.GetAppResource("__SYS_1519", "찾기 및 바꾸기를 수행합니다."));
            AddRibbonButtonLink(RBUtility, RB19, Module.GetAppResource("__SYS_0385", "유틸리티"), RB19_2);
            MakeMenu(tempLS, RB19_3, "Menu_Utility_overlap_window_change", false, Module.GetAppResource("__SYS_1520", "오버랩화면 교체"), Module.GetAppResource("__SYS_1521", "오버랩 화면을 교체 합니다."));
            AddRibbonButtonLink(RBUtility, RB19, Module.GetAppResource("__SYS_0385", "유틸리티"), RB19_3);
            MakeMenu(tempLS, RB19_4, "Menu_Utility_data_error_check", false, Module.GetAppResource("__SYS_1522", "데이터 오류검사"), Module.GetAppResource("__SYS_1523", "데이터에 문제가 없는지 검사 합니다."));
            AddRibbonButtonLink(RBUtility, RB19, Module.GetAppResource("__SYS_0385", "유틸리티"), RB19_4);
            MakeMenu(tempLS, RB19_5, "Menu_Utility_script_error_check", false, Module.GetAppResource("__SYS_1524", "스크립트 오류검사"), Module.GetAppResource("__SYS_1525", "스크립트에 오류가 없는지 검사 합니다."));
            AddRibbonButtonLink(RBUtility, RB19, Module.GetAppResource("__SYS_0385", "유틸리티"), RB19_5);
            // RB19_5_1 repeats the script check's caption and description under a "_1" key and
            // image and is not linked. This follows the same pattern as the project "_1" items.
            MakeMenu(tempLS, RB19_5_1, "Menu_Utility_script_error_check_1", false, Module.GetAppResource("__SYS_1524", "스크립트 오류검사"), Module.GetAppResource("__SYS_1525", "스크립트에 오류가 없는지 검사 합니다."));
            MakeMenu(tempLS, RB19_7, "Menu_Utility_imagetool", false, Module.GetAppResource("__SYS_1528", "프로젝트 이미지툴"), Module.GetAppResource("__SYS_1529", "프로젝트의 이미지를 조회 합니다."));
            AddRibbonButtonLink(RBUtility, RB19, Module.GetAppResource("__SYS_0385", "유틸리티"), RB19_7);
            MakeMenu(tempLS, RB19_8, "Menu_Utility_finddevice", false, Module.GetAppResource("__SYS_1530", "오브젝트/디바이스 목록보기"), Module.GetAppResource("__SYS_1531", "오브젝트/디바이스를 조회 합니다."));
            AddRibbonButtonLink(RBUtility, RB19, Module.GetAppResource("__SYS_0385", "유틸리티"), RB19_8);
            // The project converter and program settings items use one resource key for both
            // caption and description. Program settings (RB19_11) reuses the image name
            // "Menu_View_view_option" from the view options button.
            MakeMenu(tempLS, RB19_10, "Menu_Utility_projectConverter", false, Module.GetAppResource("__SYS_3018", "프로젝트 변환"), Module.GetAppResource("__SYS_3018", "프로젝트 변환"));
            AddRibbonButtonLink(RBUtility, RB19, Module.GetAppResource("__SYS_0385", "유틸리티"), RB19_10);

            MakeMenu(tempLS, RB19_11, "Menu_View_view_option", false, Module.GetAppResource("__SYS_3050", "프로그램 설정"), Module.GetAppResource("__SYS_3050", "프로그램 설정"));
            AddRibbonButtonLink(RBUtility, RB19, Module.GetAppResource("__SYS_0385", "유틸리티"), RB19_11);

            // From here tempLS holds the communication caption ("통신"). Download, upload, info
            // read, firmware and communication options are linked into RB21, while the data check
            // (RB21_5) and its "_1" twin are created without a link.
            tempLS = new[] { Module.GetAppResource("__SYS_0387", "통신") };

            //통신
            MakeMenu(tempLS, RB21_1, "Menu_Comm_DonwLoad", false, Module.GetAppResource("__SYS_1537", "다운로드"), Module.GetAppResource("__SYS_1538", "본체로 프로젝트를 다운로드 합니다."));
            AddRibbonButtonLink(RBComm, RB21, Module.GetAppResource("__SYS_0387", "통신"), RB21_1);
            MakeMenu(tempLS, RB21_2, "Menu_Comm_UpLoad", false, Module.GetAppResource("__SYS_1539", "업로드"), Module.GetAppResource("__SYS_1540", "본체에서 프로젝트를 업로드 하여 저장합니다."));
            AddRibbonButtonLink(RBComm, RB21, Module.GetAppResource("__SYS_0387", "통신"), RB21_2);
            MakeMenu(tempLS, RB21_3, "Menu_Comm_load_info", false, Module.GetAppResource("__SYS_1541", "정보 읽기"), Module.GetAppResource("__SYS_1542", "정보를 읽습니다."));
            AddRibbonButtonLink(RBComm, RB21, Module.GetAppResource("__SYS_0387", "통신"), RB21_3);
            MakeMenu(tempLS, RB21_4, "Menu_Comm_firmware_down", false, Module.GetAppResource("__SYS_1543", "펌웨어 다운로드"), Module.GetAppResource("__SYS_1544", "펌웨어를 본체로 다운로드하여 업데이트 합니다."));
            AddRibbonButtonLink(RBComm, RB21, Module.GetAppResource("__SYS_0387", "통신"), RB21_4);
            MakeMenu(tempLS, RB21_5, "Menu_Comm_data_check", false, Module.GetAppResource("__SYS_1545", "데이터 검사"), Module.GetAppResource("__SYS_1546", "데이터를 검사 합니다."));
            MakeMenu(tempLS, RB21_5_1, "Menu_Comm_data_check_1", false, Module.GetAppResource("__SYS_1545", "데이터 검사"), Module.GetAppResource("__SYS_1546", "데이터를 검사 합니다."));
            MakeMenu(tempLS, RB21_6, "Menu_Comm_network_config", false, Module.GetAppResource("__SYS_1547", "통신 옵션"), Module.GetAppResource("__SYS_1548", "통신을 설정 합니다."));
            AddRibbonButtonLink(RBComm, RB21, Module.GetAppResource("__SYS_0387", "통신"), RB21_6);

            //창
            tempLS = new[] { Module.GetAppResource("__SYS_0388", "창") };
            // Close-current-window (RB22_1) is created but not linked. Only close-others and
            // close-all reach the RB22 "닫기" group on the RBWindowProgram tab.
            MakeMenu(tempLS, RB22_1, "Menu_Window_close", false, Module.GetAppResource("__SYS_1549", "현재 창닫기"), Module.GetAppResource("__SYS_1550", "현재창을 닫습니다."));
            MakeMenu(tempLS, RB22_2, "Menu_Window_close_not_now", false, Module.GetAppResource("__SYS_1551", "현재창 이외에 모두 닫기"), Module.GetAppResource("__SYS_1552", "현재창 이외에 모든 창을 닫습니다."));
            AddRibbonButtonLink(RBWindowProgram, RB22, Module.GetAppResource("__SYS_1238", "닫기"), RB22_2);
            MakeMenu(tempLS, RB22_3, "Menu_Window_all_close", false, Module.GetAppResource("__SYS_1553", "전체 창닫기"), Module.GetAppResource("__SYS_1554", "전체창을 닫습니다."));
            AddRibbonButtonLink(RBWindowProgram, RB22, Module.GetAppResource("__SYS_1238", "닫기"), RB22_3);
            // Window arrangement (cascade, horizontal, vertical) goes into RB23 and layout mode
            // (MDI, tab) into RB24, all under the window category set just above.
            MakeMenu(tempLS, RB23_1, "Menu_Window_cascade", false, Module.GetAppResource("__SYS_1555", "Cascade 정렬"), Module.GetAppResource("__SYS_1556", "창을 Cascade로 정렬 합니다."));
            AddRibbonButtonLink(RBWindowProgram, RB23, Module.GetAppResource("__SYS_0105", "정렬"), RB23_1);
            MakeMenu(tempLS, RB23_2, "Menu_Window_horizontal", false, Module.GetAppResource("__SYS_1557", "수평 정렬"), Module.GetAppResource("__SYS_1558", "창을 수평으로 정렬 합니다."));
            AddRibbonButtonLink(RBWindowProgram, RB23, Module.GetAppResource("__SYS_0105", "정렬"), RB23_2);
            MakeMenu(tempLS, RB23_3, "Menu_Window_vertical", false, Module.GetAppResource("__SYS_1559", "수직 정렬"), Module.GetAppResource("__SYS_1560", "창을 수직으로 정렬 합니다."));
            AddRibbonButtonLink(RBWindowProgram, RB23, Module.GetAppResource("__SYS_0105", "정렬"), RB23_3);
            MakeMenu(tempLS, RB24_1, "Menu_Window_MdiMode", false, Module.GetAppResource("__SYS_1561", "MDI 모드"), Module.GetAppResource("__SYS_1562", "창의 레이아웃을 MDI로 설정 합니다."));
            AddRibbonButtonLink(RBWindowProgram, RB24, Module.GetAppResource("__SYS_1563", "창모드"), RB24_1);
            MakeMenu(tempLS, RB24_2, "Menu_Window_Tab", false, Module.GetAppResource("__SYS_1564", "TAB 모드"), Module.GetAppResource("__SYS_1565", "창의 레이아웃을 TAB로 설정 합니다."));
            AddRibbonButtonLink(RBWindowProgram, RB24, Module.GetAppResource("__SYS_1563", "창모드"), RB24_2);

            //도움말
            tempLS = new[] { Module.GetAppResource("__SYS_0389", "도움말") };
            // Help commands use the help category. The start screen and editor info go into RB27
            // with the "기본" label, and the help viewer goes into RB28 labelled "Help".
            MakeMenu(tempLS, RBHelp_RBHelpBase_StartScreen, "Menu_Help_window", false, Module.GetAppResource("__SYS_1589", "시작화면"), Module.GetAppResource("__SYS_1590", "시작 화면을 표시 합니다."));
            AddRibbonButtonLink(RBHelp, RB27, Module.GetAppResource("__SYS_0038", "기본"), RBHelp_RBHelpBase_StartScreen);
            MakeMenu(tempLS, RBHelp_RBHelpBase_HelpAbout, "Menu_Help_system_info", false, Module.GetAppResource("__SYS_1591", "에디터 정보"), Module.GetAppResource("__SYS_1592", "에디터 정보를 표시 합니다."));
            AddRibbonButtonLink(RBHelp, RB27, Module.GetAppResource("__SYS_0038", "기본"), RBHelp_RBHelpBase_HelpAbout);

            MakeMenu(tempLS, RBHelp_RBHelpHelps_HelpShow, "Menu_Help_helps", false, Module.GetAppResource("__SYS_0389", "도움말"), Module.GetAppResource("__SYS_1596", "도움말을 표시 합니다."));
            AddRibbonButtonLink(RBHelp, RB28, Module.GetAppResource("__SYS_1595", "Help"), RBHelp_RBHelpHelps_HelpShow);
            //화면
            tempLS = new[] { Module.GetAppResource("__SYS_1059", "화면") };
            // The screen tab's RB3 group covers creating, adding, pasting, opening all and closing
            // all screens. RB3_1 and RB3_2 share the image "Menu_Screen_new_window", and RB3_3 and
            // RB3_5 share "Menu_Screen_window_open".
            MakeMenu(tempLS, RB3_1, "Menu_Screen_new_window", false, Module.GetAppResource("__SYS_1260", "새화면"), Module.GetAppResource("__SYS_1261", "새화면을 생성 합니다.."));
            AddRibbonButtonLink(RBWindow, RB3, Module.GetAppResource("__SYS_1059", "화면"), RB3_1);
            MakeMenu(tempLS, RB3_2, "Menu_Screen_new_window", false, Module.GetAppResource("__SYS_1262", "새화면(화면라이브러리)"), Module.GetAppResource("__SYS_1263", "새화면(화면라이브러리)을 생성 합니다.."));
            AddRibbonButtonLink(RBWindow, RB3, Module.GetAppResource("__SYS_1059", "화면"), RB3_2);
            MakeMenu(tempLS, RB3_3, "Menu_Screen_window_open", false, Module.GetAppResource("__SYS_1264", "기존 화면 추가"), Module.GetAppResource("__SYS_1265", "화면을 엽니다."));
            AddRibbonButtonLink(RBWindow, RB3, Module.GetAppResource("__SYS_1059", "화면"), RB3_3);
            MakeMenu(tempLS, RB3_4, "Menu_Screen_window_paste", false, Module.GetAppResource("__SYS_1266", "화면 붙여넣기"), Module.GetAppResource("__SYS_1267", "화면을 붙여 넣습니다."));
            AddRibbonButtonLink(RBWindow, RB3, Module.GetAppResource("__SYS_1059", "화면"), RB3_4);
            MakeMenu(tempLS, RB3_5, "Menu_Screen_window_open", false, Module.GetAppResource("__SYS_1268", "전체 화면 열기"), Module.GetAppResource("__SYS_1269", "전체 화면을 표시 합니다."));
            AddRibbonButtonLink(RBWindow, RB3, Module.GetAppResource("__SYS_1059", "화면"), RB3_5);
            MakeMenu(tempLS, RB3_6, "Menu_Screen_window_close", false, Module.GetAppResource("__SYS_1270", "전체 화면 닫기"), Module.GetAppResource("__SYS_1271", "전체 화면을 닫습니다."));
            AddRibbonButtonLink(RBWindow, RB3, Module.GetAppResource("__SYS_1059", "화면"), RB3_6);

            // The current-screen commands (RB4) are made with an empty image name, unlike the
            // groups above. They are all linked into RB4 under the "현재 화면" label, so any icon they
            // show is not set by this method.
            MakeMenu(tempLS, RB4_1, "", false, Module.GetAppResource("__SYS_1272", "화면 열기"), Module.GetAppResource("__SYS_1265", "화면을 엽니다."));
            AddRibbonButtonLink(RBWindow, RB4, Module.GetAppResource("__SYS_1273", "현재 화면"), RB4_1);
            MakeMenu(tempLS, RB4_2, "", false, Module.GetAppResource("__SYS_1274", "화면 표시"), Module.GetAppResource("__SYS_1275", "화면을 표시합니다."));
            AddRibbonButtonLink(RBWindow, RB4, Module.GetAppResource("__SYS_1273", "현재 화면"), RB4_2);
            MakeMenu(tempLS, RB4_3, "", false, Module.GetAppResource("__SYS_1276", "미리보기"), Module.GetAppResource("__SYS_1277", "화면을 미리보기 형식으로 보입니다."));
            AddRibbonButtonLink(RBWindow, RB4, Module.GetAppResource("__SYS_1273", "현재 화면"), RB4_3);
            MakeMenu(tempLS, RB4_4, "", false, Module.GetAppResource("__SYS_1278", "간단히"), Module.GetAppResource("__SYS_1279", "화면을 기본 형식으로 보입니다."));
            AddRibbonButtonLink(RBWindow, RB4, Module.GetAppResource("__SYS_1273", "현재 화면"), RB4_4);
            MakeMenu(tempLS, RB4_5, "", false, Module.GetAppResource("__SYS_1280", "미리 보기"), Module.GetAppResource("__SYS_1275", "화면을 표시합니다."));
            AddRibbonButtonLink(RBWindow, RB4, Module.GetAppResource("__SYS_1273", "현재 화면"), RB4_5);
            // RB4_5 is linked into the ribbon and then passed to SetTopMenuVisible with false in
            // the next step. To show it, remove this call rather than the link.
            SetTopMenuVisible(RB4_5, false);

            MakeMenu(tempLS, RB4_6, "", false, Module.GetAppResource("__SYS_1281", "간단히 보기"), Module.GetAppResource("__SYS_1275", "화면을 표시합니다."));
            AddRibbonButtonLink(RBWindow, RB4, Module.GetAppResource("__SYS_1273", "현재 화면"), RB4_6);
            // SetTopMenuVisible also receives a literal key, "ShowScreenTotalDisplay", which is
            // not used by any MakeMenu call in this method. RB4_6 is then hidden the same way as
            // RB4_5.
            SetTopMenuVisible("ShowScreenTotalDisplay", false);
            SetTopMenuVisible(RB4_6, false);

            MakeMenu(tempLS, RB4_7, "", false, Module.GetAppResource("__SYS_1282", "화면 닫기"), Module.GetAppResource("__SYS_1283", "화면을 닫습니다."));
            AddRibbonButtonLink(RBWindow, RB4, Module.GetAppResource("__SYS_1273", "현재 화면"), RB4_7);
            MakeMenu(tempLS, RB4_8, "", false, Module.GetAppResource("__SYS_1284", "화면 라이브러리 추가"), Module.GetAppResource("__SYS_1285", "화면 라이브러리에 추가 합니다.."));
            AddRibbonButtonLink(RBWindow, RB4, Module.GetAppResource("__SYS_1273", "현재 화면"), RB4_8);
            MakeMenu(tempLS, RB4_9, "", false, Module.GetAppResource("__SYS_1286", "화면을 다른 번호로 저장"), Module.GetAppResource("__SYS_1287", "화면을 다른 번호로 저장 합니다."));
            AddRibbonButtonLink(RBWindow, RB4, Module.GetAppResource("__SYS_1273", "현재 화면"), RB4_9);
            MakeMenu(tempLS, RB4_10, "", false, Module.GetAppResource("__SYS_1288", "화면 복사"), Module.GetAppResource("__SYS_1289", "화면을 복사 합니다."));
            AddRibbonButtonLink(RBWindow, RB4, Module.GetAppResource("__SYS_1273", "현재 화면"), RB4_10);
            MakeMenu(tempLS, RB4_11, "", false, Module.GetAppResource("__SYS_1290", "화면 삭제"), Module.GetAppResource("__SYS_1291", "화면을 삭제 합니다."));
            AddRibbonButtonLink(RBWindow, RB4, Module.GetAppResource("__SYS_1273", "현재 화면"), RB4_11);
            MakeMenu(tempLS, RB4_12, "", false, Module.GetAppResource("__SYS_1292", "화면 잘라내기"), Module.GetAppResource("__SYS_1293", "화면을 잘라내기 합니다."));
            AddRibbonButtonLink(RBWindow, RB4, Module.GetAppResource("__SYS_1273", "현재 화면"), RB4_12);
            MakeMenu(tempLS, RB4_13, "", false, Module.GetAppResource("__SYS_1294", "화면 속성"), Module.GetAppResource("__SYS_1295", "화면의 속성을 조회 및 변경 합니다."));
            AddRibbonButtonLink(RBWindow, RB4, Module.GetAppResource("__SYS_1273", "현재 화면"), RB4_13);
            MakeMenu(tempLS, RB4_14, "", false, Module.GetAppResource("__SYS_1296", "화면크기 변경"), Module.GetAppResource("__SYS_1297", "화면의 크기를 변경 합니다."));
            AddRibbonButtonLink(RBWindow, RB4, Module.GetAppResource("__SYS_1273", "현재 화면"), RB4_14);
            MakeMenu(tempLS, RB4_15, "", false, Module.GetAppResource("__SYS_1298", "시작화면으로 설정"), Module.GetAppResource("__SYS_1299", "해당 화면을 시작 화면으로 설정 합니다."));
            AddRibbonButtonLink(RBWindow, RB4, Module.GetAppResource("__SYS_1273", "현재 화면"), RB4_15);
            MakeMenu(tempLS, RB4_16, "", false, Module.GetAppResource("__SYS_1300", "화면라이브러리 등록"), Module.GetAppResource("__SYS_1301", "해당 화면을 화면 라이브러리 화면으로 등록 합니다."));
            AddRibbonButtonLink(RBWindow, RB4, Module.GetAppResource("__SYS_1273", "현재 화면"), RB4_16);
            MakeMenu(tempLS, RB4_17, "", false, Module.GetAppResource("__SYS_0814", "오버랩 관리"), Module.GetAppResource("__SYS_1302", "오버랩 관리를 합니다."));
            AddRibbonButtonLink(RBWindow, RB4, Module.GetAppResource("__SYS_1273", "현재 화면"), RB4_17);
            MakeMenu(tempLS, RB4_18, "", false, Module.GetAppResource("__SYS_0815", "마스터오버랩 설정"), Module.GetAppResource("__SYS_1303", "마스터오버랩 설정 합니다."));
            AddRibbonButtonLink(RBWindow, RB4, Module.GetAppResource("__SYS_1273", "현재 화면"), RB4_18);
            MakeMenu(tempLS, RB4_19, "", false, Module.GetAppResource("__SYS_0816", "마스터오버랩 해제"), Module.GetAppResource("__SYS_1304", "마스터오버랩 해제 합니다."));
            AddRibbonButtonLink(RBWindow, RB4, Module.GetAppResource("__SYS_1273", "현재 화면"), RB4_19);
            MakeMenu(tempLS, RB4_20, "", false, Module.GetAppResource("__SYS_1305", "화면 인쇄"), Module.GetAppResource("__SYS_1306", "화면을 인쇄 합니다."));
            AddRibbonButtonLink(RBWindow, RB4, Module.GetAppResource("__SYS_1273", "현재 화면"), RB4_20);
            MakeMenu(tempLS, RB4_21, "", false, Module.GetAppResource("__SYS_1307", "화면 페이지 설정"), Module.GetAppResource("__SYS_1308", "화면 페이지를 설정 합니다."));
            AddRibbonButtonLink(RBWindow, RB4, Module.GetAppResource("__SYS_1273", "현재 화면"), RB4_21);
            MakeMenu(tempLS, RB4_22, "", false, Module.GetAppResource("__SYS_1309", "화면 프린터 설정"), Module.GetAppResource("__SYS_1310", "화면 프린터 설정 합니다."));
            AddRibbonButtonLink(RBWindow, RB4, Module.GetAppResource("__SYS_1273", "현재 화면"), RB4_22);
            MakeMenu(tempLS, RB4_23, "", false, Module.GetAppResource("__SYS_0861", "이름 바꾸기"), Module.GetAppResource("__SYS_1311", "화면 이름을 변경 합니다."));
            AddRibbonButtonLink(RBWindow, RB4, Module.GetAppResource("__SYS_1273", "현재 화면"), RB4_23);

            // Screen capture uses one resource key for caption and description, the same as the
            // converter and program settings items.
            MakeMenu(tempLS, RB4_25, "", false, Module.GetAppResource("__SYS_2083", "화면 캡쳐"), Module.GetAppResource("__SYS_2083", "화면 캡쳐"));
            AddRibbonButtonLink(RBWindow, RB4, Module.GetAppResource("__SYS_1273", "현재 화면"), RB4_25);

            // RB4_24 is created only when CONFIG.CustomAuthMode equals CustomAuthMods.Project, and
            // its caption and description are literal Korean strings with no resource lookup. It
            // gets no ribbon link, so in every other auth mode the key simply does not exist.
            if (CONFIG.CustomAuthMode == CustomAuthMods.Project)
            {
                MakeMenu(tempLS, RB4_24, "", false, "프로젝트 기본값 내보내기", "프로젝트 기본값 내보내기");
            }

            // From here to the tag section, each block registers the menus of a settings panel
            // (link device, flow alarm, system tag, tables, alarms, scheduler, recipe, tag,
            // logging, script). All use empty image names and no ribbon link, so each is reached
            // only through its key.
            tempLS = new[] { Module.GetAppResource("__SYS_0371", "링크디바이스") };
            MakeMenu(tempLS, RB30_1, "", false, Module.GetAppResource("__SYS_0226", "열기"), Module.GetAppResource("__SYS_1599", "링크 디바이스를 엽니다."));
            MakeMenu(tempLS, RB30_2, "", false, Module.GetAppResource("__SYS_1238", "닫기"), Module.GetAppResource("__SYS_1600", "링크 디바이스를 닫습니다."));

            // The flow alarm open, close, export and import items use RB18_project as their
            // category instead of a tempLS value. The same applies to the two system tag items
            // after them.
            MakeMenu(new[] { RB18_project }, RB31_1, "", false, Module.GetAppResource("__SYS_0226", "열기"), Module.GetAppResource("__SYS_1601", "흐름 알람을 엽니다."));
            MakeMenu(new[] { RB18_project }, RB31_2, "", false, Module.GetAppResource("__SYS_1238", "닫기"), Module.GetAppResource("__SYS_1602", "흐름 알람을 닫습니다."));
            MakeMenu(new[] { RB18_project }, RB31_3, "", false, Module.GetAppResource("__SYS_1603", "내보내기"), Module.GetAppResource("__SYS_1604", "흐름알람을 내보내기 합니다."));
            MakeMenu(new[] { RB18_project }, RB31_4, "", false, Module.GetAppResource("__SYS_1605", "가져오기"), Module.GetAppResource("__SYS_1606", "흐름알람을 가져오기 합니다."));

            // The system tag open and close items are keyed RB41_1 and RB42_2, from two different
            // key families. Code that looks them up must use these exact names.
            MakeMenu(new[] { RB18_project }, RB41_1, "", false, Module.GetAppResource("__SYS_0226", "열기"), Module.GetAppResource("__SYS_1607", "시스템 태그를 엽니다."));
            MakeMenu(new[] { RB18_project }, RB42_2, "", false, Module.GetAppResource("__SYS_1238", "닫기"), Module.GetAppResource("__SYS_1608", "시스템 태그를 닫습니다."));

            // Multilingual table commands take keys RB32_1 to RB32_12. Import and export appear
            // twice: RB32_3 and RB32_4, and again as RB32_11 and RB32_12 with the same captions
            // and descriptions.
            tempLS = new[] { Module.GetAppResource("__SYS_0354", "다국어테이블") };
            MakeMenu(tempLS, RB32_1, "", false, Module.GetAppResource("__SYS_1609", "삽입"), Module.GetAppResource("__SYS_1610", "다국어 테이블 정보를 삽입 합니다."));
            MakeMenu(tempLS, RB32_2, "", false, Module.GetAppResource("__SYS_1334", "붙여넣기"), Module.GetAppResource("__SYS_1611", "다국어 테이블 정보를 붙여넣기 합니다."));
            MakeMenu(tempLS, RB32_3, "", false, Module.GetAppResource("__SYS_1605", "가져오기"), Module.GetAppResource("__SYS_1612", "다국어 테이블 정보를 가져옵니다."));
            MakeMenu(tempLS, RB32_4, "", false, Module.GetAppResource("__SYS_1603", "내보내기"), Module.GetAppResource("__SYS_1613", "다국어 테이블 정보를 내보냅니다."));
            MakeMenu(tempLS, RB32_5, "", false, Module.GetAppResource("__SYS_1272", "화면 열기"), Module.GetAppResource("__SYS_1614", "다국어테이블 화면 엽니다."));
            MakeMenu(tempLS, RB32_6, "", false, Module.GetAppResource("__SYS_1282", "화면 닫기"), Module.GetAppResource("__SYS_1615", "다국어테이블 화면 닫습니다."));
            MakeMenu(tempLS, RB32_7, "", false, Module.GetAppResource("__SYS_1326", "복사"), Module.GetAppResource("__SYS_1616", "다국어테이블을 복사 합니다."));
            MakeMenu(tempLS, RB32_8, "", false, Module.GetAppResource("__SYS_0102", "삭제"), Module.GetAppResource("__SYS_1617", "다국어테이블을 삭제 합니다."));
            MakeMenu(tempLS, RB32_9, "", false, Module.GetAppResource("__SYS_1324", "잘라내기"), Module.GetAppResource("__SYS_1618", "다국어테이블을 잘라내기 합니다."));
            MakeMenu(tempLS, RB32_10, "", false, Module.GetAppResource("__SYS_1619", "이름 변경"), Module.GetAppResource("__SYS_1620", "다국어테이블 이름을 변경 합니다."));

            MakeMenu(tempLS, RB32_11, "", false, Module.GetAppResource("__SYS_1605", "가져오기"), Module.GetAppResource("__SYS_1612", "다국어 테이블 정보를 가져옵니다."));
            MakeMenu(tempLS, RB32_12, "", false, Module.GetAppResource("__SYS_1603", "내보내기"), Module.GetAppResource("__SYS_1613", "다국어 테이블 정보를 내보냅니다."));

            // The bitmap table block mirrors the multilingual table block key for key. In the
            // repeated pair, though, RB33_11 is export and RB33_12 is import, the reverse of
            // RB32_11 and RB32_12.
            tempLS = new[] { Module.GetAppResource("__SYS_1621", "비트맵테이블") };
            MakeMenu(tempLS, RB33_1, "", false, Module.GetAppResource("__SYS_1609", "삽입"), Module.GetAppResource("__SYS_1622", "비트맵 테이블 정보를 삽입 합니다."));
            MakeMenu(tempLS, RB33_2, "", false, Module.GetAppResource("__SYS_1334", "붙여넣기"), Module.GetAppResource("__SYS_1623", "비트맵 테이블 정보를 붙여넣기 합니다."));
            MakeMenu(tempLS, RB33_3, "", false, Module.GetAppResource("__SYS_1605", "가져오기"), Module.GetAppResource("__SYS_1624", "비트맵 테이블 정보를 가져옵니다."));
            MakeMenu(tempLS, RB33_4, "", false, Module.GetAppResource("__SYS_1603", "내보내기"), Module.GetAppResource("__SYS_1625", "비트맵 테이블 정보를 내보냅니다."));
            MakeMenu(tempLS, RB33_5, "", false, Module.GetAppResource("__SYS_1272", "화면 열기"), Module.GetAppResource("__SYS_1626", "비트맵 테이블 화면 엽니다."));
            MakeMenu(tempLS, RB33_6, "", false, Module.GetAppResource("__SYS_1282", "화면 닫기"), Module.GetAppResource("__SYS_1627", "비트 맵테이블 화면 닫습니다."));
            MakeMenu(tempLS, RB33_7, "", false, Module.GetAppResource("__SYS_1326", "복사"), Module.GetAppResource("__SYS_1628", "비트맵 테이블을 복사 합니다."));
            MakeMenu(tempLS, RB33_8, "", false, Module.GetAppResource("__SYS_0102", "삭제"), Module.GetAppResource("__SYS_1629", "비트맵 테이블을 삭제 합니다."));
            MakeMenu(tempLS, RB33_9, "", false, Module.GetAppResource("__SYS_1324", "잘라내기"), Module.GetAppResource("__SYS_1630", "비트맵 테이블을 잘라내기 합니다."));
            MakeMenu(tempLS, RB33_10, "", false, Module.GetAppResource("__SYS_1619", "이름 변경"), Module.GetAppResource("__SYS_1631", "비트맵 테이블 이름을 변경 합니다."));

            MakeMenu(tempLS, RB33_11, "", false, Module.GetAppResource("__SYS_1603", "내보내기"), Module.GetAppResource("__SYS_1625", "비트맵 테이블 정보를 내보냅니다."));
            MakeMenu(tempLS, RB33_12, "", false, Module.GetAppResource("__SYS_1605", "가져오기"), Module.GetAppResource("__SYS_1624", "비트맵 테이블 정보를 가져옵니다."));

            // History alarm keys are not in caption order. Export and import (RB34_17, RB34_18)
            // are created right after open and close, before the group commands RB34_3 to RB34_10.
            tempLS = new[] { Module.GetAppResource("__SYS_0373", "이력알람") };
            MakeMenu(tempLS, RB34_1, "", false, Module.GetAppResource("__SYS_0226", "열기"), Module.GetAppResource("__SYS_1632", "이력 알람 설정을 엽니다."));
            MakeMenu(tempLS, RB34_2, "", false, Module.GetAppResource("__SYS_1238", "닫기"), Module.GetAppResource("__SYS_1633", "이력 알람 설정을 닫습니다."));
            MakeMenu(tempLS, RB34_17, "", false, Module.GetAppResource("__SYS_1603", "내보내기"), Module.GetAppResource("__SYS_1634", "이력 알람을 내보냅니다."));
            MakeMenu(tempLS, RB34_18, "", false, Module.GetAppResource("__SYS_1605", "가져오기"), Module.GetAppResource("__SYS_1635", "이력 알람을 가져옵니다."));
            MakeMenu(tempLS, RB34_3, "", false, Module.GetAppResource("__SYS_1609", "삽입"), Module.GetAppResource("__SYS_1636", "이력 알람 그룹을 추가합니다."));
            MakeMenu(tempLS, RB34_4, "", false, Module.GetAppResource("__SYS_1334", "붙여넣기"), Module.GetAppResource("__SYS_1637", "알람 그룹을 붙여넣기 합니다."));
            MakeMenu(tempLS, RB34_5, "", false, Module.GetAppResource("__SYS_1609", "삽입"), Module.GetAppResource("__SYS_1638", "알람 목록을 삽입 합니다."));
            MakeMenu(tempLS, RB34_6, "", false, Module.GetAppResource("__SYS_1334", "붙여넣기"), Module.GetAppResource("__SYS_1639", "알람 목록을 붙여넣기 합니다."));
            MakeMenu(tempLS, RB34_7, "", false, Module.GetAppResource("__SYS_1326", "복사"), Module.GetAppResource("__SYS_1640", "알람 그룹을 복사 합니다."));
            MakeMenu(tempLS, RB34_8, "", false, Module.GetAppResource("__SYS_1324", "잘라내기"), Module.GetAppResource("__SYS_1641", "알람 그룹을 잘라내기 합니다."));
            MakeMenu(tempLS, RB34_9, "", false, Module.GetAppResource("__SYS_0102", "삭제"), Module.GetAppResource("__SYS_1642", "알람 그룹을 삭제 합니다."));
            MakeMenu(tempLS, RB34_10, "", false, Module.GetAppResource("__SYS_0848", "이름변경"), Module.GetAppResource("__SYS_1643", "알람 그룹 이름 변경을 합니다."));

            // RB34_11 to RB34_16 repeat open, close, copy, cut, delete and rename for the alarm
            // list. Their descriptions, not their captions, tell them apart from the alarm group
            // commands above.
            MakeMenu(tempLS, RB34_11, "", false, Module.GetAppResource("__SYS_0226", "열기"), Module.GetAppResource("__SYS_1644", "알람 목록을 엽니다."));
            MakeMenu(tempLS, RB34_12, "", false, Module.GetAppResource("__SYS_1238", "닫기"), Module.GetAppResource("__SYS_1645", "알람 목록을 닫습니다."));
            MakeMenu(tempLS, RB34_13, "", false, Module.GetAppResource("__SYS_1326", "복사"), Module.GetAppResource("__SYS_1646", "알람 목록을 복사 합니다."));
            MakeMenu(tempLS, RB34_14, "", false, Module.GetAppResource("__SYS_1324", "잘라내기"), Module.GetAppResource("__SYS_1647", "알람 목록을 잘라내기 합니다."));
            MakeMenu(tempLS, RB34_15, "", false, Module.GetAppResource("__SYS_0102", "삭제"), Module.GetAppResource("__SYS_1648", "알람 목록을 삭제 합니다."));
            MakeMenu(tempLS, RB34_16, "", false, Module.GetAppResource("__SYS_0848", "이름변경"), Module.GetAppResource("__SYS_1649", "알람 목록 이름변경을 합니다."));

            tempLS = new[] { Module.GetAppResource("__SYS_0374", "스케줄러") };
            MakeMenu(tempLS, RB35_1, "", false, Module.GetAppResource("__SYS_0226", "열기"), Module.GetAppResource("__SYS_1650", "스케줄러를 엽니다."));
            MakeMenu(tempLS, RB35_2, "", false, Module.GetAppResource("__SYS_1238", "닫기"), Module.GetAppResource("__SYS_1651", "스케줄러를 닫습니다."));
            MakeMenu(tempLS, RB35_3, "", false, Module.GetAppResource("__SYS_1603", "내보내기"), Module.GetAppResource("__SYS_1652", "스케줄러를 내보냅니다."));
            MakeMenu(tempLS, RB35_4, "", false, Module.GetAppResource("__SYS_1605", "가져오기"), Module.GetAppResource("__SYS_1653", "스케줄러를 가져옵니다."));

            // Recipe keys cover two pairs of open and close: RB36_1 and RB36_2 for the recipe
            // properties screen, and RB36_7 and RB36_8 for the recipe screen. Export and import
            // also appear twice, as RB36_3 and RB36_4 and again as RB36_14 and RB36_15.
            tempLS = new[] { Module.GetAppResource("__SYS_0375", "레시피") };
            MakeMenu(tempLS, RB36_1, "", false, Module.GetAppResource("__SYS_0226", "열기"), Module.GetAppResource("__SYS_1654", "레시피 속성을 화면을 엽니다."));
            MakeMenu(tempLS, RB36_2, "", false, Module.GetAppResource("__SYS_1238", "닫기"), Module.GetAppResource("__SYS_1655", "레시피 속성을 화면을 닫습니다."));
            MakeMenu(tempLS, RB36_3, "", false, Module.GetAppResource("__SYS_1605", "가져오기"), Module.GetAppResource("__SYS_1656", "레시피를 가져옵니다."));
            MakeMenu(tempLS, RB36_4, "", false, Module.GetAppResource("__SYS_1603", "내보내기"), Module.GetAppResource("__SYS_1657", "레시피를 내보냅니다."));
            MakeMenu(tempLS, RB36_5, "", false, Module.GetAppResource("__SYS_0099", "추가"), Module.GetAppResource("__SYS_1658", "레시피를 추가합니다."));
            MakeMenu(tempLS, RB36_6, "", false, Module.GetAppResource("__SYS_1334", "붙여넣기"), Module.GetAppResource("__SYS_1659", "레시피를 붙여 넣습니다."));
            MakeMenu(tempLS, RB36_7, "", false, Module.GetAppResource("__SYS_0226", "열기"), Module.GetAppResource("__SYS_1660", "레시피 화면을 엽니다."));
            MakeMenu(tempLS, RB36_8, "", false, Module.GetAppResource("__SYS_1238", "닫기"), Module.GetAppResource("__SYS_1661", "레시피 화면을 닫습니다."));
            MakeMenu(tempLS, RB36_9, "", false, Module.GetAppResource("__SYS_1326", "복사"), Module.GetAppResource("__SYS_1662", "레시피를 복사 합니다."));
            MakeMenu(tempLS, RB36_10, "", false, Module.GetAppResource("__SYS_0102", "삭제"), Module.GetAppResource("__SYS_1663", "레시피를 삭제 합니다."));
            MakeMenu(tempLS, RB36_11, "", false, Module.GetAppResource("__SYS_1324", "잘라내기"), Module.GetAppResource("__SYS_1664", "레시피를 잘라내기 합니다."));
            MakeMenu(tempLS, RB36_12, "", false, Module.GetAppResource("__SYS_1619", "이름 변경"), Module.GetAppResource("__SYS_1665", "레시피 이름을 변경 합니다."));
            MakeMenu(tempLS, RB36_13, "", false, Module.GetAppResource("__SYS_1666", "번호 변경"), Module.GetAppResource("__SYS_1667", "레시피 번호를 변경 합니다."));
            MakeMenu(tempLS, RB36_14, "", false, Module.GetAppResource("__SYS_1603", "내보내기"), Module.GetAppResource("__SYS_1668", "레시피를 내보내기 합니다."));
            MakeMenu(tempLS, RB36_15, "", false, Module.GetAppResource("__SYS_1605", "가져오기"), Module.GetAppResource("__SYS_1669", "레시피를 가져오기 합니다."));

            // The tag and logging menus call MakeMenu without a description argument, so whatever
            // description MakeMenu uses when none is given applies to these eight items.
            tempLS = new[] { Module.GetAppResource("__SYS_0377", "태그") };
            MakeMenu(tempLS, RB37_1, "", false, Module.GetAppResource("__SYS_0226", "열기"));
            MakeMenu(tempLS, RB37_2, "", false, Module.GetAppResource("__SYS_1238", "닫기"));
            MakeMenu(tempLS, RB37_3, "", false, Module.GetAppResource("__SYS_1603", "내보내기"));
            MakeMenu(tempLS, RB37_4, "", false, Module.GetAppResource("__SYS_1605", "가져오기"));

            tempLS = new[] { Module.GetAppResource("__SYS_0376", "로깅") };
            MakeMenu(tempLS, RB38_1, "", false, Module.GetAppResource("__SYS_0226", "열기"));
            MakeMenu(tempLS, RB38_2, "", false, Module.GetAppResource("__SYS_1238", "닫기"));
            MakeMenu(tempLS, RB38_3, "", false, Module.GetAppResource("__SYS_1603", "내보내기"));
            MakeMenu(tempLS, RB38_4, "", false, Module.GetAppResource("__SYS_1605", "가져오기"));

            // Script is the last panel category. tempLS keeps this value to the end of the method,
            // but no later MakeMenu call uses tempLS.
            tempLS = new[] { Module.GetAppResource("__SYS_0183", "스크립트") };

            // Script menus use RB39_1 to RB39_14. These include a whole-set error check (RB39_5),
            // a single-script error check (RB39_14), and a second import and export pair (RB39_12,
            // RB39_13) with their own descriptions.
            MakeMenu(tempLS, RB39_1, "", false, Module.GetAppResource("__SYS_1605", "가져오기"), Module.GetAppResource("__SYS_1670", "스크립트를 가져옵니다."));
            MakeMenu(tempLS, RB39_2, "", false, Module.GetAppResource("__SYS_1603", "내보내기"), Module.GetAppResource("__SYS_1671", "스크립트를 내보냅니다."));
            MakeMenu(tempLS, RB39_3, "", false, Module.GetAppResource("__SYS_1609", "삽입"), Module.GetAppResource("__SYS_1672", "스크립트를 추가합니다."));
            MakeMenu(tempLS, RB39_4, "", false, Module.GetAppResource("__SYS_1334", "붙여넣기"), Module.GetAppResource("__SYS_1673", "스크립트를 붙여넣기 합니다."));
            MakeMenu(tempLS, RB39_5, "", false, Module.GetAppResource("__SYS_1674", "전체 오류검사"), Module.GetAppResource("__SYS_1675", "스크립트 전체를 오류 검사합니다."));
            MakeMenu(tempLS, RB39_6, "", false, Module.GetAppResource("__SYS_0226", "열기"), Module.GetAppResource("__SYS_1676", "스크립트 화면을 엽니다."));
            MakeMenu(tempLS, RB39_7, "", false, Module.GetAppResource("__SYS_1238", "닫기"), Module.GetAppResource("__SYS_1677", "스크립트 화면을 닫습니다."));
            MakeMenu(tempLS, RB39_8, "", false, Module.GetAppResource("__SYS_1326", "복사"), Module.GetAppResource("__SYS_1678", "스크립트를 복사 합니다."));
            MakeMenu(tempLS, RB39_9, "", false, Module.GetAppResource("__SYS_0102", "삭제"), Module.GetAppResource("__SYS_1679", "스크립트를 삭제 합니다."));
            MakeMenu(tempLS, RB39_10, "", false, Module.GetAppResource("__SYS_1324", "잘라내기"), Module.GetAppResource("__SYS_1680", "스크립트를 잘라내기 합니다."));
            MakeMenu(tempLS, RB39_11, "", false, Module.GetAppResource("__SYS_1619", "이름 변경"), Module.GetAppResource("__SYS_1681", "스크립트 이름을 변경 합니다."));
            MakeMenu(tempLS, RB39_12, "", false, Module.GetAppResource("__SYS_1603", "내보내기"), Module.GetAppResource("__SYS_1682", "스크립트를 내보내기 합니다."));
            MakeMenu(tempLS, RB39_13, "", false, Module.GetAppResource("__SYS_1605", "가져오기"), Module.GetAppResource("__SYS_1683", "스크립트를 가져오기 합니다."));
            MakeMenu(tempLS, RB39_14, "", false, Module.GetAppResource("__SYS_1684", "오류 검사"), Module.GetAppResource("__SYS_1685", "스크립트를 오류 검사합니다."));

            // The RBPLC tab is hidden on every run, regardless of configuration, before the
            // developer check.
            RBPLC.IsVisible = false;
            // The developer menu exists only when the PROJECTDEFINE developer flag is set. Its
            // category, caption, group key and label are all literal strings, and it uses the
            // image "telescope_search". The link repeats the key "Devlop_RefRresh" exactly as
            // written in MakeMenu.
            if (PROJECTDEFINE.isFenbemexDeveloper)
            {
                MakeMenu(new string[] { "개발자" }, "Devlop_RefRresh", "telescope_search", false, "참조파일갱신");
                AddRibbonButtonLink(RBDevlop, "RBDevlop", "참조파일갱신", "Devlop_RefRresh");
            }
            else
            {
                // Without the developer flag, the RBDevlop tab is hidden and no developer menu is
                // created. The key "Devlop_RefRresh" therefore exists only in developer builds.
                RBDevlop.IsVisible = false;
            }

            // initFigureSelected runs last, after both nav groups, TooltalData and all menus above
            // have been filled. Anything it refers to from this method already exists when it
            // runs.
            initFigureSelected();
        }

    }
}
