/*
 * Builds a vertically scrolling property panel for the current selection on a drawing surface. A
 * screen gets an empty panel, and a shape or graphic object gets a coordinate box followed by
 * sections for its type. ShapeRefresh, ObjectRefresh and ScreenDataLoad store the project data,
 * the selected ShapeEx and the drawing panel in fields, set the mode and hand CreateProperty to
 * BeginInvokeEx at ContextIdle priority. CreateProperty clears MainSp and adds PropertiGroupBox
 * sections, chosen first by mode and then by the ObjectList kind of the item. The bit lamp
 * sections build their editors only on first expansion, and the fill and line editors turn each
 * edit into a before/after pair for UndoListManage. RefreshPoint keeps the coordinate editor in
 * step with the selection.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using GraphicDrawingPannelLibrary;
using sydetro;
using LibrarySolution;
using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;
using System.Windows.Threading;
using static sydetro.iasm;

namespace ClientSolution
{
    public partial class UserProperti : UserControl
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this cast happens at
        /// construction; ClientMain must be a MainWindow or null, otherwise constructing the
        /// control throws InvalidCastException.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Starts as Screen, so an initial ScreenDataLoad stores PData and returns without queuing
        /// any rebuild. ShapeRefresh and ObjectRefresh set it before queuing, and CreateProperty
        /// reads it to decide which sections to build.
        /// </summary>
        PropertiModes PropertiMode = PropertiModes.Screen;
        /// <summary>
        /// Vertical stack that receives every group box; the constructor puts it inside the
        /// ScrollViewer, and CreateProperty empties and refills it on each rebuild.
        /// </summary>
        StackPanel MainSp = new StackPanel();
        /// <summary>
        /// PData, DrawPannel and item are the state shared between the refresh methods and
        /// CreateProperty: they are written before a rebuild is queued, read when it runs, and
        /// passed on to section editors through their Load calls.
        /// </summary>
        private ProjectData PData;
        private MainDraw DrawPannel;
        /// <summary>
        /// The selected shape. CreateProperty both maps its ObjectData to an ObjectList value and
        /// casts ObjectData to the matching concrete class, so the two must agree or the cast
        /// throws InvalidCastException.
        /// </summary>
        private ShapeEx item;
        /// <summary>
        /// Coordinate editor of the current build, kept so RefreshPoint can update it later; it is
        /// null after a Screen-mode build, which turns RefreshPoint into a no-op.
        /// </summary>
        private UserProper_Location UrLocation;

        /// <summary>
        /// Style handed to every PropertiGroupBox this control creates; it is read in the
        /// constructor after InitializeComponent has loaded the XAML resources.
        /// </summary>
        private Style ToggleStyle;
        /// <summary>
        /// Replaces the XAML-defined content with a ScrollViewer around MainSp, so the stack of
        /// group boxes scrolls vertically when it grows taller than the control.
        /// </summary>
        public UserProperti()
        {
            InitializeComponent();

            ScrollViewer scrollViewer = new ScrollViewer();
            // Sets the DevExpress theme name "None" on the scroll viewer itself.
            ThemeManager.SetThemeName(scrollViewer, "None");
            scrollViewer.Content = MainSp; //Wrap your content in a ScrollViewer
            scrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
            // With horizontal scrolling disabled, WPF measures the content at the viewport width,
            // so the group boxes are fitted to the panel width instead of widening past it.
            scrollViewer.HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled;
            // Assigning Content here replaces whatever the XAML placed as this control's content.
            this.Content = scrollViewer; 
            // The resource indexer returns null when the key is absent, and casting null to Style
            // gives a null style rather than an exception.
            ToggleStyle = (Style)this.Resources["ExpandCollapseToggleStyle"];
        }

        /// <summary>
        /// Selects a plain drawing shape. All three fields are written before the rebuild is
        /// queued, so the later CreateProperty sees one matching set of data, item and panel.
        /// </summary>
        public void ShapeRefresh(ProjectData m_PData, ShapeEx m_item, MainDraw m_DrawPannel)

        {
            PData = m_PData;
            item = m_item;
            DrawPannel = m_DrawPannel;
            PropertiMode = PropertiModes.Shape;
            // ContextIdle ranks below layout and rendering in the WPF dispatcher. CreateProperty
            // reads the fields when it runs, not when it is queued, so if several refreshes queue
            // before any runs, each queued build uses the values from the latest call.
            this.BeginInvokeEx(() =>
            {
                CreateProperty();
            }, DispatcherPriority.ContextIdle);
        }

        /// <summary>
        /// Same flow as ShapeRefresh, but Object mode also builds the type-specific sections for
        /// graphic objects after the coordinate box.
        /// </summary>
        public void ObjectRefresh(ProjectData m_PData, ShapeEx m_item, MainDraw m_DrawPannel)
        {
            PData = m_PData;
            item = m_item;
            DrawPannel = m_DrawPannel;
            PropertiMode = PropertiModes.Object;
            this.BeginInvokeEx(() =>
            {
                CreateProperty();
            }, DispatcherPriority.ContextIdle);
        }

        /// <summary>
        /// Switches the panel to Screen mode. PData is stored in every case, but if the mode is
        /// already Screen the method returns before queuing, so repeated calls cause no rebuild.
        /// Coming from Shape or Object mode, it queues a rebuild that leaves the panel empty.
        /// </summary>
        public void ScreenDataLoad(ProjectData m_PData)
        {
            PData = m_PData;
            if (PropertiMode == PropertiModes.Screen) return;
            PropertiMode = PropertiModes.Screen;
            this.BeginInvokeEx(() =>
            {
                CreateProperty();
            }, DispatcherPriority.ContextIdle);
           
        }


        /// <summary>
        /// Rebuilds the panel from the fields. The old sections are removed first. In Shape and
        /// Object modes the coordinate box is added next, so it is always on top, and the per-type
        /// sections follow in the order they are called.
        /// </summary>
        public void CreateProperty()
        {
            // Removing the old group boxes also drops their editors and lazy-load handlers, so
            // nothing from the previous selection stays on screen.
            if (MainSp.Children.Count != 0)
                MainSp.Children.Clear();

            if (PropertiMode==PropertiModes.Object || PropertiMode==PropertiModes.Shape)
            {
                // A new coordinate editor is made on each rebuild and stored in UrLocation, so
                // RefreshPoint updates this instance and not one from an earlier build.
                UrLocation = new UserProper_Location();
                UrLocation.Load(PData,item,DrawPannel);
                // The coordinate box is created with its editor already supplied, whereas the type
                // sections below pass null and fill themselves when first expanded.
                PropertiGroupBox groupBoxControl = new PropertiGroupBox(ToggleStyle, Module.GetAppResource("__SYS_0597", "좌표", "", "", ""), UrLocation, true);
                MainSp.Children.Add(groupBoxControl);
            }
            else
            {
                // Dropping the reference stops RefreshPoint from updating an editor that is no
                // longer in the panel.
                UrLocation = null;
            }
            // Maps the item's ObjectData to the ObjectList value that selects the inner case
            // below; this line runs in every mode, including Screen, where the result is not used
            // afterwards.
            ObjectList objectList = ObjectFunc.GetObjectObjectList(item.ObjectData);



            // The outer switch chooses by mode and the inner switches by object kind; a kind that
            // matches no listed case adds no sections beyond the coordinate box.
            switch (PropertiMode)
            {
                case PropertiModes.Shape:
                    SortedList<string, ReferenceStruct> DrawDataRefs = ReferenceFileFunc.GetKeyList(PData.TargetMachine, objectList);
                    // Each case casts ObjectData to the drawing class named by objectList, and the
                    // cast throws InvalidCastException if the two disagree.
                    switch (objectList)
                    {
                        case ObjectList.Line:
                            DrawLine objline = (DrawLine)item.ObjectData;
                            break;
                        case ObjectList.DrawRectangle:
                            DrawRectangle objrec = (DrawRectangle)item.ObjectData;
                            break;
                        case ObjectList.RoundRectangle:
                            DrawRoundRectangle objroundrec = (DrawRoundRectangle)item.ObjectData;
                            break;
                        case ObjectList.Circle:
                            DrawCircle objcir = (DrawCircle)item.ObjectData;
                            break;
                        case ObjectList.Image:
                            DrawImage objimg = (DrawImage)item.ObjectData;
                            break;
                        case ObjectList.Text:
                            DrawText objtext = (DrawText)item.ObjectData;
                            break;
                        case ObjectList.Polygon:
                            DrawPolygon objpolygon = (DrawPolygon)item.ObjectData;
                            break;
                        case ObjectList.MultiLine:
                            DrawMultiLine objmultiline = (DrawMultiLine)item.ObjectData;
                            break;
                        case ObjectList.Arc:
                            DrawArc objarc = (DrawArc)item.ObjectData;
                            break;
                        case ObjectList.Chord:
                            DrawChord objchord = (DrawChord)item.ObjectData;
                            break;
                        case ObjectList.Fan:
                            DrawFan objfan = (DrawFan)item.ObjectData;
                            break;
                        case ObjectList.RectRuler:
                            DrawRectRuler objrectruler = (DrawRectRuler)item.ObjectData;
                            break;
                        case ObjectList.EllipseRuler:
                            DrawEllipseRuler objellipseruler = (DrawEllipseRuler)item.ObjectData;
                            break;
                        case ObjectList.EllipseHalfRuler:
                            DrawEllipseHalfRuler objellipsehalfruler = (DrawEllipseHalfRuler)item.ObjectData;
                            break;
                    }
                    break;
                case PropertiModes.Object:
                    // Reference table looked up by target machine and object kind; each section
                    // helper receives it to find the entry for its own tab, as GraphicBitLamp_Base
                    // does through GetRefInfo.
                    SortedList<string, ReferenceStruct> DrawDataRefs1 = ReferenceFileFunc.GetKeyList(PData.TargetMachine, objectList);
                    // Declared before the inner switch because all switch sections share one
                    // scope; the locals declared inside the later cases must likewise have
                    // distinct names.
                    GraphicBitLamp BitLamp;
                    GraphicNLamp NLamp;
                    GraphicWordLamp WordLamp;
                    switch (objectList)
                    {
                        // For every kind the helpers run in one fixed order: Base, Display, Char,
                        // SECURITY, INTERLOCK, OFFSET, Script, StateConditions, KEYPAD,
                        // COMMOMEFFECT. Each kind calls only some of them. GraphicBitLamp_Base and
                        // GraphicBitLamp_Display append their box to MainSp as they run, so a
                        // section's place in the panel follows its call order here.
                        case ObjectList.GraphicBitLamp:  //Lamp
                            BitLamp = (GraphicBitLamp)item.ObjectData;
                            GraphicBitLamp_Char(DrawDataRefs1, BitLamp);
                            GraphicBitLamp_SECURITY(DrawDataRefs1, BitLamp);
                            GraphicBitLamp_INTERLOCK(DrawDataRefs1, BitLamp);
                            GraphicBitLamp_OFFSET(DrawDataRefs1, BitLamp);
                            GraphicBitLamp_Script(DrawDataRefs1, BitLamp);
                            GraphicBitLamp_COMMOMEFFECT(DrawDataRefs1, BitLamp);
                            break;

                        // The N lamp gets no OFFSET section, unlike the bit and word lamps.
                        case ObjectList.GraphicNLamp:
                            NLamp = (GraphicNLamp)item.ObjectData;
                            GraphicNLamp_Char(DrawDataRefs1, NLamp);
                            GraphicNLamp_SECURITY(DrawDataRefs1, NLamp);
                            GraphicNLamp_INTERLOCK(DrawDataRefs1, NLamp);
                            GraphicNLamp_Script(DrawDataRefs1, NLamp);
                            GraphicNLamp_COMMOMEFFECT(DrawDataRefs1, NLamp);
                            break;
                        case ObjectList.GraphicWordLamp:
                            WordLamp = (GraphicWordLamp)item.ObjectData;
                            GraphicWordLamp_Char(DrawDataRefs1, WordLamp);
                            GraphicWordLamp_SECURITY(DrawDataRefs1, WordLamp);
                            GraphicWordLamp_INTERLOCK(DrawDataRefs1, WordLamp);
                            GraphicWordLamp_OFFSET(DrawDataRefs1, WordLamp);
                            GraphicWordLamp_Script(DrawDataRefs1, WordLamp);
                            GraphicWordLamp_COMMOMEFFECT(DrawDataRefs1, WordLamp);
                            break;
                        // Switch kinds start with a Base section ahead of Char.
                        case ObjectList.GraphicBitSwitch:   //Switch
                            GraphicBitSwitch BitSw = (GraphicBitSwitch)item.ObjectData;
                            GraphicBitSwitch_Base(DrawDataRefs1, BitSw);
                            GraphicBitSwitch_Char(DrawDataRefs1, BitSw);
                            GraphicBitSwitch_SECURITY(DrawDataRefs1, BitSw);
                            GraphicBitSwitch_INTERLOCK(DrawDataRefs1, BitSw);
                            GraphicBitSwitch_OFFSET(DrawDataRefs1, BitSw);
                            GraphicBitSwitch_Script(DrawDataRefs1, BitSw);
                            GraphicBitSwitch_COMMOMEFFECT(DrawDataRefs1, BitSw);
                            break;
                        case ObjectList.GraphicWordSwitch:
                            GraphicWordSwitch WordSw = (GraphicWordSwitch)item.ObjectData;
                            GraphicWordSwitch_Base(DrawDataRefs1, WordSw);
                            GraphicWordSwitch_Char(DrawDataRefs1, WordSw);
                            GraphicWordSwitch_SECURITY(DrawDataRefs1, WordSw);
                            GraphicWordSwitch_INTERLOCK(DrawDataRefs1, WordSw);
                            GraphicWordSwitch_OFFSET(DrawDataRefs1, WordSw);
                            GraphicWordSwitch_Script(DrawDataRefs1, WordSw);
                            GraphicWordSwitch_COMMOMEFFECT(DrawDataRefs1, WordSw);
                            break;
                        case ObjectList.GraphicScreenChangeSw:
                            GraphicScreenChangeSw ScreenChangeSw = (GraphicScreenChangeSw)item.ObjectData;
                            GraphicScreenChangeSw_Base(DrawDataRefs1, ScreenChangeSw);
                            GraphicScreenChangeSw_Char(DrawDataRefs1, ScreenChangeSw);
                            GraphicScreenChangeSw_SECURITY(DrawDataRefs1, ScreenChangeSw);
                            GraphicScreenChangeSw_INTERLOCK(DrawDataRefs1, ScreenChangeSw);
                            GraphicScreenChangeSw_OFFSET(DrawDataRefs1, ScreenChangeSw);
                            GraphicScreenChangeSw_Script(DrawDataRefs1, ScreenChangeSw);
                            GraphicScreenChangeSw_COMMOMEFFECT(DrawDataRefs1, ScreenChangeSw);
                            break;
                        case ObjectList.GraphicSpecial:
                            GraphicSpecial Special = (GraphicSpecial)item.ObjectData;
                            GraphicSpecial_Base(DrawDataRefs1, Special);
                            GraphicSpecial_Char(DrawDataRefs1, Special);
                            GraphicSpecial_SECURITY(DrawDataRefs1, Special);
                            GraphicSpecial_INTERLOCK(DrawDataRefs1, Special);
                            GraphicSpecial_Script(DrawDataRefs1, Special);
                            GraphicSpecial_COMMOMEFFECT(DrawDataRefs1, Special);
                            break;
                        case ObjectList.GraphicMultiSwitch:
                            GraphicMultiSwitch MultiSw = (GraphicMultiSwitch)item.ObjectData;
                            GraphicMultiSwitch_Base(DrawDataRefs1, MultiSw);
                            GraphicMultiSwitch_Char(DrawDataRefs1, MultiSw);
                            GraphicMultiSwitch_SECURITY(DrawDataRefs1, MultiSw);
                            GraphicMultiSwitch_INTERLOCK(DrawDataRefs1, MultiSw);
                            GraphicMultiSwitch_Script(DrawDataRefs1, MultiSw);
                            GraphicMultiSwitch_COMMOMEFFECT(DrawDataRefs1, MultiSw);
                            break;
                        // Input objects get the longest run, including the StateConditions and
                        // KEYPAD sections between Script and COMMOMEFFECT.
                        case ObjectList.GraphicNumberInput:        //입출력
                            GraphicNumberInput nI = (GraphicNumberInput)item.ObjectData;
                            GraphicNumberInput_Base(DrawDataRefs1, nI);
                            GraphicNumberInput_Display(DrawDataRefs1, nI);
                            GraphicNumberInput_Char(DrawDataRefs1, nI);
                            GraphicNumberInput_SECURITY(DrawDataRefs1, nI);
                            GraphicNumberInput_INTERLOCK(DrawDataRefs1, nI);
                            GraphicNumberInput_OFFSET(DrawDataRefs1, nI);
                            GraphicNumberInput_Script(DrawDataRefs1, nI);
                            GraphicNumberInput_StateConditions(DrawDataRefs1, nI);
                            GraphicNumberInput_KEYPAD(DrawDataRefs1, nI);
                            GraphicNumberInput_COMMOMEFFECT(DrawDataRefs1, nI);
                            break;
                        // The number display stops at Script and has no StateConditions, KEYPAD or
                        // COMMOMEFFECT section.
                        case ObjectList.GraphicNumberDisplay:
                            GraphicNumberDisplay nD = (GraphicNumberDisplay)item.ObjectData;
                            GraphicNumberDisplay_Base(DrawDataRefs1, nD);
                            GraphicNumberDisplay_Display(DrawDataRefs1, nD);
                            GraphicNumberDisplay_Char(DrawDataRefs1, nD);
                            GraphicNumberDisplay_SECURITY(DrawDataRefs1, nD);
                            GraphicNumberDisplay_INTERLOCK(DrawDataRefs1, nD);
                            GraphicNumberDisplay_OFFSET(DrawDataRefs1, nD);
                            GraphicNumberDisplay_Script(DrawDataRefs1, nD);
                            break;
                        // ASCII input mirrors the number input sequence section for section.
                        case ObjectList.GraphicASCIIInput:
                            GraphicASCIIInput aI = (GraphicASCIIInput)item.ObjectData;
                            GraphicASCIIInput_Base(DrawDataRefs1, aI);
                            GraphicASCIIInput_Display(DrawDataRefs1, aI);
                            GraphicASCIIInput_Char(DrawDataRefs1, aI);
                            GraphicASCIIInput_SECURITY(DrawDataRefs1, aI);
                            GraphicASCIIInput_INTERLOCK(DrawDataRefs1, aI);
                            GraphicASCIIInput_OFFSET(DrawDataRefs1, aI);
                            GraphicASCIIInput_Script(DrawDataRefs1, aI);
                            GraphicASCIIInput_StateConditions(DrawDataRefs1, aI);
                            GraphicASCIIInput_KEYPAD(DrawDataRefs1, aI);
                            GraphicASCIIInput_COMMOMEFFECT(DrawDataRefs1, aI);
                            break;
                        // The ASCII display keeps StateConditions but has no KEYPAD, which sits
                        // only on kinds that take input or edit lists.
                        case ObjectList.GraphicASCIIDisplay:
                            GraphicASCIIDisplay aD = (GraphicASCIIDisplay)item.ObjectData;
                            GraphicASCIIDisplay_Base(DrawDataRefs1, aD);
                            GraphicASCIIDisplay_Display(DrawDataRefs1, aD);
                            GraphicASCIIDisplay_Char(DrawDataRefs1, aD);
                            GraphicASCIIDisplay_SECURITY(DrawDataRefs1, aD);
                            GraphicASCIIDisplay_INTERLOCK(DrawDataRefs1, aD);
                            GraphicASCIIDisplay_OFFSET(DrawDataRefs1, aD);
                            GraphicASCIIDisplay_Script(DrawDataRefs1, aD);
                            GraphicASCIIDisplay_StateConditions(DrawDataRefs1, aD);
                            GraphicASCIIDisplay_COMMOMEFFECT(DrawDataRefs1, aD);
                            break;
                        case ObjectList.GraphicAlarmExplorer:          //이력
                            GraphicAlarmExplorer aP = (GraphicAlarmExplorer)item.ObjectData;
                            GraphicAlarmExplorer_Base(DrawDataRefs1, aP);
                            GraphicAlarmExplorer_SECURITY(DrawDataRefs1, aP);
                            GraphicAlarmExplorer_INTERLOCK(DrawDataRefs1, aP);
                            GraphicAlarmExplorer_Script(DrawDataRefs1, aP);
                            GraphicAlarmExplorer_COMMOMEFFECT(DrawDataRefs1, aP);
                            break;
                        // The helpers for this kind carry the GraphicsLogAlarm_ prefix, with an
                        // extra s, so a search for GraphicLogAlarm_ will not find them.
                        case ObjectList.GraphicLogAlarm:
                            GraphicLogAlarm lAl = (GraphicLogAlarm)item.ObjectData;
                            GraphicsLogAlarm_Base(DrawDataRefs1, lAl);
                            GraphicsLogAlarm_SECURITY(DrawDataRefs1, lAl);
                            GraphicsLogAlarm_INTERLOCK(DrawDataRefs1, lAl);
                            GraphicsLogAlarm_Script(DrawDataRefs1, lAl);
                            GraphicsLogAlarm_COMMOMEFFECT(DrawDataRefs1, lAl);
                            break;
                        // The recipe list editor has KEYPAD without any Display, Char or
                        // StateConditions section.
                        case ObjectList.GraphicRecipeListEdit:
                            GraphicRecipeListEdit rLE = (GraphicRecipeListEdit)item.ObjectData;
                            GraphicRecipeListEdit_Base(DrawDataRefs1, rLE);
                            GraphicRecipeListEdit_SECURITY(DrawDataRefs1, rLE);
                            GraphicRecipeListEdit_INTERLOCK(DrawDataRefs1, rLE);
                            GraphicRecipeListEdit_Script(DrawDataRefs1, rLE);
                            GraphicRecipeListEdit_KEYPAD(DrawDataRefs1, rLE);
                            GraphicRecipeListEdit_COMMOMEFFECT(DrawDataRefs1, rLE);
                            break;
                        // The bit and word window kinds end at Script and get no COMMOMEFFECT
                        // section.
                        case ObjectList.GraphicBitWindows:         //화면
                            GraphicBitWindows bWins = (GraphicBitWindows)item.ObjectData;
                            GraphicBitWindows_Base(DrawDataRefs1, bWins);
                            GraphicBitWindows_SECURITY(DrawDataRefs1, bWins);
                            GraphicBitWindows_INTERLOCK(DrawDataRefs1, bWins);
                            GraphicBitWindows_OFFSET(DrawDataRefs1, bWins);
                            GraphicBitWindows_Script(DrawDataRefs1, bWins);
                            break;
                        case ObjectList.GraphicWordWindows:
                            GraphicWordWindows wWins = (GraphicWordWindows)item.ObjectData;
                            GraphicWordWindows_Base(DrawDataRefs1, wWins);
                            GraphicWordWindows_SECURITY(DrawDataRefs1, wWins);
                            GraphicWordWindows_INTERLOCK(DrawDataRefs1, wWins);
                            GraphicWordWindows_OFFSET(DrawDataRefs1, wWins);
                            GraphicWordWindows_Script(DrawDataRefs1, wWins);
                            break;
                        case ObjectList.GraphicBitMeg:             //메세지
                            GraphicBitMeg Meg = (GraphicBitMeg)item.ObjectData;
                            GraphicBitMeg_Base(DrawDataRefs1, Meg);
                            GraphicBitMeg_SECURITY(DrawDataRefs1, Meg);
                            GraphicBitMeg_INTERLOCK(DrawDataRefs1, Meg);
                            GraphicBitMeg_OFFSET(DrawDataRefs1, Meg);
                            GraphicBitMeg_Script(DrawDataRefs1, Meg);
                            GraphicBitMeg_COMMOMEFFECT(DrawDataRefs1, Meg);
                            break;
                        case ObjectList.GraphicWordMeg:
                            GraphicWordMeg wmeg = (GraphicWordMeg)item.ObjectData;
                            GraphicWordMeg_Base(DrawDataRefs1, wmeg);
                            GraphicWordMeg_Display(DrawDataRefs1, wmeg);
                            GraphicWordMeg_Char(DrawDataRefs1, wmeg);
                            GraphicWordMeg_SECURITY(DrawDataRefs1, wmeg);
                            GraphicWordMeg_INTERLOCK(DrawDataRefs1, wmeg);
                            GraphicWordMeg_OFFSET(DrawDataRefs1, wmeg);
                            GraphicWordMeg_Script(DrawDataRefs1, wmeg);
                            GraphicWordMeg_COMMOMEFFECT(DrawDataRefs1, wmeg);
                            break;
                        case ObjectList.PanelRect:                 //표
                            GraphicPanelRect pRect = (GraphicPanelRect)item.ObjectData;
                            GraphicPanelRect_Base(DrawDataRefs1, pRect);
                            GraphicPanelRect_SECURITY(DrawDataRefs1, pRect);
                            GraphicPanelRect_INTERLOCK(DrawDataRefs1, pRect);
                            GraphicPanelRect_OFFSET(DrawDataRefs1, pRect);
                            GraphicPanelRect_Script(DrawDataRefs1, pRect);
                            GraphicPanelRect_COMMOMEFFECT(DrawDataRefs1, pRect);
                            break;
                        case ObjectList.PanelPie:
                            GraphicPie Pie = (GraphicPie)item.ObjectData;
                            GraphicPie_Base(DrawDataRefs1, Pie);
                            GraphicPie_SECURITY(DrawDataRefs1, Pie);
                            GraphicPie_INTERLOCK(DrawDataRefs1, Pie);
                            GraphicPie_OFFSET(DrawDataRefs1, Pie);
                            GraphicPie_Script(DrawDataRefs1, Pie);
                            GraphicPie_COMMOMEFFECT(DrawDataRefs1, Pie);
                            break;
                        case ObjectList.DefualtGraph:             //그래프
                            GraphicStatisticsGraph sGra = (GraphicStatisticsGraph)item.ObjectData;
                            GraphicStatisticsGraph_Base(DrawDataRefs1, sGra);
                            GraphicStatisticsGraph_SECURITY(DrawDataRefs1, sGra);
                            GraphicStatisticsGraph_INTERLOCK(DrawDataRefs1, sGra);
                            GraphicStatisticsGraph_OFFSET(DrawDataRefs1, sGra);
                            GraphicStatisticsGraph_Script(DrawDataRefs1, sGra);
                            GraphicStatisticsGraph_COMMOMEFFECT(DrawDataRefs1, sGra);
                            break;
                        case ObjectList.GraphicRealTrend:
                            GraphicRealTrend RTrend = (GraphicRealTrend)item.ObjectData;
                            GraphicRealTrend_Base(DrawDataRefs1, RTrend);
                            GraphicRealTrend_SECURITY(DrawDataRefs1, RTrend);
                            GraphicRealTrend_INTERLOCK(DrawDataRefs1, RTrend);
                            GraphicRealTrend_OFFSET(DrawDataRefs1, RTrend);
                            GraphicRealTrend_Script(DrawDataRefs1, RTrend);
                            GraphicRealTrend_COMMOMEFFECT(DrawDataRefs1, RTrend);
                            break;
                        case ObjectList.GraphicLoggingTrend:
                            GraphicLoggingTrend LTrend = (GraphicLoggingTrend)item.ObjectData;
                            GraphicLoggingTrend_Base(DrawDataRefs1, LTrend);
                            GraphicLoggingTrend_SECURITY(DrawDataRefs1, LTrend);
                            GraphicLoggingTrend_INTERLOCK(DrawDataRefs1, LTrend);
                            GraphicLoggingTrend_Script(DrawDataRefs1, LTrend);
                            GraphicLoggingTrend_COMMOMEFFECT(DrawDataRefs1, LTrend);
                            break;
                        case ObjectList.GraphicRealDistribution:
                            GraphicRealDistribution RDistribution = (GraphicRealDistribution)item.ObjectData;
                            GraphicRealDistribution_Base(DrawDataRefs1, RDistribution);
                            GraphicRealDistribution_SECURITY(DrawDataRefs1, RDistribution);
                            GraphicRealDistribution_INTERLOCK(DrawDataRefs1, RDistribution);
                            GraphicRealDistribution_Script(DrawDataRefs1, RDistribution);
                            GraphicRealDistribution_COMMOMEFFECT(DrawDataRefs1, RDistribution);
                            break;
                        case ObjectList.PANEL_CIRCLE:              //원형표
                            GraphicPanelCircle pCircle = (GraphicPanelCircle)item.ObjectData;
                            GraphicPanelCircle_Base(DrawDataRefs1, pCircle);
                            GraphicPanelCircle_SECURITY(DrawDataRefs1, pCircle);
                            GraphicPanelCircle_INTERLOCK(DrawDataRefs1, pCircle);
                            GraphicPanelCircle_OFFSET(DrawDataRefs1, pCircle);
                            GraphicPanelCircle_Script(DrawDataRefs1, pCircle);
                            GraphicPanelCircle_COMMOMEFFECT(DrawDataRefs1, pCircle);
                            break;
                        case ObjectList.GraphicLoggingDistribution:
                            GraphicLoggingDistribution LDistribution = (GraphicLoggingDistribution)item.ObjectData;
                            GraphicLoggingDistribution_Base(DrawDataRefs1, LDistribution);
                            GraphicLoggingDistribution_SECURITY(DrawDataRefs1, LDistribution);
                            GraphicLoggingDistribution_INTERLOCK(DrawDataRefs1, LDistribution);
                            GraphicLoggingDistribution_Script(DrawDataRefs1, LDistribution);
                            GraphicLoggingDistribution_COMMOMEFFECT(DrawDataRefs1, LDistribution);
                            break;
                        // The digital clock gets only Base and COMMOMEFFECT, with no security,
                        // interlock or script section.
                        case ObjectList.GraphicDigitalClock:       //디지털시계
                            GraphicDigitalClock DClock = (GraphicDigitalClock)item.ObjectData;
                            GraphicDigitalClock_Base(DrawDataRefs1, DClock);
                            GraphicDigitalClock_COMMOMEFFECT(DrawDataRefs1, DClock);

                            break;

                        case ObjectList.GraphicTableList:         //리스트
                            GraphicTableList TList = (GraphicTableList)item.ObjectData;
                            GraphicTableList_Base(DrawDataRefs1, TList);
                            GraphicTableList_SECURITY(DrawDataRefs1, TList);
                            GraphicTableList_INTERLOCK(DrawDataRefs1, TList);
                            GraphicTableList_Script(DrawDataRefs1, TList);
                            GraphicTableList_COMMOMEFFECT(DrawDataRefs1, TList);
                            break;
                        case ObjectList.GraphicTableListEditor:
                            GraphicTableListEditor TListE = (GraphicTableListEditor)item.ObjectData;
                            GraphicTableListEditor_Base(DrawDataRefs1, TListE);
                            GraphicTableListEditor_SECURITY(DrawDataRefs1, TListE);
                            GraphicTableListEditor_INTERLOCK(DrawDataRefs1, TListE);
                            GraphicTableListEditor_Script(DrawDataRefs1, TListE);
                            GraphicTableListEditor_KEYPAD(DrawDataRefs1, TListE);
                            GraphicTableListEditor_COMMOMEFFECT(DrawDataRefs1, TListE);
                            break;
                        case ObjectList.GraphicFileManager:     //파일매니저
                            GraphicFileManager FileManager = (GraphicFileManager)item.ObjectData;
                            GraphicFileManager_Base(DrawDataRefs1, FileManager);
                            GraphicFileManager_SECURITY(DrawDataRefs1, FileManager);
                            GraphicFileManager_INTERLOCK(DrawDataRefs1, FileManager);
                            GraphicFileManager_Script(DrawDataRefs1, FileManager);
                            GraphicFileManager_COMMOMEFFECT(DrawDataRefs1, FileManager);
                            break;
                        case ObjectList.GraphicFileList:
                            GraphicFileList FileList = (GraphicFileList)item.ObjectData;
                            GraphicFileList_Base(DrawDataRefs1, FileList);
                            GraphicFileList_SECURITY(DrawDataRefs1, FileList);
                            GraphicFileList_INTERLOCK(DrawDataRefs1, FileList);
                            GraphicFileList_Script(DrawDataRefs1, FileList);
                            GraphicFileList_COMMOMEFFECT(DrawDataRefs1, FileList);
                            break;
                        case ObjectList.GraphicOptionList:       //OptionList 
                            GraphicOptionList OptionList = (GraphicOptionList)item.ObjectData;
                            GraphicOptionList_Base(DrawDataRefs1, OptionList);
                            GraphicOptionList_SECURITY(DrawDataRefs1, OptionList);
                            GraphicOptionList_INTERLOCK(DrawDataRefs1, OptionList);
                            GraphicOptionList_Script(DrawDataRefs1, OptionList);
                            GraphicOptionList_COMMOMEFFECT(DrawDataRefs1, OptionList);
                            break;
                        // Multimedia ends at Script and has no COMMOMEFFECT section.
                        case ObjectList.GraphicMultimedia:               //멀티미디어
                            GraphicMultimedia Multimedia = (GraphicMultimedia)item.ObjectData;
                            GraphicMultimedia_Base(DrawDataRefs1, Multimedia);
                            GraphicMultimedia_SECURITY(DrawDataRefs1, Multimedia);
                            GraphicMultimedia_INTERLOCK(DrawDataRefs1, Multimedia);
                            GraphicMultimedia_Script(DrawDataRefs1, Multimedia);
                            break;
                        case ObjectList.GraphicLogTable:
                            GraphicLogTable LogTable = (GraphicLogTable)item.ObjectData;
                            GraphicLogTable_Base(DrawDataRefs1, LogTable);
                            GraphicLogTable_SECURITY(DrawDataRefs1, LogTable);
                            GraphicLogTable_INTERLOCK(DrawDataRefs1, LogTable);
                            GraphicLogTable_Script(DrawDataRefs1, LogTable);
                            GraphicLogTable_COMMOMEFFECT(DrawDataRefs1, LogTable);
                            break;
                        case ObjectList.GraphicSystemLoggingTable:
                            GraphicSystemLoggingTable SystemLogTable = (GraphicSystemLoggingTable)item.ObjectData;
                            GraphicSystemLoggingTable_Base(DrawDataRefs1, SystemLogTable);
                            GraphicSystemLoggingTable_SECURITY(DrawDataRefs1, SystemLogTable);
                            GraphicSystemLoggingTable_INTERLOCK(DrawDataRefs1, SystemLogTable);
                            GraphicSystemLoggingTable_Script(DrawDataRefs1, SystemLogTable);
                            GraphicSystemLoggingTable_COMMOMEFFECT(DrawDataRefs1, SystemLogTable);
                            break;
                        // Point-move objects only go through the cast, so in Object mode their
                        // panel shows just the coordinate box.
                        case ObjectList.GraphicPointMove:
                            GraphicPointMove PointMove = (GraphicPointMove)item.ObjectData;
                            break;
                    }
                    break;

                // Screen mode adds nothing after the clear at the top, so a screen selection shows
                // an empty panel.
                case PropertiModes.Screen:
                    break;

            }
        }

        /// <summary>
        /// Updates the coordinate editor from the first item in the list only; later items are
        /// ignored. An empty list, or a build without UrLocation, leaves the panel unchanged, and a
        /// null list throws NullReferenceException on the Count check.
        /// </summary>
        public void RefreshPoint(List<ShapeEx> items)
        {
            if (items.Count!=0)
            {
                if (UrLocation != null)
                    UrLocation.RefreshRect(items[0]);
            }
        }


        #region GraphicBitLamp
        /// <summary>
        /// Adds the bit lamp base section as a box with no content; the editor is only created and
        /// loaded when the user first expands it.
        /// </summary>
        private void GraphicBitLamp_Base(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicBitLamp DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, Module.GetAppResource("__SYS_0038", "기본", "", "", ""),null,false);
            // TabControl receives this tab's reference entry, looked up in DrawDataRefs under the
            // bit lamp base-tab key, together with the box it belongs to.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITLAMP_TAB_BASE), GroupBoxControl);
            // Each call gets its own flag, captured by the lambda, so the editor is built once per
            // box. The first expansion creates and loads it, later expansions keep it, and
            // collapsing does nothing.
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>((isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_BitLamp_Base puser = new UserProper_BitLamp_Base();
                        // The editor is added to the box and then loaded with the shared PData,
                        // DrawPannel and item fields plus the typed DrawData of this lamp.
                        GroupBoxControl.AddUIElement(puser);
                        puser.Load(PData, DrawPannel, item, DrawData);
                        isFirstLoad = false;
                    }
                }
            });
            // The box goes into the panel at once, still empty; being appended, it lands after
            // every section added before it in this build.
            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Display section for a bit lamp, holding a fill editor and a line editor stacked in one
        /// panel and created on first expansion, like the base section. Each editor reports a
        /// change through EventPropertyChanged with the previous value and the index of the entry
        /// that changed.
        /// </summary>
        private void GraphicBitLamp_Display(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicBitLamp DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, Module.GetAppResource("__SYS_0598", "표시", "", "", ""), null, false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITLAMP_TAB_DIAPLY), GroupBoxControl);
            bool isFirstFillDataLoad = true;
            // ex is true on expansion; the else branch is empty, so collapsing keeps the editors
            // and their handlers in place.
            GroupBoxControl.EventExpander = new Action<bool>((ex)=>
            {
                if (ex)
                {
                    if (isFirstFillDataLoad)
                    {
                        StackPanel SubSp = new StackPanel();
                        UserProper_FillSetting puser3 = new UserProper_FillSetting();
                        UserProper_LineSetting puser4 = new UserProper_LineSetting();
                        SubSp.Children.Add(puser3);
                        SubSp.Children.Add(puser4);
                        GroupBoxControl.AddUIElement(SubSp);
                        // Builds an undo pair for a fill change. bdefrom takes the result of
                        // DrawData.CopyHwCommStruct and has Background[Index] set back to Before,
                        // while bdeto is taken from DrawData as it stands when the event fires.
                        // For example, if entry 1 now holds blue and Before is red, bdefrom
                        // carries red at 1 and bdeto blue, and UndoListManage gets them as before
                        // and after.
                        puser3.EventPropertyChanged = (Before, Index) =>
                        {
                            GraphicBitLamp bdefrom = new GraphicBitLamp();
                            bdefrom = DrawData.CopyHwCommStruct<GraphicBitLamp>();
                            bdefrom.GraphicLayer.Background[Index] = Before;
                            GraphicBitLamp bdeto = new GraphicBitLamp();
                            bdeto = DrawData.CopyHwCommStruct<GraphicBitLamp>();
                            UndoListManage(bdefrom, bdeto);
                        };
                        // Same pattern for the line editor, restoring OutLine[Index] in the before
                        // snapshot instead of Background[Index].
                        puser4.EventPropertyChanged = (Before, Index) =>
                        {
                            GraphicBitLamp bdefrom = new GraphicBitLamp();
                            bdefrom = DrawData.CopyHwCommStruct<GraphicBitLamp>();
                            bdefrom.GraphicLayer.OutLine[Index] = Before;
                            GraphicBitLamp bdeto = new GraphicBitLamp();
                            bdeto = DrawData.CopyHwCommStruct<GraphicBitLamp>();
                            UndoListManage(bdefrom, bdeto);
                        };
                        // Cleared only after both editors are added and both handlers are
                        // attached, so a later expansion neither adds a second pair of editors nor
                        // attaches the handlers again.
                        isFirstFillDataLoad = false;
                    }
                }
                else
                {

                }
            });
            // Appended to MainSp like the base section, so its position also follows the order in
            // which CreateProperty calls the helpers.
            MainSp.Children.Add(GroupBoxControl);
        }
        #endregion GraphicBitLamp
    }
}
