/*
 * Creates or refreshes a graphic log table's settings from a sorted list of references keyed by
 * string. Trans_GraphicLogTable works through the table layout, the character display, the first
 * background fill, the figure effects and the common settings in that order. Each part has two
 * paths. When the part already exists, its current values go through the matching
 * PropertySetFunc.TransFunc_ method and the results are written back. When the part is null or
 * empty, a new object is created and filled through the matching Init_ method. Row height and
 * column widths are derived from a rectangle built from the graphic layer's points, divided by the
 * row and column counts, so the counts are resolved before any size is computed.
 */
using System;
using sydetro;
using static sydetro.iasm;
using sydetro.Type;
using System.Xaml;
using System.Windows;
using LibrarySolution;
using System.Collections;
using System.Collections.Generic;
using DevExpress.Xpf.Core;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Automation;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        #region 마지막 Convert부분 부하를 줄이기 위한 메서드

        /// <summary>
        /// Pdata is handed only to the calls that need project data: colour, date-time, character
        /// display, fill and effect. DrawDataRefs is searched by the GRAPHICLOGTABLE_ key constants
        /// from ReferenceFileFunc. DrawData is passed by ref, so every field assigned here lands in
        /// the caller's variable, including the newly created sub-objects. DrawData.GraphicLayer
        /// must be non-null, because both table paths read its Point and the background and effect
        /// steps read it again.
        /// </summary>
        public static void Trans_GraphicLogTable(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicLogTable DrawData)
        {
            // A non-null TableSetting takes the refresh path, which keeps the per-column lists
            // unless the column count changed. A null TableSetting takes the creation path further
            // down, which builds every list from scratch.
            if (DrawData.TableSetting != null)
            {
                #region 형변환

                // The rectangle is used only for its Height and Width, which divide into row
                // height and column width. It is recomputed on each call, so the sizes follow the
                // layer's current points whenever they are recalculated.
                Rect _Rect = PointFunc.PointTransRect(DrawData.GraphicLayer.Point);

                // RowNumber and ColumnNumber are resolved first because RowHeight and tempWidth
                // below divide by them. Reading them later would size the table with the old
                // counts.
                DrawData.TableSetting.RowNumber = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICLOGTABLE_ROWNUMBER, DrawDataRefs, DrawData.TableSetting.RowNumber);
                DrawData.TableSetting.ColumnNumber = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICLOGTABLE_COLUMNNUMBER, DrawDataRefs, DrawData.TableSetting.ColumnNumber);

                // The quotient is truncated by the int cast. For example, a height of 305 with 10
                // rows gives 30.5, which is stored as 30, so the last pixels of the rectangle are
                // not covered by rows.
                DrawData.TableSetting.RowHeight = (int)(_Rect.Height / DrawData.TableSetting.RowNumber);
                // The enum is passed as an int and the returned number is cast back. A C# enum
                // cast does not check that the number is a defined LoggingTrendDisplayOrder
                // member.
                DrawData.TableSetting.SortData = (LoggingTrendDisplayOrder)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICLOGTABLE_SORTDATA, DrawDataRefs, (int)DrawData.TableSetting.SortData);

                // The colour helpers take Pdata, then the references, then the key, then the
                // value. The number, bool and enum helpers take the key first, then the
                // references, then the value. Keep this order in mind when adding a property.
                DrawData.TableSetting.TableLineColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_TABLELINECOLOR, DrawData.TableSetting.TableLineColor);
                DrawData.TableSetting.TableLineThickness = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICLOGTABLE_TABLELINETHICKNESS, DrawDataRefs, DrawData.TableSetting.TableLineThickness);

                // On the refresh path a null DateTimeDisplay stays null and gets no reference
                // values. Only the creation path allocates one when it is missing.
                if (DrawData.TableSetting.DateTimeDisplay != null)
                {
                    PropertySetFunc.TransFunc_DateTimeDisplayInfo(Pdata, DrawData.TableSetting.DateTimeDisplay, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_DATETIMETYPE
                                                                  , ReferenceFileFunc.GRAPHICLOGTABLE_DISPLAYDATETYPE
                                                                  , ReferenceFileFunc.GRAPHICLOGTABLE_DISPLAYTIMETYPE
                                                                  , ReferenceFileFunc.GRAPHICLOGTABLE_ISDAY, ReferenceFileFunc.GRAPHICLOGTABLE_ISZEROFILL);
                }

                // UseNumberDisplay is resolved before the width rebuild below, because it decides
                // whether column 0 gets a share of the width or 0.
                DrawData.TableSetting.UseNumberDisplay = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICLOGTABLE_USENUMBERDISPLAY, DrawDataRefs, DrawData.TableSetting.UseNumberDisplay);

                // This uses the ColumnNumber just resolved. For example, a width of 500 and a new
                // count of 4 gives 125 per column.
                double tempWidth = _Rect.Width / DrawData.TableSetting.ColumnNumber;
                DrawData.TableSetting.HeaderType = (TableHeaderTitleTypes)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICLOGTABLE_ISCOLUMNRESOURCETEXT, DrawDataRefs, (int)DrawData.TableSetting.HeaderType);

               

                // The column count changing through the references is detected by comparing it
                // with the length of ColumnWidth. Only then are the width, header and number-format
                // lists rebuilt to the new count, so an unchanged table keeps its per-column settings
                // untouched.
                if (DrawData.TableSetting.ColumnNumber != DrawData.TableSetting.ColumnWidth.Count)
                {
                    //ColumnHeaderText
                    TableHeaderSetting[] cht_arry = DrawData.TableSetting.ColumnHeaderText.ToArray();

                    // Both lists are emptied before the loop re-adds exactly ColumnNumber entries
                    // to each. Without the clearing, old entries would stay in front of the new
                    // ones and the lists would no longer line up with the columns.
                    if (DrawData.TableSetting.ColumnHeaderText.Count != 0) DrawData.TableSetting.ColumnHeaderText.Clear();
                    if (DrawData.TableSetting.ColumnWidth.Count != 0) DrawData.TableSetting.ColumnWidth.Clear();

                    // Headers are kept by position up to the new count. Extra old ones are
                    // dropped, and new columns get an empty static text. For example, going from 3
                    // to 5 columns keeps headers 0 to 2 and adds two empty ones. The widths are
                    // rebuilt as in the initialisation branch: an equal share per column, and 0
                    // for the number column when number display is off.
                    for (int i = 0; i < DrawData.TableSetting.ColumnNumber; i++)
                    {
                        DrawData.TableSetting.ColumnWidth.Add(i == 0 && !DrawData.TableSetting.UseNumberDisplay ? 0 : (int)tempWidth);
                        if (cht_arry.Length > i) DrawData.TableSetting.ColumnHeaderText.Add(cht_arry[i]);
                        else DrawData.TableSetting.ColumnHeaderText.Add(new TableHeaderSetting() { StaticText = "" });
                    }

                    //ColumnDisplayInfos
                    if (DrawData.TableSetting.ColumnNumber > 2)
                    {
                        // The old number formats are copied out before clearing, so entries that
                        // still fit can be reused and refreshed. Entry i - 2 holds column i's format.
                        LogTableNumberDisplay[] cdi_arry = DrawData.TableSetting.ColumnDisplayInfos.ToArray();

                        // This list is cleared only after the array above has been taken from it,
                        // so the loop can still read the old formats by position.
                        if (DrawData.TableSetting.ColumnDisplayInfos.Count != 0) DrawData.TableSetting.ColumnDisplayInfos.Clear();

                        // Columns 0 and 1 carry no number format. The list therefore ends with
                        // ColumnNumber - 2 entries. When the new count is 2 or less this whole
                        // block is skipped, and ColumnDisplayInfos keeps whatever entries it had
                        // before.
                        for (int i = 2; i < DrawData.TableSetting.ColumnNumber; i++)
                        {
                            // For example, going from 5 columns (3 formats) to 4 columns reuses
                            // old entries 0 and 1 and drops entry 2. Going from 5 to 6 columns
                            // reuses entries 0 to 2, and column 5 gets a new entry from the else
                            // branch.
                            if (cdi_arry.Length > i - 2)
                            {
                                LogTableNumberDisplay cdi = cdi_arry[i - 2];
                                // A reused entry keeps its LogIndex. Its three format fields go
                                // through the TransFunc_ helpers with the entry's own current
                                // values as input. Every column looks up the same three keys, so
                                // any difference between columns comes only from those current
                                // values.
                                cdi.NumberDisplay.DecimalPointNumber = (uint)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICLOGTABLE_DECIMALPOINTNUMBER, DrawDataRefs, cdi.NumberDisplay.DecimalPointNumber);
                                cdi.NumberDisplay.ToZeroString = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICLOGTABLE_TOZEROSTRING, DrawDataRefs, cdi.NumberDisplay.ToZeroString);
                                cdi.NumberDisplay.DisplayType = (NumberDisplayType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICLOGTABLE_DISPLAYTYPE, DrawDataRefs, (int)cdi.NumberDisplay.DisplayType);

                                DrawData.TableSetting.ColumnDisplayInfos.Add(cdi);
                            }
                            else
                            {
                                // A column that had no earlier format starts from a fresh
                                // NumberExpressionType and goes through the Init_ helpers, in the
                                // same way as the creation path below. Its LogIndex is set to 0.
                                NumberExpressionType net = new NumberExpressionType();
                                net.DecimalPointNumber = (uint)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGTABLE_DECIMALPOINTNUMBER, DrawDataRefs, net.DecimalPointNumber);
                                net.ToZeroString = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICLOGTABLE_TOZEROSTRING, DrawDataRefs, net.ToZeroString);
                                net.DisplayType = (NumberDisplayType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGTABLE_DISPLAYTYPE, DrawDataRefs, (int)net.DisplayType);
                                DrawData.TableSetting.ColumnDisplayInfos.Add(new LogTableNumberDisplay() { LogIndex = 0, NumberDisplay = net });
                            }
                        }
                    }
                }

                #endregion
            }
            else
            {
                #region TableSetting 초기화 설정

                // The new LogTableSetting's own field values are passed as the current values to
                // each Init_ call. The loop below calls Add on ColumnWidth, ColumnHeaderText and
                // ColumnDisplayInfos without a null check, so it relies on the constructor
                // creating those lists.
                DrawData.TableSetting = new LogTableSetting();

                Rect _Rect = PointFunc.PointTransRect(DrawData.GraphicLayer.Point);

                // The counts are resolved before RowHeight and tempWidth, in the same order and
                // for the same reason as on the refresh path.
                DrawData.TableSetting.RowNumber = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGTABLE_ROWNUMBER, DrawDataRefs, DrawData.TableSetting.RowNumber);
                DrawData.TableSetting.ColumnNumber = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGTABLE_COLUMNNUMBER, DrawDataRefs, DrawData.TableSetting.ColumnNumber);

                // The same truncating division as the refresh path: for example, a height of 200
                // with 8 rows gives 25.
                DrawData.TableSetting.RowHeight = (int)(_Rect.Height / DrawData.TableSetting.RowNumber);
                DrawData.TableSetting.SortData = (LoggingTrendDisplayOrder)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGTABLE_SORTDATA, DrawDataRefs, (int)DrawData.TableSetting.SortData);

                // This is the creation counterpart of the colour lookup above, with the same
                // argument order.
                DrawData.TableSetting.TableLineColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_TABLELINECOLOR, DrawData.TableSetting.TableLineColor);
                DrawData.TableSetting.TableLineThickness = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGTABLE_TABLELINETHICKNESS, DrawDataRefs, DrawData.TableSetting.TableLineThickness);

                // Unlike the refresh path, this path makes sure a DateTimeDisplayInfo exists, so
                // Init_DateTimeDisplayInfo always receives a non-null object.
                if (DrawData.TableSetting.DateTimeDisplay == null) DrawData.TableSetting.DateTimeDisplay = new DateTimeDisplayInfo();

                PropertySetFunc.Init_DateTimeDisplayInfo(Pdata, DrawData.TableSetting.DateTimeDisplay, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_DATETIMETYPE
                                                             , ReferenceFileFunc.GRAPHICLOGTABLE_DISPLAYDATETYPE
                                                             , ReferenceFileFunc.GRAPHICLOGTABLE_DISPLAYTIMETYPE
                                                             , ReferenceFileFunc.GRAPHICLOGTABLE_ISDAY, ReferenceFileFunc.GRAPHICLOGTABLE_ISZEROFILL);

                // Resolved before the width loop, because the first column's width depends on it.
                DrawData.TableSetting.UseNumberDisplay = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICLOGTABLE_USENUMBERDISPLAY, DrawDataRefs, DrawData.TableSetting.UseNumberDisplay);

                // For example, a width of 600 and 4 columns gives 150 for each column. Column 0
                // gets 0 instead when number display is off.
                double tempWidth = _Rect.Width / DrawData.TableSetting.ColumnNumber;
                DrawData.TableSetting.HeaderType = (TableHeaderTitleTypes)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGTABLE_ISCOLUMNRESOURCETEXT, DrawDataRefs, (int)DrawData.TableSetting.HeaderType);

                // index numbers only the value columns, starting at 1. It is advanced only in the
                // else branch, so the number and date columns do not use up a number.
                int index = 1;
                for (int i = 0; i < DrawData.TableSetting.ColumnNumber; i++)
                {
                    // Column 0's width is the only one that depends on UseNumberDisplay. A zero
                    // width hides that column without removing it, so the column positions and
                    // header order stay the same.
                    if (i == 0)
                    {
                        // The cast to int drops the fractional part, so widths are
                        // whole units. For example, 166.67 is stored as 166.0.
                        if (DrawData.TableSetting.UseNumberDisplay) DrawData.TableSetting.ColumnWidth.Add((int)tempWidth);
                        else DrawData.TableSetting.ColumnWidth.Add(0);
                    }
                    else
                    {
                        DrawData.TableSetting.ColumnWidth.Add((int)tempWidth);
                    }

                    // Column 0 and column 1 get fixed resource headers. Every later column gets
                    // the value resource text followed by index. For example, with 5 columns,
                    // columns 2, 3 and 4 end in 1, 2 and 3.
                    if (i == 0) DrawData.TableSetting.ColumnHeaderText.Add(new TableHeaderSetting() { StaticText = Module.GetAppResource("__SYS_0017", "번호", "", "", "") });
                    else if (i == 1) DrawData.TableSetting.ColumnHeaderText.Add(new TableHeaderSetting() { StaticText = Module.GetAppResource("__SYS_0018", "날짜", "", "", "") });
                    else
                    {
                        DrawData.TableSetting.ColumnHeaderText.Add(new TableHeaderSetting() { StaticText = Module.GetAppResource("__SYS_0019", "값", "", "", "") + index });
                        index++;
                    }

                    // A format entry is added for each column after the first two. This keeps
                    // ColumnDisplayInfos entry i - 2 lined up with column i, which is the same
                    // pairing the refresh path relies on.
                    if (i > 1)
                    {
                        NumberExpressionType net = new NumberExpressionType();
                        net.DecimalPointNumber = (uint)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGTABLE_DECIMALPOINTNUMBER, DrawDataRefs, net.DecimalPointNumber);
                        net.ToZeroString = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICLOGTABLE_TOZEROSTRING, DrawDataRefs, net.ToZeroString);
                        net.DisplayType = (NumberDisplayType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGTABLE_DISPLAYTYPE, DrawDataRefs, (int)net.DisplayType);
                        DrawData.TableSetting.ColumnDisplayInfos.Add(new LogTableNumberDisplay() { LogIndex = 0, NumberDisplay = net });
                    }
                }

                #endregion
            }

            #region CharDisplay

            // The character display follows the same rule as the table: refresh when present,
            // create and initialise when null. The two calls take the same key list in the same
            // order, so a key added to one must be added to the other in the same position.
            if (DrawData.CharDisplay != null)
            {
                PropertySetFunc.TransFunc_CharDisplay(Pdata, DrawData.CharDisplay, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_FONTTYPE
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_FONTNAME
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_FONTSIZE
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_FONTHSTRECH
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_FONTFORECOLOR
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_FONTBACKCOLOR
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_HORI
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_VERTI
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_BOLD
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_FONTITALIC
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_STRIKETHOUGHT
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_UNDERLINE
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_MARGIN
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_BITMAP_FONTNAME
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_BITMAP_FONTSIZEX
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_BITMAP_FONTSIZEY
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_BITMAP_FONTFORECOLOR
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_BITMAP_FONTBACKCOLOR
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_BITMAP_HORI
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_BITMAP_VERTI
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_BITMAP_SAMLLFONTSIZE
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_BITMAP_LARGEFONTSIZE
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_BITMAP_MARGIN
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BLINK_GROUPBOX
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BLINK_USEED
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BLINK_SPEED);
            }
            else
            {
                // The new display comes from the Display member of the value that
                // CoreCharSettingFontType returns for Pdata, false and ModelFontKinds.ALL.
                // Init_CharDisplay then applies the references on top of it.
                DrawData.CharDisplay = PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL).Display;

                PropertySetFunc.Init_CharDisplay(Pdata, DrawData.CharDisplay, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_FONTTYPE
                                                              , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_FONTNAME
                                                              , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_FONTSIZE
                                                              , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_FONTHSTRECH
                                                              , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_FONTFORECOLOR
                                                              , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_FONTBACKCOLOR
                                                              , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_HORI
                                                              , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_VERTI
                                                              , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_BOLD
                                                              , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_FONTITALIC
                                                              , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_STRIKETHOUGHT
                                                              , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_UNDERLINE
                                                              , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_MARGIN
                                                              , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_BITMAP_FONTNAME
                                                              , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_BITMAP_FONTSIZEX
                                                              , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_BITMAP_FONTSIZEY
                                                              , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_BITMAP_FONTFORECOLOR
                                                              , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_BITMAP_FONTBACKCOLOR
                                                              , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_BITMAP_HORI
                                                              , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_BITMAP_VERTI
                                                              , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_BITMAP_SAMLLFONTSIZE
                                                              , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_BITMAP_LARGEFONTSIZE
                                                              , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_BITMAP_MARGIN
                                                              , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BLINK_GROUPBOX
                                                              , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BLINK_USEED
                                                              , ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BLINK_SPEED);
            }

            #endregion

            #region Background

            // Only the first fill in Background goes through the references, and any further fills
            // are left unchanged. The list itself must be non-null, because an empty list, not
            // null, is what selects the creation branch.
            if (DrawData.GraphicLayer.Background.Count != 0)
            {
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_GROUPBOX
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_TYPE
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_SOLIDFILL
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_GRADIENT
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_PATTERN
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_PATTERNFORECOLOR
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_PATTERNBACKCOLOR
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_DEFAULTLIBRARY
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_IMAGEIMAGESTRECH
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_VECTORIMAGESTRECH
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_DEFAULTLIBESTRECH
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_PROJECTFIND
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_FIND
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_VECTOR_PROJECTFIND
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_VECTOR_FIND
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_GIF_PROJECTFIND
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_GIF_FIND
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_GIF_EDIT
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_DEFALUTLIB
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_PART_PROJECTFIND
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_PART_FIND
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_BASESHAPEFRAMECOLOR
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_BASESHAPEFLATECOLOR
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_BASESHAPETYPE
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_MASK_GROUPBOX
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_MASK_TYPE
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_MASK_PATTERN
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_BLINK_GROUPBOX
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_BLINK_USEED
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_BLINK_SPEED);
            }
            else
            {
                // The new list holds exactly one FillSetting, so the Background[0] access on the
                // next line always has an element to read.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>(null) { new FillSetting() };

                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_GROUPBOX
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_TYPE
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_SOLIDFILL
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_GRADIENT
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_PATTERN
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_PATTERNFORECOLOR
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_PATTERNBACKCOLOR
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_DEFAULTLIBRARY
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_IMAGEIMAGESTRECH
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_VECTORIMAGESTRECH
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_DEFAULTLIBESTRECH
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_PROJECTFIND
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_FIND
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_VECTOR_PROJECTFIND
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_VECTOR_FIND
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_GIF_PROJECTFIND
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_GIF_FIND
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_GIF_EDIT
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_DEFALUTLIB
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_PART_PROJECTFIND
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_PART_FIND
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_BASESHAPEFRAMECOLOR
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_BASESHAPEFLATECOLOR
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_BASESHAPETYPE
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_MASK_GROUPBOX
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_MASK_TYPE
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_MASK_PATTERN
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_BLINK_GROUPBOX
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_BLINK_USEED
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_BLINK_SPEED);
            }

            #endregion

            #region FigureEffects

            // A null FigureEffects gets a new CommonEffect before initialisation. Otherwise the
            // existing shadow and blink settings go through the TransFunc_ helper. Both calls use
            // the same eight keys.
            if (DrawData.GraphicLayer.FigureEffects != null)
            {
                PropertySetFunc.TransFunc_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_COMMEFFECT_SHADOW_USED
                                                                 , ReferenceFileFunc.GRAPHICLOGTABLE_COMMEFFECT_SHADOW_GROUPBOX
                                                                 , ReferenceFileFunc.GRAPHICLOGTABLE_COMMEFFECT_SHADOW_COLOR
                                                                 , ReferenceFileFunc.GRAPHICLOGTABLE_COMMEFFECT_SHADOW_DISTANCE
                                                                 , ReferenceFileFunc.GRAPHICLOGTABLE_COMMEFFECT_SHADOW_DIRECT
                                                                 , ReferenceFileFunc.GRAPHICLOGTABLE_COMMEFFECT_BLINK_GROUPBOX
                                                                 , ReferenceFileFunc.GRAPHICLOGTABLE_COMMEFFECT_BLINK_USEED
                                                                 , ReferenceFileFunc.GRAPHICLOGTABLE_COMMEFFECT_BLINK_SPEED);
            }
            else
            {
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();

                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_COMMEFFECT_SHADOW_USED
                                                                 , ReferenceFileFunc.GRAPHICLOGTABLE_COMMEFFECT_SHADOW_GROUPBOX
                                                                 , ReferenceFileFunc.GRAPHICLOGTABLE_COMMEFFECT_SHADOW_COLOR
                                                                 , ReferenceFileFunc.GRAPHICLOGTABLE_COMMEFFECT_SHADOW_DISTANCE
                                                                 , ReferenceFileFunc.GRAPHICLOGTABLE_COMMEFFECT_SHADOW_DIRECT
                                                                 , ReferenceFileFunc.GRAPHICLOGTABLE_COMMEFFECT_BLINK_GROUPBOX
                                                                 , ReferenceFileFunc.GRAPHICLOGTABLE_COMMEFFECT_BLINK_USEED
                                                                 , ReferenceFileFunc.GRAPHICLOGTABLE_COMMEFFECT_BLINK_SPEED);
            }

            #endregion

            #region CommonSetting            

            // The common settings cover four groups in a fixed order: object authority, interlock
            // display, script input and script output. Each group has a TransFunc_ and an Init_
            // variant. Unlike the calls above, these take the references first and no Pdata.
            if (DrawData.Common != null)
            {
                PropertySetFunc.TransFunc_Security_Auth(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICLOGTABLE_OBJECTAUTH_GROUPBOX
                                                              , ReferenceFileFunc.GRAPHICLOGTABLE_OBJECTAUTH_RANK
                                                              , ReferenceFileFunc.GRAPHICLOGTABLE_OBJECTAUTH_ONLYONECHECK
                                                              , ReferenceFileFunc.GRAPHICLOGTABLE_OBJECTAUTH_USESAVEHIDE
                                                              , ReferenceFileFunc.GRAPHICLOGTABLE_OBJECTAUTH_USENOAUTHWINDOW
                                                              , ReferenceFileFunc.GRAPHICLOGTABLE_OBJECTAUTH_NOAUTHWINDOWID
                                                              , ReferenceFileFunc.GRAPHICLOGTABLE_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                // The interlock display group is applied after the authority group on both paths,
                // using the same five keys.
                PropertySetFunc.TransFunc_InterLock_Display(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICLOGTABLE_INTERLOCK_DISPLAY_GROUPBOX
                                                                , ReferenceFileFunc.GRAPHICLOGTABLE_INTERLOCK_DISPLAY_USECONDITION
                                                                , ReferenceFileFunc.GRAPHICLOGTABLE_INTERLOCK_DISPLAY_TRANSTYPE
                                                                , ReferenceFileFunc.GRAPHICLOGTABLE_INTERLOCK_DISPLAY_BITNUMBER
                                                                , ReferenceFileFunc.GRAPHICLOGTABLE_INTERLOCK_DISPLAY_AREANUMBER);

                // The script input and output groups each use a group-box key and a use key, with
                // the same pair of calls on both paths.
                PropertySetFunc.TransFunc_Script_Input(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICLOGTABLE_SCRIPT_INPUT_GROUPBOX
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_SCRIPT_INPUT_USE);
                PropertySetFunc.TransFunc_Script_Output(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICLOGTABLE_SCRIPT_OUTPUT_GROUPBOX
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_SCRIPT_OUTPUT_USE);

            }
            else
            {
                // A fresh CommonSetting is created before the four Init_ calls, because every one
                // of them writes into DrawData.Common and needs it to be non-null.
                DrawData.Common = new CommonSetting();
                
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICLOGTABLE_OBJECTAUTH_GROUPBOX
                                                              , ReferenceFileFunc.GRAPHICLOGTABLE_OBJECTAUTH_RANK
                                                              , ReferenceFileFunc.GRAPHICLOGTABLE_OBJECTAUTH_ONLYONECHECK
                                                              , ReferenceFileFunc.GRAPHICLOGTABLE_OBJECTAUTH_USESAVEHIDE
                                                              , ReferenceFileFunc.GRAPHICLOGTABLE_OBJECTAUTH_USENOAUTHWINDOW
                                                              , ReferenceFileFunc.GRAPHICLOGTABLE_OBJECTAUTH_NOAUTHWINDOWID
                                                              , ReferenceFileFunc.GRAPHICLOGTABLE_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICLOGTABLE_INTERLOCK_DISPLAY_GROUPBOX
                                                                , ReferenceFileFunc.GRAPHICLOGTABLE_INTERLOCK_DISPLAY_USECONDITION
                                                                , ReferenceFileFunc.GRAPHICLOGTABLE_INTERLOCK_DISPLAY_TRANSTYPE
                                                                , ReferenceFileFunc.GRAPHICLOGTABLE_INTERLOCK_DISPLAY_BITNUMBER
                                                                , ReferenceFileFunc.GRAPHICLOGTABLE_INTERLOCK_DISPLAY_AREANUMBER);

                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICLOGTABLE_SCRIPT_INPUT_GROUPBOX
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_SCRIPT_INPUT_USE);
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICLOGTABLE_SCRIPT_OUTPUT_GROUPBOX
                                                               , ReferenceFileFunc.GRAPHICLOGTABLE_SCRIPT_OUTPUT_USE);
            }            

            #endregion
        }

        #endregion
    }
}
