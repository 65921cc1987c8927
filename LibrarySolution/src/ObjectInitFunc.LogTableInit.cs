/*
 * Fills in the missing parts of a graphic log table's drawing data from the reference list
 * DrawDataRefs, using PropertySetFunc helpers with ReferenceFileFunc keys. Each block runs only
 * when its part is null (for the background, when the list is empty), so parts that already exist
 * are left as they are. The table block is the only one that also computes geometry: it splits the
 * Area rectangle into row height and column widths and builds one number format for each value
 * column. Pdata goes to the helpers that set colors, date display, fills, fonts and effects.
 */
using sydetro;
using static sydetro.iasm;
using sydetro.Base;
using sydetro.Type;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        #region 스마트 객체
        #region GraphicLogTable
        /// <summary>
        /// 그래프형 로그 테이블 DRAW 초기화
        /// </summary>
        /// <param name="Pdata"></param>
        /// <param name="DrawDataRefs"></param>
        /// <param name="DrawData"></param>
        public static void init_GraphicLogTable(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicLogTable DrawData, Rect Area)
        {
            // Layer 객체는 반드시 초기화가 필요하며, 없을 시 새로 만든다.
            if (DrawData.GraphicLayer == null)
                DrawData.GraphicLayer = new GraphicsLayer();

            // The angle holder is created empty and nothing is read for it from DrawDataRefs; it
            // is checked after the layer, so a layer that was passed in without an angle gets one
            // as well.
            if (DrawData.GraphicLayer.Angle == null)
                DrawData.GraphicLayer.Angle = new AngleInfo();

            // TableSetting 초기화
            if (DrawData.TableSetting == null)
            {
                // The whole table block runs only when no setting exists yet, so row height and
                // column widths come from Area once, at creation; an existing TableSetting keeps
                // its sizes whatever Area is passed later.
                DrawData.TableSetting = new LogTableSetting();

                // Rect is a value type, so DragBoxArea is a local copy of Area, used only for the
                // size arithmetic below.
                Rect DragBoxArea = Area;

                //행번호, 열 번호, 행 Height 
                DrawData.TableSetting.RowNumber = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGTABLE_ROWNUMBER, DrawDataRefs, DrawData.TableSetting.RowNumber);
                // Each Init_NumberCheck call gets a key, the reference list and the field's
                // current value, and its result is cast back to the field's type; both counts are
                // read here because the height and width below are divided by them.
                DrawData.TableSetting.ColumnNumber = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGTABLE_COLUMNNUMBER, DrawDataRefs, DrawData.TableSetting.ColumnNumber);
                // The area height is split evenly among the rows and truncated: a height of 300
                // with 12 rows gives 25, and 310 with 12 rows also gives 25 (25.83 truncated), so
                // the rows may fall short of the area.
                DrawData.TableSetting.RowHeight = (int)(DragBoxArea.Height / DrawData.TableSetting.RowNumber);

                //Sorting 방식
                DrawData.TableSetting.SortData = (LoggingTrendDisplayOrder)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGTABLE_SORTDATA, DrawDataRefs, DrawData.TableSetting.SortData.ToInteger());

                //색상, 선굵기
                DrawData.TableSetting.TableLineColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_TABLELINECOLOR, DrawData.TableSetting.TableLineColor);
                // The line color needs Pdata but the thickness does not; the thickness is cast to
                // int like the counts above.
                DrawData.TableSetting.TableLineThickness = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGTABLE_TABLELINETHICKNESS, DrawDataRefs, DrawData.TableSetting.TableLineThickness);

                //DateTimeDisplayType
                if (DrawData.TableSetting.DateTimeDisplay == null)
                    DrawData.TableSetting.DateTimeDisplay = new DateTimeDisplayInfo();
                // The helper fills the DateTimeDisplayInfo passed to it from the five keys, so the
                // object must exist before the call, and the null check creates it if the new
                // setting has none.
                PropertySetFunc.Init_DateTimeDisplayInfo(Pdata, DrawData.TableSetting.DateTimeDisplay,
                                                                DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_DATETIMETYPE,
                                                                              ReferenceFileFunc.GRAPHICLOGTABLE_DISPLAYDATETYPE,
                                                                              ReferenceFileFunc.GRAPHICLOGTABLE_DISPLAYTIMETYPE,
                                                                              ReferenceFileFunc.GRAPHICLOGTABLE_ISDAY,
                                                                              ReferenceFileFunc.GRAPHICLOGTABLE_ISZEROFILL);

                // NumberDisplayType표기 여부
                // 번호 사용중지 시 번호 Column width는 0으로 설정
                DrawData.TableSetting.UseNumberDisplay = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICLOGTABLE_USENUMBERDISPLAY, DrawDataRefs, DrawData.TableSetting.UseNumberDisplay);

                //Column Width, Number Display Type 기본 Set
                //ColumnWidth
                double ColumnWidth = DragBoxArea.Width / DrawData.TableSetting.ColumnNumber;

                //ColumnHeaderTextResource
                DrawData.TableSetting.HeaderType = (TableHeaderTitleTypes)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGTABLE_ISCOLUMNRESOURCETEXT, DrawDataRefs, DrawData.TableSetting.HeaderType.ToInteger());

                // No counts only the value columns, so the header at index 2 ends in 1, the next
                // in 2, and so on, no matter what the loop index is.
                int No = 1;

                // Each pass adds to three lists: a width for every column, a header for every
                // column, and a number format for every column from index 2 on. With 5 columns
                // that gives 5 widths, 5 headers and 3 formats. These Add calls need the lists on
                // a new LogTableSetting to be non-null.
                for (int i = 0; i < DrawData.TableSetting.ColumnNumber; i++)
                {
                    // Column 0 is the number column. It gets the normal share when
                    // UseNumberDisplay is on and 0 when it is off, which is why that flag is read
                    // before the loop. An area 500 wide with 4 columns gives 125 for each column,
                    // or 0, 125, 125, 125 with numbers off; the space freed is not given to the
                    // other columns.
                    if (i == 0)
                    {
                        if (DrawData.TableSetting.UseNumberDisplay)
                            DrawData.TableSetting.ColumnWidth.Add((int)ColumnWidth);
                        else
                            DrawData.TableSetting.ColumnWidth.Add(0);
                    }
                    else
                    {
                        // The share is truncated for each column: an area 310 wide with 4 columns
                        // gives 77 per column and 308 in total.
                        DrawData.TableSetting.ColumnWidth.Add((int)ColumnWidth);
                    }

                    // Headers depend only on position: index 0 is the number column, index 1 the
                    // date column, and every later column a value column. Each text comes from
                    // Module.GetAppResource, called with a resource key and a Korean text meaning
                    // number, date or value.
                    if (i == 0)
                        DrawData.TableSetting.ColumnHeaderText.Add(new TableHeaderSetting() { StaticText = Module.GetAppResource("__SYS_0017", "번호", "", "", "") });
                    else if (i == 1)
                        DrawData.TableSetting.ColumnHeaderText.Add(new TableHeaderSetting() { StaticText = Module.GetAppResource("__SYS_0018", "날짜", "", "", "") });
                    else
                    {
                        // A value header is the value text with the running No appended, so with 5
                        // columns the last three headers end in 1, 2 and 3.
                        DrawData.TableSetting.ColumnHeaderText.Add(new TableHeaderSetting() { StaticText = Module.GetAppResource("__SYS_0019", "값", "", "", "") + No.ToString() });
                        No++;
                    }

                    // Only columns at index 2 and up get a number display entry, so
                    // ColumnDisplayInfos holds two entries fewer than the column count, and its
                    // entry k belongs to column k + 2.
                    if (i > 1)
                    {
                        // A new NumberExpressionType is made for each column, so no two columns
                        // share a format object. All of them are read from the same keys and so
                        // start with the same settings.
                        NumberExpressionType _numType = new NumberExpressionType();

                        // Decimal places, zero-string handling and display type each take the new
                        // object's own current value along with their key.
                        _numType.DecimalPointNumber = (uint)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGTABLE_DECIMALPOINTNUMBER, DrawDataRefs, _numType.DecimalPointNumber);
                        _numType.ToZeroString = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICLOGTABLE_TOZEROSTRING, DrawDataRefs, _numType.ToZeroString);
                        _numType.DisplayType = (NumberDisplayType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGTABLE_DISPLAYTYPE, DrawDataRefs, _numType.DisplayType.ToInteger());

                        // LogIndex starts at 0 for every value column.
                        DrawData.TableSetting.ColumnDisplayInfos.Add(new LogTableNumberDisplay() { LogIndex = 0, NumberDisplay = _numType });
                    }
                }

                // With two or fewer columns the list is empty and this step does nothing.
                // Otherwise the integer digit count is applied in a second pass over the finished
                // list, so every value column gets the same value for it.
                if (DrawData.TableSetting.ColumnDisplayInfos.Count > 0)
                {
                    foreach (LogTableNumberDisplay _display in DrawData.TableSetting.ColumnDisplayInfos)
                    {
                        // Each entry's IntegerNumber is read from the one integer-digit key, with
                        // that entry's current value passed along, and cast to uint.
                        _display.NumberDisplay.IntegerNumber = (uint)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGTABLE_DISPLAYTYPE_INTEGERNUMBER, DrawDataRefs, _display.NumberDisplay.IntegerNumber);
                    }
                }
            }

            //Background
            if (DrawData.GraphicLayer.Background.Count == 0)
            {
                // Background is tested by its count, not for null, so the layer must already hold
                // a list, including a layer created at the top of this method. An empty list is
                // replaced by a new one holding a single FillSetting, which the helper below then
                // fills.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>() { new FillSetting() };
                // Only element 0 is set up. The keys passed cover the fill group and type, the
                // solid, gradient, pattern, image, vector, GIF, library and part sources, the base
                // shape colors and type, and the mask and blink settings.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_GROUPBOX,
                                                                            ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_TYPE,
                                                                            ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_SOLIDFILL,
                                                                            ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_GRADIENT,
                                                                            ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_PATTERN,
                                                                            ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_PATTERNFORECOLOR,
                                                                            ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_PATTERNBACKCOLOR,
                                                                            ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_DEFAULTLIBRARY,
                                                                            ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_IMAGEIMAGESTRECH,
                                                                            ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_VECTORIMAGESTRECH,
                                                                            ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_DEFAULTLIBESTRECH,
                                                                            ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_PROJECTFIND,
                                                                            ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_FIND,
                                                                            ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_VECTOR_PROJECTFIND,
                                                                            ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_VECTOR_FIND,
                                                                            ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_GIF_PROJECTFIND,
                                                                            ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_GIF_FIND,
                                                                            ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_GIF_EDIT,
                                                                            ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_DEFALUTLIB,
                                                                            ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_PART_PROJECTFIND,
                                                                            ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_PART_FIND,
                                                                            ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_BASESHAPEFRAMECOLOR,
                                                                            ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_BASESHAPEFLATECOLOR,
                                                                            ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_BASESHAPETYPE,
                                                                            ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_MASK_GROUPBOX,
                                                                            ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_MASK_TYPE,
                                                                            ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_MASK_PATTERN,
                                                                            ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_BLINK_GROUPBOX,
                                                                            ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_BLINK_USEED,
                                                                            ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_BLINK_SPEED);
            }

            //CharDisplay
            if (DrawData.CharDisplay == null)
            {
                // The font display starts from the core character setting for Pdata, called with
                // false and ModelFontKinds.ALL, and only its Display part is kept for this table.
                DrawData.CharDisplay = PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL).Display;
                // Init_CharDisplay then writes into that display from the vector font keys, the
                // bitmap font keys and the blink keys, so the values from the reference list take
                // the place of the starting ones it sets.
                PropertySetFunc.Init_CharDisplay(Pdata, DrawData.CharDisplay, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_FONTTYPE,
                                                                    ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_FONTNAME,
                                                                    ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_FONTSIZE,
                                                                    ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_FONTHSTRECH,
                                                                    ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_FONTFORECOLOR,
                                                                    ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                                                    ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_HORI,
                                                                    ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_VERTI,
                                                                    ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_BOLD,
                                                                    ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_FONTITALIC,
                                                                    ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                                                    ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_UNDERLINE,
                                                                    ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_MARGIN,
                                                                    ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_BITMAP_FONTNAME,
                                                                    ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_BITMAP_FONTSIZEX,
                                                                    ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_BITMAP_FONTSIZEY,
                                                                    ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                                    ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                                                    ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_BITMAP_HORI,
                                                                    ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_BITMAP_VERTI,
                                                                    ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                                                    ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                                                    ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_BITMAP_MARGIN,
                                                                    ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BLINK_GROUPBOX,
                                                                    ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BLINK_USEED,
                                                                    ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BLINK_SPEED);
            }

            //GraphicLayef.FigureEffects
            if (DrawData.GraphicLayer.FigureEffects == null)
            {
                // A new CommonEffect is created only when the layer has none, and then gets its
                // shadow settings and its blink settings from the keys below.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_COMMEFFECT_SHADOW_USED,
                                                                        ReferenceFileFunc.GRAPHICLOGTABLE_COMMEFFECT_SHADOW_GROUPBOX,
                                                                        ReferenceFileFunc.GRAPHICLOGTABLE_COMMEFFECT_SHADOW_COLOR,
                                                                        ReferenceFileFunc.GRAPHICLOGTABLE_COMMEFFECT_SHADOW_DISTANCE,
                                                                        ReferenceFileFunc.GRAPHICLOGTABLE_COMMEFFECT_SHADOW_DIRECT,
                                                                        ReferenceFileFunc.GRAPHICLOGTABLE_COMMEFFECT_BLINK_GROUPBOX,
                                                                        ReferenceFileFunc.GRAPHICLOGTABLE_COMMEFFECT_BLINK_USEED,
                                                                        ReferenceFileFunc.GRAPHICLOGTABLE_COMMEFFECT_BLINK_SPEED);
            }

            // When Common already exists this whole block is skipped, so none of the authority,
            // interlock or script settings are read again for an existing object.
            if (DrawData.Common == null)
            {
                DrawData.Common = new CommonSetting();
                // All four helpers in this block write into the same new CommonSetting. This first
                // one reads the object authority group: rank, single-check, save-hide and the
                // no-authority window settings.
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICLOGTABLE_OBJECTAUTH_GROUPBOX,
                                                                                    ReferenceFileFunc.GRAPHICLOGTABLE_OBJECTAUTH_RANK,
                                                                                    ReferenceFileFunc.GRAPHICLOGTABLE_OBJECTAUTH_ONLYONECHECK,
                                                                                    ReferenceFileFunc.GRAPHICLOGTABLE_OBJECTAUTH_USESAVEHIDE,
                                                                                    ReferenceFileFunc.GRAPHICLOGTABLE_OBJECTAUTH_USENOAUTHWINDOW,
                                                                                    ReferenceFileFunc.GRAPHICLOGTABLE_OBJECTAUTH_NOAUTHWINDOWID,
                                                                                    ReferenceFileFunc.GRAPHICLOGTABLE_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                // The interlock display helper reads its group, use condition, transfer type, bit
                // number and area number keys into the same CommonSetting.
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICLOGTABLE_INTERLOCK_DISPLAY_GROUPBOX,
                                                                                      ReferenceFileFunc.GRAPHICLOGTABLE_INTERLOCK_DISPLAY_USECONDITION,
                                                                                      ReferenceFileFunc.GRAPHICLOGTABLE_INTERLOCK_DISPLAY_TRANSTYPE,
                                                                                      ReferenceFileFunc.GRAPHICLOGTABLE_INTERLOCK_DISPLAY_BITNUMBER,
                                                                                      ReferenceFileFunc.GRAPHICLOGTABLE_INTERLOCK_DISPLAY_AREANUMBER);
                // Script input and script output each take a group key and a use key, and both
                // write into that CommonSetting.
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICLOGTABLE_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICLOGTABLE_SCRIPT_INPUT_USE);
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICLOGTABLE_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICLOGTABLE_SCRIPT_OUTPUT_USE);
            }
        }
        #endregion
        #endregion
    }
}
