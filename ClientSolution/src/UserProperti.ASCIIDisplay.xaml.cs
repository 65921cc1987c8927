/*
 * Builds the collapsible property sections that the UserProperti panel shows for an ASCII input
 * object (keypad and common effect) and for an ASCII display object (base, display, character,
 * security and interlock). Each method creates a PropertiGroupBox whose title comes from
 * GetAppResource, registers it through TabControl with the tab's reference entry from
 * DrawDataRefs, and appends it to MainSp. The editor inside each box is built lazily: a flag
 * captured by the expander closure lets the first expand create the editor, bind its reference
 * keys through RefControlSetting and load the current data, and later expands reuse it. Most
 * editors also get a change handler that builds an undo object, with the edited part set back to
 * the reported Before value, and a redo object from the current DrawData, and passes both to
 * UndoListManage.
 */
using LibrarySolution;
using System;
using System.Windows;
using System.Windows.Controls;
using GraphicDrawingPannelLibrary;
using System.Collections.Generic;

namespace ClientSolution
{
    public partial class UserProperti : UserControl
    {
        /// <summary>
        /// Adds the keypad section for an ASCII input object. DrawDataRefs is the reference table
        /// that the ReferenceFileFunc keys look up, and DrawData is the object whose Keypad is
        /// edited and recorded for undo.
        /// </summary>
        private void GraphicASCIIInput_KEYPAD(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicASCIIInput DrawData)
        {
            // The title is looked up by resource key __SYS_0606 together with a literal text, the
            // same pattern every section below uses.
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0606", "키윈도우"));
            // TabControl gets this section's tab entry, found in DrawDataRefs by
            // GRAPHICASCIIINPUT_TAB_KEYPAD, together with the box it belongs to.
            TabControl(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICASCIIINPUT_TAB_KEYPAD), GroupBoxControl);
            
            // Captured by the expander closure, so each call of this method gets its own flag. It
            // keeps the editor from being rebuilt and added again on every expand.
            bool isFirstLoad = true;
            // Runs on every expand and collapse. A collapse (false) does nothing, so an editor
            // that was built once stays in the box.
            GroupBoxControl.EventExpander = (bool isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        // The cell is placed in the box before it is configured and loaded.
                        UserProper_KeyPadSetting cell = new UserProper_KeyPadSetting();
                        GroupBoxControl.AddUIElement(cell);
                        // Binds the keypad reference keys to the cell for the project's target
                        // machine. The keys are positional, so their order must match
                        // KeypadSetting's parameters, or a setting is bound to the wrong reference
                        // entry.
                        RefControlSetting.KeypadSetting(DrawDataRefs, PData.TargetMachine, cell,
                           LibrarySolution.ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_GROUPBOX,
                LibrarySolution.ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_USEKEYPAD,
                LibrarySolution.ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_SCREENID,
                LibrarySolution.ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_SCREENIDBUTTON,
                LibrarySolution.ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_FIXWINDOWLOCATION_GROUPBOX,
                LibrarySolution.ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_FIXWINDOWLOCATION,
                LibrarySolution.ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_XPOS,
                LibrarySolution.ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_YPOS,                LibrarySolution.ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_USEAUTOCURSOR_GROUPBOX,                LibrarySolution.ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_USEAUTOCURSOR,				LibrarySolution.ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_INPUTSEQUENCE,                LibrarySolution.ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_USEGROUP,                LibrarySolution.ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_GROUPNO);
                        // Loads the current DrawData.Keypad into the editor. The change handler is
                        // assigned only after this, so it is in place just for edits reported
                        // after loading.
                        cell.Load(PData, DrawData.Keypad);
                        // Before is the keypad setting as it was prior to the edit the cell
                        // reports.
                        cell.EventPropertyChanged = (LibrarySolution.KeypadSetting Before) =>
                        {
                            LibrarySolution.GraphicASCIIInput UndoData = new GraphicASCIIInput();
                            // The undo object comes from CopyHwCommStruct on DrawData and then has
                            // only Keypad set back to Before. Undoing therefore restores this
                            // section, while every other part matches DrawData as it is when the
                            // handler runs.
                            UndoData = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicASCIIInput>(DrawData);
                            UndoData.Keypad = Before;

                            LibrarySolution.GraphicASCIIInput RedoData = new GraphicASCIIInput();
                            // The redo object is taken from DrawData as it stands when the handler
                            // runs, with nothing replaced.
                            RedoData = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicASCIIInput>(DrawData);
                            // The pair is passed in undo, redo order.
                            UndoListManage(UndoData, RedoData);
                        };
                        // Set last, after the editor is added, bound and loaded. If a step before
                        // it throws, the flag stays true and the next expand runs the whole setup
                        // again, adding another cell.
                        isFirstLoad = false;
                    }
                }
            };
            // The box is appended to MainSp at once and stays empty until its first expand.
            // Sections appear in MainSp in the order these methods are called.
            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Adds the common-effect section for an ASCII input object, bound to shadow and blink
        /// keys. Edits target DrawData.GraphicLayer.FigureEffects.
        /// </summary>
        private void GraphicASCIIInput_COMMOMEFFECT(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicASCIIInput DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0604", "공통효과"));
            TabControl(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICASCIIINPUT_TAB_COMMOMEFFECT), GroupBoxControl);
            
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (bool isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommEffectSet cell = new UserProper_CommEffectSet();
                        GroupBoxControl.AddUIElement(cell);
                        // The keys are passed in CommonEffectSetting's positional order: shadow
                        // use, group box, color, distance and direction, then blink group box, use
                        // and speed.
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, PData.TargetMachine, cell,
                            LibrarySolution.ReferenceFileFunc.GRAPHICASCIIINPUT_COMMEFFECT_SHADOW_USED,
                            LibrarySolution.ReferenceFileFunc.GRAPHICASCIIINPUT_COMMEFFECT_SHADOW_GROUPBOX,
                            LibrarySolution.ReferenceFileFunc.GRAPHICASCIIINPUT_COMMEFFECT_SHADOW_COLOR,
                            LibrarySolution.ReferenceFileFunc.GRAPHICASCIIINPUT_COMMEFFECT_SHADOW_DISTANCE,
                            LibrarySolution.ReferenceFileFunc.GRAPHICASCIIINPUT_COMMEFFECT_SHADOW_DIRECT,
                            LibrarySolution.ReferenceFileFunc.GRAPHICASCIIINPUT_COMMEFFECT_BLINK_GROUPBOX,
                            LibrarySolution.ReferenceFileFunc.GRAPHICASCIIINPUT_COMMEFFECT_BLINK_USEED,
                            LibrarySolution.ReferenceFileFunc.GRAPHICASCIIINPUT_COMMEFFECT_BLINK_SPEED);
                        // This Load takes item, the current FigureEffects and PData, which is a
                        // different argument order from the keypad cell's Load.
                        cell.Load(item,DrawData.GraphicLayer.FigureEffects,PData);
                        // The handler is attached after Load, so only edits reported after loading
                        // produce undo entries.
                        cell.EventPropertyChanged = (LibrarySolution.CommonEffect Before) =>
                        {
                            LibrarySolution.GraphicASCIIInput UndoData = new GraphicASCIIInput();
                            UndoData = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicASCIIInput>(DrawData);
                            // Only FigureEffects in the undo object is reset to Before. The rest
                            // keeps the values built from DrawData.
                            UndoData.GraphicLayer.FigureEffects = Before;

                            LibrarySolution.GraphicASCIIInput RedoData = new GraphicASCIIInput();
                            RedoData = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicASCIIInput>(DrawData);
                            UndoListManage(UndoData, RedoData);
                        };
                        // The flag is cleared once the editor has been added, bound, loaded and
                        // given its handler.
                        isFirstLoad = false;
                    }
                }
            };
            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Adds the base section for an ASCII display object. The cell's Load receives PData,
        /// DrawPannel, item and the whole DrawData. No change handler is attached in this method,
        /// so it passes nothing to UndoListManage itself.
        /// </summary>
        private void GraphicASCIIDisplay_Base(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicASCIIDisplay DrawData)
        {
            // The title comes from resource key __SYS_0038, using the same lookup pattern as the
            // other sections.
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본"));
            TabControl(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_TAB_BASE), GroupBoxControl);
            
            bool isFirstLoad = true;
            // Only the first expand builds the cell. Collapsing leaves it in place.
            GroupBoxControl.EventExpander = (bool isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_ASCIIDisplay_Base cell = new UserProper_ASCIIDisplay_Base();
                        GroupBoxControl.AddUIElement(cell);
                        // The cell is loaded after it is added to the box, following the same
                        // order as the other sections.
                        cell.Load(PData, DrawPannel, item, DrawData);

                        isFirstLoad = false;
                    }
                }
            };
            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Adds the display section. It stacks a fill editor for GraphicLayer.Background and a line
        /// editor for GraphicLayer.OutLine in one box, and both report edits with an index into
        /// their list.
        /// </summary>
        private void GraphicASCIIDisplay_Display(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicASCIIDisplay DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0598", "표시"));
            // The tab key is looked up as GRAPHICASCIIDISPLAY_TAB_DIAPLY, exactly as spelled in
            // ReferenceFileFunc.
            TabControl(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_TAB_DIAPLY), GroupBoxControl);
            
            // Serves the same once-only build role as the flags in the other sections, covering
            // both editors.
            bool isFirstFillDataLoad = true;
            GroupBoxControl.EventExpander = (bool ex) =>
            {
                if (ex)
                {
                    if (isFirstFillDataLoad)
                    {
                        // Both editors go into one StackPanel, which is added to the box in a
                        // single AddUIElement call. Because of insertion order, the fill editor
                        // sits above the line editor.
                        StackPanel sp = new StackPanel();
                        UserProper_FillSetting Filldell = new UserProper_FillSetting();
                        UserProper_LineSetting Linecell = new UserProper_LineSetting();
                        sp.Children.Add(Filldell);
                        sp.Children.Add(Linecell);
                        GroupBoxControl.AddUIElement(sp);
                        // Binds the background fill keys in FillSetting's positional order. They
                        // cover fill type, solid, gradient and pattern colors, library, image,
                        // vector, GIF and part sources, base-shape, mask and blink entries.
                        RefControlSetting.FillSetting(DrawDataRefs, PData.TargetMachine, Filldell,
                                             LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_GROUPBOX,
                                               LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_TYPE,
                                              LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_SOLIDFILL,
                                              LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_GRADIENT,
                                              LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_PATTERN,
                                              LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_PATTERNFORECOLOR,
                                              LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_PATTERNBACKCOLOR,
                                              LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_DEFAULTLIBRARY,
                                              LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_IMAGEIMAGESTRECH,
                                              LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_VECTORIMAGESTRECH,
                                              LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_DEFAULTLIBESTRECH,
                                              LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_IMAGE_PROJECTFIND,
                                              LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_IMAGE_FIND,
                                              LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_VECTOR_PROJECTFIND,
                                              LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_VECTOR_FIND,
                                              LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_GIF_PROJECTFIND,
                                              LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_GIF_FIND,
                                              LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_GIF_EDIT,
                                              LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_DEFALUTLIB,
                                              LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_PART_PROJECTFIND,
                                              LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_PART_FIND,
                                            LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_BASESHAPEFRAMECOLOR,
                                            LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_BASESHAPEFLATECOLOR,
                                            LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_BASESHAPETYPE,
                                            LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_MASK_GROUPBOX,
                                            LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_MASK_TYPE,
                                            LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_MASK_PATTERN,
                                            LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_BLINK_GROUPBOX,
                                            LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_BLINK_USEED,
                                            LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_BLINK_SPEED);
                        // LoadArray receives the whole Background list, because the fill editor
                        // reports changes by index into it.
                        Filldell.LoadArray(PData, item,DrawPannel, DrawData.GraphicLayer.Background);

                        // The line editor's visibility and the title of its use option are set
                        // before LineSetting binds keys and SETLineList loads data.
                        Linecell.IsUseLineShow = true;
                        Linecell.IsUseCharTitle = sydetro.iasm.Module.GetAppResource("__SYS_0599", "사용");
                        // Binds the frame keys (group box, use, color, thickness, dash, style and
                        // blink) in LineSetting's order.
                        RefControlSetting.LineSetting(DrawDataRefs, PData.TargetMachine, Linecell,
                           LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_GROUPBOX,
                          LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_USELINE,
                            LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_COLOR,
                            LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_THICKNESS,
                            LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_DASH,
                            LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_LINESTYLE,
                            LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_BLINK_GROUPBOX,
                            LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_BLINK_USEED,
                            LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_BLINK_SPEED);
                        // Loads GraphicLayer.OutLine, the list that the line handler below
                        // indexes.
                        Linecell.SETLineList(item, DrawData.GraphicLayer.OutLine, PData);
                                                // Index names the Background entry that changed. For
                                                // example, with Index 2 the undo object gets
                                                // Background[2] = Before, and every other entry
                                                // keeps the value built from DrawData.
                                                Filldell.EventPropertyChanged = (LibrarySolution.FillSetting Before, int Index) =>
                                                {
                                                    LibrarySolution.GraphicASCIIDisplay UndoData = new GraphicASCIIDisplay();
                                                    UndoData = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicASCIIDisplay>(DrawData);
                                                    // An Index outside Background's range throws here,
                                                    // before UndoListManage is reached.
                                                    UndoData.GraphicLayer.Background[Index] = Before;

                                                    LibrarySolution.GraphicASCIIDisplay RedoData = new GraphicASCIIDisplay();
                                                    RedoData = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicASCIIDisplay>(DrawData);
                                                    UndoListManage(UndoData, RedoData);
                                                };
                        // Works like the fill handler, but on GraphicLayer.OutLine. Each edit
                        // yields one undo pair for one outline entry.
                        Linecell.EventPropertyChanged = (LibrarySolution.LineSetting Before, int Index) =>
                        {
                            LibrarySolution.GraphicASCIIDisplay UndoData = new GraphicASCIIDisplay();
                            UndoData = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicASCIIDisplay>(DrawData);
                            // Only the reported OutLine entry is restored in the undo object.
                            UndoData.GraphicLayer.OutLine[Index] = Before;

                            LibrarySolution.GraphicASCIIDisplay RedoData = new GraphicASCIIDisplay();
                            RedoData = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicASCIIDisplay>(DrawData);
                            UndoListManage(UndoData, RedoData);
                        };
                        // Both handlers are attached before the flag is cleared, so the section is
                        // complete after the first expand.
                        isFirstFillDataLoad = false;
                    }
                }
                else
                {

                }
            };
            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Adds the character section for an ASCII display object, editing the indexed list
        /// GraphicLayer.Char.
        /// </summary>
        private void GraphicASCIIDisplay_Char(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicASCIIDisplay DrawData)
        {
            // This box is named CharTab, but it plays the same role as GroupBoxControl in the
            // other sections.
            PropertiGroupBox CharTab = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0600", "문자"));
            TabControl(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_TAB_CHAR), CharTab);
            
            bool isFirstCharDataLoad = true;
            // Only the first expand builds the cell. The empty else branch leaves it untouched on
            // collapse.
            CharTab.EventExpander = (bool ex) =>
            {
                if (ex)
                {
                    if (isFirstCharDataLoad)
                    {
                        // Before the cell joins the box, its character group is hidden and its
                        // inner userchar control is switched to high-quality fonts.
                        UserProper_CharSetting cell = new UserProper_CharSetting();
                        cell.isCharGroupVisble = false;
                        cell.userchar.UseHighQualityFont();
                        CharTab.AddUIElement(cell);
                        // The null arguments fill CharSetting slots for which this object gives no
                        // reference key. The vector-font, bitmap-font and blink keys take the
                        // remaining positions in order.
                        RefControlSetting.CharSetting(DrawDataRefs, PData.TargetMachine, cell,
                        null,
                       LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_FONTTYPE,
                        null,
                       LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_FONTNAME,
                       LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_FONTSIZE,
                       LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_FONTHSTRECH,
                       LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_FONTFORECOLOR,
                       LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_FONTBACKCOLOR,
                       LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_HORI,
                       LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_VERTI,
                       LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_BOLD,
                       LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_FONTITALIC,
                       LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_STRIKETHOUGHT,
                       LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_UNDERLINE,
                       LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_MARGIN,
                       null,
                       LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_FONTNAME,
                       LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_FONTSIZEX,
                       LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_FONTSIZEY,
                       LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_FONTFORECOLOR,
                       LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                       LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_HORI,
                       LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_VERTI,
                       LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                       LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                       LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_MARGIN,

                        LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BLINK_GROUPBOX,
                        LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BLINK_USEED,
                        LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BLINK_SPEED
                        );

                        // Loads GraphicLayer.Char and restricts the editor to a single data type,
                        // CharDataType.Text.
                        cell.SETCharList(item, PData, DrawData.GraphicLayer.Char, new List<LibrarySolution.CharDataType> { CharDataType.Text });
                        // Index names the Char entry that changed. For example, with Index 0 the
                        // undo object gets Char[0] = Before and the other entries as built from
                        // DrawData.
                        cell.EventPropertyChanged = (LibrarySolution.CharSetting Before, int Index) =>
                        {
                            LibrarySolution.GraphicASCIIDisplay UndoData = new GraphicASCIIDisplay();
                            UndoData = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicASCIIDisplay>(DrawData);
                            UndoData.GraphicLayer.Char[Index] = Before;

                            LibrarySolution.GraphicASCIIDisplay RedoData = new GraphicASCIIDisplay();
                            RedoData = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicASCIIDisplay>(DrawData);
                            // Each reported character edit adds one undo pair.
                            UndoListManage(UndoData, RedoData);
                        };
                        isFirstCharDataLoad = false;
                    }
                }
                else
                {

                }
            };
            MainSp.Children.Add(CharTab);
        }

        /// <summary>
        /// Adds the security section for an ASCII display object. It edits DrawData.Common through
        /// a common-setting cell that is limited to its Auth view.
        /// </summary>
        private void GraphicASCIIDisplay_SECURITY(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicASCIIDisplay DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0601", "보안"));
            TabControl(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_TAB_SECURITY), GroupBoxControl);
            
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (bool isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommonSetting cell = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(cell);

                        // A single ReferenceStruct with IsVisble false is built here and handed to
                        // all four no-auth-window setters below.
                        ReferenceStruct DefaultData = new ReferenceStruct();
                        DefaultData.IsVisble = false;
                        // These setters run before Security_Auth, which is then given reference
                        // keys for three of the same no-auth-window entries.
                        cell.SET_OBJECTAUTH_USENOAUTHWINDOW(DefaultData);
                        cell.SET_OBJECTAUTH_NOAUTHWINDOWID(DefaultData);
                        cell.SET_OBJECTAUTH_NOAUTHWINDOWIDBUTTON(DefaultData);
                        cell.SET_OBJECTAUTH_NOAUTHGROUP(DefaultData);

                        // Binds the object-auth keys (group box, rank, only-one check, save-hide
                        // and the no-auth-window entries) in Security_Auth's order.
                        RefControlSetting.Security_Auth(DrawDataRefs, PData.TargetMachine, cell,
                          LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_OBJECTAUTH_GROUPBOX,
                           LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_OBJECTAUTH_RANK,
                            LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_OBJECTAUTH_ONLYONECHECK,
                          LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_OBJECTAUTH_USESAVEHIDE,
                          LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_OBJECTAUTH_USENOAUTHWINDOW,
                          LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_OBJECTAUTH_NOAUTHWINDOWID,
                          LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                        // The views list holds only Auth, which selects the part of the
                        // common-setting cell this section loads.
                        cell.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>()
                        {
                            UserProper_CommonSetting.CommonSettingViews.Auth
                        });
                        // Before is the whole CommonSetting prior to the edit, so undo restores
                        // all of Common, not just the auth part.
                        cell.EventPropertyChanged = (LibrarySolution.CommonSetting Before) =>
                        {
                            LibrarySolution.GraphicASCIIDisplay UndoData = new GraphicASCIIDisplay();
                            UndoData = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicASCIIDisplay>(DrawData);
                            UndoData.Common = Before;

                            LibrarySolution.GraphicASCIIDisplay RedoData = new GraphicASCIIDisplay();
                            RedoData = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicASCIIDisplay>(DrawData);
                            UndoListManage(UndoData, RedoData);
                        };
                        // The flag is cleared after the defaults, key binding, load and handler
                        // are all in place.
                        isFirstLoad = false;
                    }
                }
            };
            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Adds the interlock section for an ASCII display object, using the same common-setting
        /// cell as security but limited to its Visble view.
        /// </summary>
        private void GraphicASCIIDisplay_INTERLOCK(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicASCIIDisplay DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0602", "인터락"));
            TabControl(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_TAB_INTERLOCK), GroupBoxControl);
            
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (bool isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommonSetting cell = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(cell);
                        // Binds the interlock display keys: group box, use condition, trans type,
                        // bit number and area number.
                        RefControlSetting.interLock_Display(DrawDataRefs, PData.TargetMachine, cell,
                            LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_INTERLOCK_DISPLAY_GROUPBOX,
                            LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_INTERLOCK_DISPLAY_USECONDITION,
                            LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_INTERLOCK_DISPLAY_TRANSTYPE,
                            LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_INTERLOCK_DISPLAY_BITNUMBER,
                            LibrarySolution.ReferenceFileFunc.GRAPHICASCIIDISPLAY_INTERLOCK_DISPLAY_AREANUMBER);

                        // The cell's word-area default is a new AddressExtend carrying
                        // DrawData.Address, and it is set before Load runs.
                        cell.WordAreaDefaultData = new AddressExtend();
                        cell.WordAreaDefaultData.Address = DrawData.Address;
                        // Only the Visble view is loaded here.
                        cell.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>()
                        {
                            UserProper_CommonSetting.CommonSettingViews.Visble
                        });
                        // Security and interlock both edit DrawData.Common, so an undo from either
                        // section sets the whole Common value back to the Before it reports.
                        cell.EventPropertyChanged = (LibrarySolution.CommonSetting Before) =>
                        {
                            LibrarySolution.GraphicASCIIDisplay UndoData = new GraphicASCIIDisplay();
                            UndoData = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicASCIIDisplay>(DrawData);
                            UndoData.Common = Before;

                            LibrarySolution.GraphicASCIIDisplay RedoData = new GraphicASCIIDisplay();
                            RedoData = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicASCIIDisplay>(DrawData);
                            UndoListManage(UndoData, RedoData);
                        };
                        isFirstLoad = false;
                    }
                }
            };
            // Like every other section, this box is appended to MainSp after the method's own
            // setup.
            MainSp.Children.Add(GroupBoxControl);
        }
    }
}
