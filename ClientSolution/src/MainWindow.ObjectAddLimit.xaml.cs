/*
 * Decides whether a new shape may be added and pushes a floating element into every open drawing
 * screen. ObjectAddMaxCheck maps the editor-side Ex shape type to a fresh instance of the matching
 * data type and hands it to CheckFullObjectData, whose answer it returns. FloatingShapeAdd and
 * FloatingObjectAdd do the same walk over every project in ALLPROJECT and each of its screens.
 * They ask DockMain_GetScreenData for the screen's dock item and, when that is a DocumentPanel
 * holding exactly a MainDraw, insert the element there. Apart from ALLPROJECT and the dock items,
 * the three methods share no state.
 */
using System.ComponentModel;
using System.Windows;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Ribbon;
using LibrarySolution;
using GraphicDrawingPannelLibrary;
using static LibrarySolution.ObjectFunc;

namespace ClientSolution
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : DXRibbonWindow, INotifyPropertyChanged
    {
        /// <summary>
        /// Picks the branch by comparing the exact runtime type with GetType() == typeof(...), so a
        /// class derived from one of the listed Ex types matches no branch. The empty instance
        /// built in each branch only tells CheckFullObjectData which kind of object is being added,
        /// for PData and SData, and the flag passed with it is true in every branch. AddItem must
        /// not be null, because GetType() on a null reference throws NullReferenceException before
        /// any branch is tried.
        /// </summary>
        public bool ObjectAddMaxCheck(ProjectData PData, ScreenData SData, ShapeEx AddItem)
        {
            // Stays false when the runtime type of AddItem is not in the chain below, so an
            // unlisted shape type returns false without CheckFullObjectData being called.
            bool Return = false;

            // Example: a DrawLineEx on the canvas is checked as a new DrawLine. Each Ex type pairs
            // with the data type of the same name without the suffix.
            if (AddItem.GetType() == typeof(DrawLineEx))
            {
                Return = CheckFullObjectData(PData, SData, new DrawLine(), true);
            }
            else if (AddItem.GetType() == typeof(DrawRectangleEx))
            {
                Return = CheckFullObjectData(PData, SData, new DrawRectangle(), true);
            }
            else if (AddItem.GetType() == typeof(DrawCircleEx))
            {
                Return = CheckFullObjectData(PData, SData, new DrawCircle(), true);
            }
            else if (AddItem.GetType() == typeof(DrawTextEx))
            {
                Return = CheckFullObjectData(PData, SData, new DrawText(), true);
            }
            else if (AddItem.GetType() == typeof(DrawImageEx))
            {
                Return = CheckFullObjectData(PData, SData, new DrawImage(), true);
            }
            else if (AddItem.GetType() == typeof(DrawPolygonEx))
            {
                Return = CheckFullObjectData(PData, SData, new DrawPolygon(), true);
            }
            else if (AddItem.GetType() == typeof(DrawMultiLineEx))
            {
                Return = CheckFullObjectData(PData, SData, new DrawMultiLine(), true);
            }
            else if (AddItem.GetType() == typeof(DrawArcEx))
            {
                Return = CheckFullObjectData(PData, SData, new DrawArc(), true);
            }
            else if (AddItem.GetType() == typeof(DrawChordEx))
            {
                Return = CheckFullObjectData(PData, SData, new DrawChord(), true);
            }
            else if (AddItem.GetType() == typeof(DrawFanEx))
            {
                Return = CheckFullObjectData(PData, SData, new DrawFan(), true);
            }
            else if (AddItem.GetType() == typeof(DrawRoundRectangleEx))
            {
                Return = CheckFullObjectData(PData, SData, new DrawRoundRectangle(), true);
            }
            else if (AddItem.GetType() == typeof(DrawRectRulerEx))
            {
                Return = CheckFullObjectData(PData, SData, new DrawRectRuler(), true);
            }
            else if (AddItem.GetType() == typeof(DrawEllipseRulerEx))
            {
                Return = CheckFullObjectData(PData, SData, new DrawEllipseRuler(), true);
            }
            else if (AddItem.GetType() == typeof(DrawEllipseHalfRulerEx))
            {
                Return = CheckFullObjectData(PData, SData, new DrawEllipseHalfRuler(), true);
            }
            else if (AddItem.GetType() == typeof(GraphicBitSwitchEx))
            {
                Return = CheckFullObjectData(PData, SData, new GraphicBitSwitch(), true);
            }
            else if (AddItem.GetType() == typeof(GraphicWordSwitchEx))
            {
                Return = CheckFullObjectData(PData, SData, new GraphicWordSwitch(), true);
            }
            else if (AddItem.GetType() == typeof(GraphicSpecialEx))
            {
                Return = CheckFullObjectData(PData, SData, new GraphicSpecial(), true);
            }
            else if (AddItem.GetType() == typeof(GraphicScreenChangeSwEx))
            {
                Return = CheckFullObjectData(PData, SData, new GraphicScreenChangeSw(), true);
            }
            else if (AddItem.GetType() == typeof(GraphicMultiSwitchEx))
            {
                Return = CheckFullObjectData(PData, SData, new GraphicMultiSwitch(), true);
            }
            else if (AddItem.GetType() == typeof(GraphicNumberInputEx))
            {
                Return = CheckFullObjectData(PData, SData, new GraphicNumberInput(), true);
            }
            else if (AddItem.GetType() == typeof(GraphicNumberDisplayEx))
            {
                Return = CheckFullObjectData(PData, SData, new GraphicNumberDisplay(), true);
            }
            else if (AddItem.GetType() == typeof(GraphicASCIIInputEx))
            {
                Return = CheckFullObjectData(PData, SData, new GraphicASCIIInput(), true);
            }
            else if (AddItem.GetType() == typeof(GraphicASCIIDisplayEx))
            {
                Return = CheckFullObjectData(PData, SData, new GraphicASCIIDisplay(), true);
            }
            else if (AddItem.GetType() == typeof(GraphicBitMegEx))
            {
                Return = CheckFullObjectData(PData, SData, new GraphicBitMeg(), true);
            }
            else if (AddItem.GetType() == typeof(GraphicWordMegEx))
            {
                Return = CheckFullObjectData(PData, SData, new GraphicWordMeg(), true);
            }
            else if (AddItem.GetType() == typeof(GraphicBitLampEx))
            {
                Return = CheckFullObjectData(PData, SData, new GraphicBitLamp(), true);
            }
            else if (AddItem.GetType() == typeof(GraphicWordLampEx))
            {
                Return = CheckFullObjectData(PData, SData, new GraphicWordLamp(), true);
            }
            else if (AddItem.GetType() == typeof(GraphicNLampEx))
            {
                Return = CheckFullObjectData(PData, SData, new GraphicNLamp(), true);
            }
            else if (AddItem.GetType() == typeof(GraphicTableListEx))
            {
                Return = CheckFullObjectData(PData, SData, new GraphicTableList(), true);
            }
            else if (AddItem.GetType() == typeof(GraphicTableListEditorEx))
            {
                Return = CheckFullObjectData(PData, SData, new GraphicTableListEditor(), true);
            }
            else if (AddItem.GetType() == typeof(GraphicLogTableEx))
            {
                Return = CheckFullObjectData(PData, SData, new GraphicLogTable(), true);
            }
            else if (AddItem.GetType() == typeof(GraphicSystemLoggingTableEx))
            {
                Return = CheckFullObjectData(PData, SData, new GraphicSystemLoggingTable(), true);
            }
            else if (AddItem.GetType() == typeof(GraphicAlarmExplorerEx))
            {
                Return = CheckFullObjectData(PData, SData, new GraphicAlarmExplorer(), true);
            }
            else if (AddItem.GetType() == typeof(GraphicLogAlarmEx))
            {
                Return = CheckFullObjectData(PData, SData, new GraphicLogAlarm(), true);
            }
            else if (AddItem.GetType() == typeof(GraphicFileListEx))
            {
                Return = CheckFullObjectData(PData, SData, new GraphicFileList(), true);
            }
            else if (AddItem.GetType() == typeof(GraphicFileManagerEx))
            {
                Return = CheckFullObjectData(PData, SData, new GraphicFileManager(), true);
            }
            else if (AddItem.GetType() == typeof(GraphicPanelRectEx))
            {
                Return = CheckFullObjectData(PData, SData, new GraphicPanelRect(), true);
            }
            else if (AddItem.GetType() == typeof(GraphicStatisticsGraphEx))
            {
                Return = CheckFullObjectData(PData, SData, new GraphicStatisticsGraph(), true);
            }
            else if (AddItem.GetType() == typeof(GraphicPieEx))
            {
                Return = CheckFullObjectData(PData, SData, new GraphicPie(), true);
            }
            else if (AddItem.GetType() == typeof(GraphicPanelCircleEx))
            {
                Return = CheckFullObjectData(PData, SData, new GraphicPanelCircle(), true);
            }
            else if (AddItem.GetType() == typeof(GraphicRealTrendEx))
            {
                Return = CheckFullObjectData(PData, SData, new GraphicRealTrend(), true);
            }
            else if (AddItem.GetType() == typeof(GraphicRealDistributionEx))
            {
                Return = CheckFullObjectData(PData, SData, new GraphicRealDistribution(), true);
            }
            else if (AddItem.GetType() == typeof(GraphicLoggingTrendEx))
            {
                Return = CheckFullObjectData(PData, SData, new GraphicLoggingTrend(), true);
            }
            else if (AddItem.GetType() == typeof(GraphicLoggingDistributionEx))
            {
                Return = CheckFullObjectData(PData, SData, new GraphicLoggingDistribution(), true);
            }
            else if (AddItem.GetType() == typeof(GraphicRecipeListEditEx))
            {
                Return = CheckFullObjectData(PData, SData, new GraphicRecipeListEdit(), true);
            }
            else if (AddItem.GetType() == typeof(GraphicDigitalClockEx))
            {
                Return = CheckFullObjectData(PData, SData, new GraphicDigitalClock(), true);
            }
            else if (AddItem.GetType() == typeof(GraphicBitWindowsEx))
            {
                Return = CheckFullObjectData(PData, SData, new GraphicBitWindows(), true);
            }
            else if (AddItem.GetType() == typeof(GraphicWordWindowsEx))
            {
                Return = CheckFullObjectData(PData, SData, new GraphicWordWindows(), true);
            }
            else if (AddItem.GetType() == typeof(GraphicPointMoveEx))
            {
                Return = CheckFullObjectData(PData, SData, new GraphicPointMove(), true);
            }
            else if (AddItem.GetType() == typeof(GraphicMultimediaEx))
            {
                Return = CheckFullObjectData(PData, SData, new GraphicMultimedia(), true);
            }
            else if (AddItem.GetType() == typeof(GraphicOptionListEx))
            {
                Return = CheckFullObjectData(PData, SData, new GraphicOptionList(), true);
            }

            // Carries CheckFullObjectData's result for the one matched type, or false when nothing
            // matched.
            return Return;
        }

        /// <summary>
        /// Types is passed through unchanged to MainDraw.Insert. The same Value reference is handed
        /// to every matching MainDraw rather than a copy per screen.
        /// </summary>
        private bool FloatingShapeAdd(InsertTypes Types, UIElement Value)
        {
            // Return is never changed, so the method yields true even when no screen was open or
            // no MainDraw received the element.
            bool Return = true;

            // Covers every screen of every loaded project, not only the active one, so all open
            // drawing documents get the element.
            foreach (ProjectData PData in ALLPROJECT)
            {
                foreach (ScreenData SData in PData.AllScreens)
                {
                    // Gets the dock item showing this screen. A null result means the screen has
                    // no item in the dock layout, and the screen is skipped.
                    var TCheck = DockMain_GetScreenData(PData, SData);

                    if (TCheck == null)
                    {
                        continue;
                    }

                    // Exact type match, so a dock item of a class derived from DocumentPanel, or
                    // any other kind of panel, is passed over silently.
                    if (TCheck.GetType() == typeof(DocumentPanel))
                    {
                        DocumentPanel Doc = TCheck as DocumentPanel;

                        if (Doc != null)
                        {
                            // The panel's content is the drawing surface of the screen. When the
                            // content is null the inner checks are skipped and the loop moves on
                            // to the next screen.
                            var TCheck2 = Doc.Content;

                            if (TCheck2 != null)
                            {
                                // Only content whose runtime type is exactly MainDraw receives the
                                // element. Any other content type is ignored without an error.
                                if (TCheck2.GetType() == typeof(MainDraw))
                                {
                                    MainDraw MDraw = (MainDraw)TCheck2;

                                    if (MDraw == null)
                                    {
                                        continue;
                                    }

                                    // Inserts the element under the given insert type on this
                                    // screen's MainDraw. Control then returns to the screen loop,
                                    // so every matching screen gets the element.
                                    MDraw.Insert(Types, Value);
                                }
                            }
                        }
                    }
                }
            }

            return Return;
        }

        /// <summary>
        /// Uses the same project and screen walk as FloatingShapeAdd, but calls InsertObject with
        /// no insert type. The null-content case uses continue instead of a nested if, with the
        /// same effect.
        /// </summary>
        private bool FloatingObjectAdd(UIElement Value)
        {
            // Never reassigned, so the caller always receives true whatever the loop finds.
            bool Return = true;

            foreach (ProjectData PData in ALLPROJECT)
            {
                foreach (ScreenData SData in PData.AllScreens)
                {
                    // A null dock item means no open panel for this screen, so it is skipped.
                    var TCheck = DockMain_GetScreenData(PData, SData);

                    if (TCheck == null)
                    {
                        continue;
                    }

                    if (TCheck.GetType() == typeof(DocumentPanel))
                    {
                        DocumentPanel Doc = TCheck as DocumentPanel;

                        if (Doc != null)
                        {
                            var TCheck2 = Doc.Content;

                            // A panel with no content has no drawing surface to insert into, so
                            // the loop moves on to the next screen.
                            if (TCheck2 == null)
                            {
                                continue;
                            }

                            // Exact type test, so only a plain MainDraw qualifies. A subclass of
                            // MainDraw would not receive the object.
                            if (TCheck2.GetType() == typeof(MainDraw))
                            {
                                MainDraw MDraw = (MainDraw)TCheck2;

                                if (MDraw == null)
                                {
                                    continue;
                                }

                                // Adds the element through InsertObject on this screen. The loop
                                // then goes on to the remaining screens and projects.
                                MDraw.InsertObject(Value);
                            }
                        }
                    }
                }
            }

            // Returns the untouched true, so a caller cannot tell from the result whether any
            // screen received the element.
            return Return;
        }
    }
}
