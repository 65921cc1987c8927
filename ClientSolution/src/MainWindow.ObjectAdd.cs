/*
 * Turns a tool name into a new drawing shape or graphic object and places it on the drawing
 * panels. ObjectAdd first passes false for RB15_9 and RB15_10 and sets the last draw panel's drag
 * mode to None. It then compares Name against the ObjectFunc name constants in order. For a
 * matching shape, a new instance goes to TabLastDrawPanel.Insert with an InsertTypes value when
 * that panel exists, and a second new instance goes to FloatingShapeAdd; graphic objects take the
 * same two steps through InsertObject and FloatingObjectAdd. The bool returned is the result of
 * the floating call, or false when no name matches.
 */
using System;

namespace ClientSolution
{
    public partial class MainWindow
    {
        //*********************************************************************
        //Method...
        //*********************************************************************
        //Title...Object Add...
        //*********************************************************************
        public bool ObjectAdd(string Name)
        {
            // Stays false only when Name matches none of the branches below, because every branch
            // that matches assigns the result of its floating add call to it before the method
            // returns.
            bool bResult = false;
            // Both menu items are passed false before any name is compared, so this happens on
            // every call, including one whose Name matches nothing and adds no item.
            this.SetMenuChecked(RB15_9, false);
            this.SetMenuChecked(RB15_10, false);

            // Guarded because LastDrawPanel can be null; without the check, setting MouseDragMode
            // below would throw a NullReferenceException before any shape or object is created.
            if (this.LastDrawPanel != null)
            {
                // The drag mode is reset for every Name, matched or not, so a call with an unknown
                // name still changes the panel's mouse state even though it returns false.
                this.LastDrawPanel.MouseDragMode = GraphicDrawingPannelLibrary.MainDraw.MouseDragModes.None;
            }


            // Names are tested with string ==, which is an exact, case-sensitive ordinal
            // comparison, and the else-if chain runs only the first branch whose constant equals
            // Name.
            if (LibrarySolution.ObjectFunc.DrawLineStr == Name)
            {
                // The tab panel is optional; when it is null this block is skipped and the shape
                // is added only through FloatingShapeAdd.
                if (this.TabLastDrawPanel != null)
                {
                    // The tab panel and the floating call each receive their own new DrawLineEx,
                    // so the two placements never share one instance and changes to one do not
                    // reach the other.
                    this.TabLastDrawPanel.Insert(GraphicDrawingPannelLibrary.InsertTypes.Fixed, new DrawLineEx());
                    // This true is not the final answer on its own, since the next statement
                    // assigns bResult again from FloatingShapeAdd.
                    bResult = true;
                }
                // The floating add runs whether or not the tab panel exists, and its bool is what
                // the method returns when Name is the line name.
                bResult = FloatingShapeAdd(GraphicDrawingPannelLibrary.InsertTypes.Fixed, new DrawLineEx());
            }
            else if (LibrarySolution.ObjectFunc.DrawMultiLineStr == Name)
            {
                // A multi-line uses the Line insert type, and Fixed (a single line) is the same
                // value, so both are placed by one drag from start to end point.
                if (this.TabLastDrawPanel != null)
                {
                    // The multi-line is inserted with InsertTypes.Line, while the single line
                    // above uses InsertTypes.Fixed; each branch passes its own insert type to the
                    // tab panel.
                    this.TabLastDrawPanel.Insert(GraphicDrawingPannelLibrary.InsertTypes.Line, new DrawMultiLineEx());
                    bResult = true;
                }
                // In every shape branch the insert type given to FloatingShapeAdd is the same as
                // the one given to Insert, so a change to one call's type should be matched in the
                // other to keep both placements alike.
                bResult = FloatingShapeAdd(GraphicDrawingPannelLibrary.InsertTypes.Line, new DrawMultiLineEx());
            }
            else if (LibrarySolution.ObjectFunc.DrawRectangleStr == Name)
            {
                // Drawing is the insert type shared by six branches here: the rectangle, the
                // rectangle ruler, both ellipse rulers, the image and the text; among them only
                // the shape class differs.
                if (this.TabLastDrawPanel != null)
                {
                    this.TabLastDrawPanel.Insert(GraphicDrawingPannelLibrary.InsertTypes.Drawing, new DrawRectangleEx());
                    bResult = true;
                }
                // Returns the floating result for rectangles; a false from FloatingShapeAdd is
                // passed to the caller even if the tab panel insert above has already run.
                bResult = FloatingShapeAdd(GraphicDrawingPannelLibrary.InsertTypes.Drawing, new DrawRectangleEx());
            }
            else if (LibrarySolution.ObjectFunc.DrawRoundRectangleStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    // Round rectangles use their own RoundRect insert type rather than the Drawing
                    // type used by the plain rectangle.
                    this.TabLastDrawPanel.Insert(GraphicDrawingPannelLibrary.InsertTypes.RoundRect, new DrawRoundRectangleEx());
                    bResult = true;
                }
                bResult = FloatingShapeAdd(GraphicDrawingPannelLibrary.InsertTypes.RoundRect, new DrawRoundRectangleEx());
            }
            else if (LibrarySolution.ObjectFunc.DrawPolygonStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    // Polygon is passed here, a different insert type from the Line type used for
                    // the multi-line.
                    this.TabLastDrawPanel.Insert(GraphicDrawingPannelLibrary.InsertTypes.Polygon, new DrawPolygonEx());
                    bResult = true;
                }
                bResult = FloatingShapeAdd(GraphicDrawingPannelLibrary.InsertTypes.Polygon, new DrawPolygonEx());
            }
            else if (LibrarySolution.ObjectFunc.DrawCircleStr == Name)
            {
                // For example, with Name equal to DrawCircleStr and TabLastDrawPanel set, one
                // DrawCircleEx goes to Insert with Circle and bResult becomes true, then a second
                // DrawCircleEx goes to FloatingShapeAdd and its result becomes the return value.
                if (this.TabLastDrawPanel != null)
                {
                    // Circle, Fan, Chord and Arc each map to an InsertTypes value of the same
                    // name, one value per shape class.
                    this.TabLastDrawPanel.Insert(GraphicDrawingPannelLibrary.InsertTypes.Circle, new DrawCircleEx());
                    bResult = true;
                }
                bResult = FloatingShapeAdd(GraphicDrawingPannelLibrary.InsertTypes.Circle, new DrawCircleEx());
            }
            else if (LibrarySolution.ObjectFunc.DrawFanStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    // The fan is constructed twice when the tab panel exists and once when it is
                    // null, so the DrawFanEx constructor runs once or twice per call.
                    this.TabLastDrawPanel.Insert(GraphicDrawingPannelLibrary.InsertTypes.Fan, new DrawFanEx());
                    bResult = true;
                }
                bResult = FloatingShapeAdd(GraphicDrawingPannelLibrary.InsertTypes.Fan, new DrawFanEx());
            }
            else if (LibrarySolution.ObjectFunc.DrawChordStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    // Chord uses its own Chord insert type for both the tab panel and the floating
                    // add.
                    this.TabLastDrawPanel.Insert(GraphicDrawingPannelLibrary.InsertTypes.Chord, new DrawChordEx());
                    bResult = true;
                }
                bResult = FloatingShapeAdd(GraphicDrawingPannelLibrary.InsertTypes.Chord, new DrawChordEx());
            }
            else if (LibrarySolution.ObjectFunc.DrawArcStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    // Arc is the last shape branch with a dedicated insert type; the branches
                    // after it all pass Drawing.
                    this.TabLastDrawPanel.Insert(GraphicDrawingPannelLibrary.InsertTypes.Arc, new DrawArcEx());
                    bResult = true;
                }
                bResult = FloatingShapeAdd(GraphicDrawingPannelLibrary.InsertTypes.Arc, new DrawArcEx());
            }
            else if (LibrarySolution.ObjectFunc.DrawRectRulerStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    // The rectangle ruler is placed with Drawing, the same type as the plain
                    // rectangle, though it is a separate shape class.
                    this.TabLastDrawPanel.Insert(GraphicDrawingPannelLibrary.InsertTypes.Drawing, new DrawRectRulerEx());
                    bResult = true;
                }
                bResult = FloatingShapeAdd(GraphicDrawingPannelLibrary.InsertTypes.Drawing, new DrawRectRulerEx());
            }
            else if (LibrarySolution.ObjectFunc.DrawEllipseRulerStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    // Both ellipse ruler classes use Drawing as well; neither has an insert type
                    // of its own in this chain.
                    this.TabLastDrawPanel.Insert(GraphicDrawingPannelLibrary.InsertTypes.Drawing, new DrawEllipseRulerEx());
                    bResult = true;
                }
                bResult = FloatingShapeAdd(GraphicDrawingPannelLibrary.InsertTypes.Drawing, new DrawEllipseRulerEx());
            }
            else if (LibrarySolution.ObjectFunc.DrawEllipseHalfRulerStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    // Unlike the ellipse ruler above it, this branch builds
                    // DrawEllipseHalfRulerEx; the two are matched by separate name constants.
                    this.TabLastDrawPanel.Insert(GraphicDrawingPannelLibrary.InsertTypes.Drawing, new DrawEllipseHalfRulerEx());
                    bResult = true;
                }
                bResult = FloatingShapeAdd(GraphicDrawingPannelLibrary.InsertTypes.Drawing, new DrawEllipseHalfRulerEx());
            }
            else if (LibrarySolution.ObjectFunc.DrawImageStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    // Images are inserted with Drawing too, the same type as the rulers and the
                    // rectangle.
                    this.TabLastDrawPanel.Insert(GraphicDrawingPannelLibrary.InsertTypes.Drawing, new DrawImageEx());
                    bResult = true;
                }
                bResult = FloatingShapeAdd(GraphicDrawingPannelLibrary.InsertTypes.Drawing, new DrawImageEx());
            }
            else if (LibrarySolution.ObjectFunc.DrawTextStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    // Text is the last shape branch; after it, names map to graphic objects that
                    // are added with no insert type.
                    this.TabLastDrawPanel.Insert(GraphicDrawingPannelLibrary.InsertTypes.Drawing, new DrawTextEx());
                    bResult = true;
                }
                bResult = FloatingShapeAdd(GraphicDrawingPannelLibrary.InsertTypes.Drawing, new DrawTextEx());
            }

            // Object
            else if (LibrarySolution.ObjectFunc.GraphicBitLampStr == Name)
            {
                // Object branches call InsertObject and FloatingObjectAdd in place of Insert and
                // FloatingShapeAdd; no InsertTypes value is passed, so the object class alone
                // decides what is created.
                if (this.TabLastDrawPanel != null)
                {
                    // A new GraphicBitLampEx goes to the tab panel, and a second, separate one is
                    // built for the floating add.
                    this.TabLastDrawPanel.InsertObject(new GraphicBitLampEx());
                    bResult = true;
                }
                // As in the shape branches, the returned bool comes from the floating call and
                // replaces the true set just above.
                bResult = FloatingObjectAdd(new GraphicBitLampEx());
            }
            else if (LibrarySolution.ObjectFunc.GraphicWordLampStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    // The word lamp follows the bit lamp's steps; its constructor runs twice when
                    // the tab panel exists and once when it is null.
                    this.TabLastDrawPanel.InsertObject(new GraphicWordLampEx());
                    bResult = true;
                }
                bResult = FloatingObjectAdd(new GraphicWordLampEx());
            }
            else if (LibrarySolution.ObjectFunc.GraphicNLampStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    // Each lamp class has its own name constant, so matching one lamp name never
                    // creates another lamp type.
                    this.TabLastDrawPanel.InsertObject(new GraphicNLampEx());
                    bResult = true;
                }
                bResult = FloatingObjectAdd(new GraphicNLampEx());
            }
            else if (LibrarySolution.ObjectFunc.GraphicBitSwitchStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    // The switch branches differ only in the class they construct, so the order of
                    // these else-if tests does not change which object is made as long as the name
                    // constants differ.
                    this.TabLastDrawPanel.InsertObject(new GraphicBitSwitchEx());
                    bResult = true;
                }
                bResult = FloatingObjectAdd(new GraphicBitSwitchEx());
            }
            else if (LibrarySolution.ObjectFunc.GraphicWordSwitchStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    this.TabLastDrawPanel.InsertObject(new GraphicWordSwitchEx());
                    bResult = true;
                }
                bResult = FloatingObjectAdd(new GraphicWordSwitchEx());
            }
            else if (LibrarySolution.ObjectFunc.GraphicScreenChangeSwStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    // With TabLastDrawPanel null, only FloatingObjectAdd runs here, and the method
                    // still returns its result rather than false.
                    this.TabLastDrawPanel.InsertObject(new GraphicScreenChangeSwEx());
                    bResult = true;
                }
                bResult = FloatingObjectAdd(new GraphicScreenChangeSwEx());
            }
            else if (LibrarySolution.ObjectFunc.GraphicSpecialStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    this.TabLastDrawPanel.InsertObject(new GraphicSpecialEx());
                    bResult = true;
                }
                bResult = FloatingObjectAdd(new GraphicSpecialEx());
            }
            else if (LibrarySolution.ObjectFunc.GraphicMultiSwitchStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    // The multi-switch is built with new and no arguments, like every other object
                    // here, so any setup beyond its constructor is left to the insert calls.
                    this.TabLastDrawPanel.InsertObject(new GraphicMultiSwitchEx());
                    bResult = true;
                }
                bResult = FloatingObjectAdd(new GraphicMultiSwitchEx());
            }
            else if (LibrarySolution.ObjectFunc.GraphicNumberInputStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    // Number input and number display are separate classes with separate name
                    // constants, so an input name never produces a display object.
                    this.TabLastDrawPanel.InsertObject(new GraphicNumberInputEx());
                    bResult = true;
                }
                bResult = FloatingObjectAdd(new GraphicNumberInputEx());
            }
            else if (LibrarySolution.ObjectFunc.GraphicNumberDisplayStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    this.TabLastDrawPanel.InsertObject(new GraphicNumberDisplayEx());
                    bResult = true;
                }
                bResult = FloatingObjectAdd(new GraphicNumberDisplayEx());
            }
            else if (LibrarySolution.ObjectFunc.GraphicASCIIInputStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    // The ASCII input and display branches use the same two calls as the number
                    // branches, each with its own new instance.
                    this.TabLastDrawPanel.InsertObject(new GraphicASCIIInputEx());
                    bResult = true;
                }
                bResult = FloatingObjectAdd(new GraphicASCIIInputEx());
            }
            else if (LibrarySolution.ObjectFunc.GraphicASCIIDisplayStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    this.TabLastDrawPanel.InsertObject(new GraphicASCIIDisplayEx());
                    bResult = true;
                }
                bResult = FloatingObjectAdd(new GraphicASCIIDisplayEx());
            }
            else if (LibrarySolution.ObjectFunc.GraphicBitWindowsStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    // Bit windows and word windows are separate classes; each branch constructs
                    // only the class that its own constant names.
                    this.TabLastDrawPanel.InsertObject(new GraphicBitWindowsEx());
                    bResult = true;
                }
                bResult = FloatingObjectAdd(new GraphicBitWindowsEx());
            }
            else if (LibrarySolution.ObjectFunc.GraphicWordWindowsStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    this.TabLastDrawPanel.InsertObject(new GraphicWordWindowsEx());
                    bResult = true;
                }
                bResult = FloatingObjectAdd(new GraphicWordWindowsEx());
            }
            else if (LibrarySolution.ObjectFunc.GraphicBitMegStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    // As in every object branch, a false from FloatingObjectAdd is returned even
                    // though InsertObject on the tab panel has already been called.
                    this.TabLastDrawPanel.InsertObject(new GraphicBitMegEx());
                    bResult = true;
                }
                bResult = FloatingObjectAdd(new GraphicBitMegEx());
            }
            else if (LibrarySolution.ObjectFunc.GraphicWordMegStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    this.TabLastDrawPanel.InsertObject(new GraphicWordMegEx());
                    bResult = true;
                }
                bResult = FloatingObjectAdd(new GraphicWordMegEx());
            }
            else if (LibrarySolution.ObjectFunc.GraphicPanelRectStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    // The panel rectangle is added as a graphic object through InsertObject, not
                    // through the shape path with an insert type.
                    this.TabLastDrawPanel.InsertObject(new GraphicPanelRectEx());
                    bResult = true;
                }
                bResult = FloatingObjectAdd(new GraphicPanelRectEx());
            }
            else if (LibrarySolution.ObjectFunc.GraphicStatisticsGraphStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    this.TabLastDrawPanel.InsertObject(new GraphicStatisticsGraphEx());
                    bResult = true;
                }
                bResult = FloatingObjectAdd(new GraphicStatisticsGraphEx());
            }
            else if (LibrarySolution.ObjectFunc.GraphicPieStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    // The pie object likewise takes the object path; no InsertTypes value reaches
                    // either call.
                    this.TabLastDrawPanel.InsertObject(new GraphicPieEx());
                    bResult = true;
                }
                bResult = FloatingObjectAdd(new GraphicPieEx());
            }
            else if (LibrarySolution.ObjectFunc.GraphicPanelCircleStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    this.TabLastDrawPanel.InsertObject(new GraphicPanelCircleEx());
                    bResult = true;
                }
                bResult = FloatingObjectAdd(new GraphicPanelCircleEx());
            }
            else if (LibrarySolution.ObjectFunc.GraphicRealTrendStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    // The trend and distribution classes each get their own branch; the real and
                    // logging variants are told apart only by their name constants.
                    this.TabLastDrawPanel.InsertObject(new GraphicRealTrendEx());
                    bResult = true;
                }
                bResult = FloatingObjectAdd(new GraphicRealTrendEx());
            }
            else if (LibrarySolution.ObjectFunc.GraphicRealDistributionStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    this.TabLastDrawPanel.InsertObject(new GraphicRealDistributionEx());
                    bResult = true;
                }
                bResult = FloatingObjectAdd(new GraphicRealDistributionEx());
            }
            else if (LibrarySolution.ObjectFunc.GraphicLoggingTrendStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    this.TabLastDrawPanel.InsertObject(new GraphicLoggingTrendEx());
                    bResult = true;
                }
                bResult = FloatingObjectAdd(new GraphicLoggingTrendEx());
            }
            else if (LibrarySolution.ObjectFunc.GraphicLoggingDistributionStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    this.TabLastDrawPanel.InsertObject(new GraphicLoggingDistributionEx());
                    bResult = true;
                }
                bResult = FloatingObjectAdd(new GraphicLoggingDistributionEx());
            }
            else if (LibrarySolution.ObjectFunc.GraphicDigitalClockStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    // The digital clock follows the same pattern: one instance for the tab panel
                    // when it exists and one for the floating add.
                    this.TabLastDrawPanel.InsertObject(new GraphicDigitalClockEx());
                    bResult = true;
                }
                bResult = FloatingObjectAdd(new GraphicDigitalClockEx());
            }
            else if (LibrarySolution.ObjectFunc.GraphicRecipeListEditStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    this.TabLastDrawPanel.InsertObject(new GraphicRecipeListEditEx());
                    bResult = true;
                }
                bResult = FloatingObjectAdd(new GraphicRecipeListEditEx());
            }
            else if (LibrarySolution.ObjectFunc.GraphicLogTableStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    this.TabLastDrawPanel.InsertObject(new GraphicLogTableEx());
                    bResult = true;
                }
                bResult = FloatingObjectAdd(new GraphicLogTableEx());
            }
            else if (LibrarySolution.ObjectFunc.GraphicSystemLoggingTableStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    // The log table, system logging table and table list branches each build a
                    // distinct class, matched by distinct constants.
                    this.TabLastDrawPanel.InsertObject(new GraphicSystemLoggingTableEx());
                    bResult = true;
                }
                bResult = FloatingObjectAdd(new GraphicSystemLoggingTableEx());
            }
            else if (LibrarySolution.ObjectFunc.GraphicAlarmExplorerStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    this.TabLastDrawPanel.InsertObject(new GraphicAlarmExplorerEx());
                    bResult = true;
                }
                bResult = FloatingObjectAdd(new GraphicAlarmExplorerEx());
            }
            else if (LibrarySolution.ObjectFunc.GraphicLogAlarmStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    // The alarm explorer and log alarm objects are created the same way as the
                    // tables; only the class differs.
                    this.TabLastDrawPanel.InsertObject(new GraphicLogAlarmEx());
                    bResult = true;
                }
                bResult = FloatingObjectAdd(new GraphicLogAlarmEx());
            }
            else if (LibrarySolution.ObjectFunc.GraphicTableListStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    this.TabLastDrawPanel.InsertObject(new GraphicTableListEx());
                    bResult = true;
                }
                bResult = FloatingObjectAdd(new GraphicTableListEx());
            }
            else if (LibrarySolution.ObjectFunc.GraphicTableListEditorStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    this.TabLastDrawPanel.InsertObject(new GraphicTableListEditorEx());
                    bResult = true;
                }
                bResult = FloatingObjectAdd(new GraphicTableListEditorEx());
            }
            else if (LibrarySolution.ObjectFunc.GraphicFileListStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    // File list and file manager are separate branches, each creating only its own
                    // class.
                    this.TabLastDrawPanel.InsertObject(new GraphicFileListEx());
                    bResult = true;
                }
                bResult = FloatingObjectAdd(new GraphicFileListEx());
            }
            else if (LibrarySolution.ObjectFunc.GraphicFileManagerStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    this.TabLastDrawPanel.InsertObject(new GraphicFileManagerEx());
                    bResult = true;
                }
                bResult = FloatingObjectAdd(new GraphicFileManagerEx());
            }
            else if (LibrarySolution.ObjectFunc.GraphicMultimediaStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    this.TabLastDrawPanel.InsertObject(new GraphicMultimediaEx());
                    bResult = true;
                }
                bResult = FloatingObjectAdd(new GraphicMultimediaEx());
            }
            else if (LibrarySolution.ObjectFunc.GraphicOptionListStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    // The option list returns whatever FloatingObjectAdd reports, like every
                    // branch before it.
                    this.TabLastDrawPanel.InsertObject(new GraphicOptionListEx());
                    bResult = true;
                }
                bResult = FloatingObjectAdd(new GraphicOptionListEx());
            }
            else if (LibrarySolution.ObjectFunc.GraphicPointMoveStr == Name)
            {
                if (this.TabLastDrawPanel != null)
                {
                    // GraphicPointMoveEx is the last name tested; a Name that reaches past this
                    // branch leaves bResult at its starting false.
                    this.TabLastDrawPanel.InsertObject(new GraphicPointMoveEx());
                    bResult = true;
                }
                bResult = FloatingObjectAdd(new GraphicPointMoveEx());
            }
            // Reached by every path: false when no branch matched, otherwise the result of the
            // single floating add call that ran. A new item type needs its own ObjectFunc constant
            // and a branch here, or its name falls through and returns false.
            return bResult;
        }    // End of Function...

        //*** End of Method ******************************************************
    }
}
