/*
 * Fills in whatever is missing from a log-alarm graphic object: layer, background fill, alarm
 * table, character display, figure effects and common security/interlock/script settings. Each
 * part is built only when it is null or empty, then populated through PropertySetFunc helpers that
 * receive a ReferenceFileFunc key and the DrawDataRefs table. Parts that already exist are left
 * alone, so calling it on a loaded object changes nothing there. The layer must be created first
 * because the background and effects steps read through it.
 */
using sydetro;
using sydetro.Base;
using sydetro.Type;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// Area is used only to derive the table row height. Pdata goes to the helpers that resolve
        /// colours, fills, fonts and date formats, but not to the security, interlock and script
        /// helpers. DrawData is passed by ref, so member assignments reach the caller's variable
        /// whether GraphicLogAlarm is a class or a struct.
        /// </summary>
        public static void init_GraphicLogAlarm(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicLogAlarm DrawData, Rect Area)
        {
            // Each null test here and below is passed through ExtensionBool.ToInteger, and its
            // block runs when that result is nonzero. The layer must exist before the Angle,
            // Background and FigureEffects steps dereference it.
            if (sydetro.ExtensionBool.ToInteger(DrawData.GraphicLayer == null) != 0)
                DrawData.GraphicLayer = new GraphicsLayer();

            // Angle is only created, never populated from DrawDataRefs.
            if (sydetro.ExtensionBool.ToInteger(DrawData.GraphicLayer.Angle == null) != 0)
                DrawData.GraphicLayer.Angle = new AngleInfo();

            // The test is on Count, so Background is read without a null check on the list itself.
            // A list that already holds fills is kept as is, and only an empty list is replaced.
            if (DrawData.GraphicLayer.Background.Count == 0)
            {
                // The new list starts with exactly one default FillSetting, which the next call
                // populates through index 0.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>((HwCommStruct)null) { new FillSetting() };
                // Every fill option is resolved in one call, from solid, gradient and pattern
                // colours through image, vector, GIF and part lookups to the mask and blink
                // groups, each through its own GRAPHICLOGALARM_BACK_FILL key.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_TYPE, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_GRADIENT, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_PATTERN, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_FIND, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_PART_FIND, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_BLINK_SPEED);
            }

            // The whole table setup, including column widths, headers and row height, happens only
            // when Table is null. An existing table keeps every value, and none of these lists are
            // appended to again.
            if (sydetro.ExtensionBool.ToInteger(DrawData.Table == null) != 0)
            {
                DrawData.Table = new LogAlarmTabSetting();
                // Each *Check helper gets a reference key, DrawDataRefs and the value the new
                // LogAlarmTabSetting already holds, and its return value replaces that field.
                // RowNumber must be set here, before the row height step divides by it.
                DrawData.Table.RowNumber = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGALARM_ROWNUMBER, DrawDataRefs, DrawData.Table.RowNumber);
                // Enum fields go to Init_EnumCheck as integers through ExtensionObject.ToInteger
                // and come back cast to their enum type. The same round trip is used for
                // ValueType, the repair and confirm types and HeaderType.
                DrawData.Table.SortData = (LoggingTrendDisplayOrder)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGALARM_SORTDATA, DrawDataRefs, sydetro.ExtensionObject.ToInteger(DrawData.Table.SortData));
                DrawData.Table.TableLineColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_TABLELINECOLOR, DrawData.Table.TableLineColor);
                DrawData.Table.TableLineThickness = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGALARM_TABLELINETHICKNESS, DrawDataRefs, DrawData.Table.TableLineThickness);
                DrawData.Table.UseDetailWindowsLocation = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICLOGALARM_USEDETAILWINDOWSLOCATION, DrawDataRefs, DrawData.Table.UseDetailWindowsLocation);

                // This runs only if the LogAlarmTabSetting constructor left the position null. A
                // NumberData created here gets its value type and static value from the
                // DETAILWINDOWSLOCATION_X keys.
                if (sydetro.ExtensionBool.ToInteger(DrawData.Table.DetailWindowsXPos == null) != 0)
                {
                    DrawData.Table.DetailWindowsXPos = new NumberData();
                    DrawData.Table.DetailWindowsXPos.ValueType = (NumberValueType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGALARM_DETAILWINDOWSLOCATION_X_DATAGETDELAY_VALUETYPE, DrawDataRefs, sydetro.ExtensionObject.ToInteger(DrawData.Table.DetailWindowsXPos.ValueType));
                    // The static value is handled as bytes, and ByteDataType.Tint tells the helper
                    // how to interpret it. The Y position below follows the same steps with its
                    // own keys.
                    DrawData.Table.DetailWindowsXPos.StaticValue = PropertySetFunc.Init_NumberCheckBytes(ReferenceFileFunc.GRAPHICLOGALARM_DETAILWINDOWSLOCATION_X_DATAGETDELAY_VALUETYPE_STATICVALUE, DrawDataRefs, DrawData.Table.DetailWindowsXPos.StaticValue, ByteDataType.Tint);
                }

                if (sydetro.ExtensionBool.ToInteger(DrawData.Table.DetailWindowsYPos == null) != 0)
                {
                    DrawData.Table.DetailWindowsYPos = new NumberData();
                    DrawData.Table.DetailWindowsYPos.ValueType = (NumberValueType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGALARM_DETAILWINDOWSLOCATION_Y_DATAGETDELAY_VALUETYPE, DrawDataRefs, sydetro.ExtensionObject.ToInteger(DrawData.Table.DetailWindowsYPos.ValueType));
                    DrawData.Table.DetailWindowsYPos.StaticValue = PropertySetFunc.Init_NumberCheckBytes(ReferenceFileFunc.GRAPHICLOGALARM_DETAILWINDOWSLOCATION_Y_DATAGETDELAY_VALUETYPE_STATICVALUE, DrawDataRefs, DrawData.Table.DetailWindowsYPos.StaticValue, ByteDataType.Tint);
                }

                // The repair and confirm types, the alarm group flag and the four column-use flags
                // that follow each come from their own key.
                DrawData.Table.LogAlramRepairType = (LogAlramRepairTypes)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGALARM_LOGALRAMREPAIRTYPE, DrawDataRefs, sydetro.ExtensionObject.ToInteger(DrawData.Table.LogAlramRepairType));
                DrawData.Table.LogAlramConfirmType = (LogAlramConfirmTypes)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGALARM_LOGALRAMCONFIRMTYPE, DrawDataRefs, sydetro.ExtensionObject.ToInteger(DrawData.Table.LogAlramConfirmType));
                DrawData.Table.UseAlarmGroupTarget = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICLOGALARM_USEALARMGROUPTARGET, DrawDataRefs, DrawData.Table.UseAlarmGroupTarget);
                // The column count is fixed at 5 and not read from DrawDataRefs. It matches the
                // five widths and five header entries added below.
                DrawData.Table.ColumnNumber = 5;
                DrawData.Table.Usearise = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICLOGALARM_USEARISE, DrawDataRefs, DrawData.Table.Usearise);
                DrawData.Table.UseGroup = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICLOGALARM_USEGROUP, DrawDataRefs, DrawData.Table.UseGroup);
                DrawData.Table.UseRepair = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICLOGALARM_USEREPAIR, DrawDataRefs, DrawData.Table.UseRepair);
                DrawData.Table.UseComfirm = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICLOGALARM_USECOMFIRM, DrawDataRefs, DrawData.Table.UseComfirm);
                DrawData.Table.HeaderType = (TableHeaderTitleTypes)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGALARM_ISCOLUMNRESOURCETEXT, DrawDataRefs, sydetro.ExtensionObject.ToInteger(DrawData.Table.HeaderType));
                DrawData.Table.ComfirmBackColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_COMFIRMBACKCOLOR, DrawData.Table.ComfirmBackColor);
                DrawData.Table.ComfirmForeColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_COMFIRMFORECOLOR, DrawData.Table.ComfirmForeColor);
                DrawData.Table.RepairBackColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_REPAIRBACKCOLOR, DrawData.Table.RepairBackColor);
                DrawData.Table.RepairForeColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_REPAIRFORECOLOR, DrawData.Table.RepairForeColor);

                // Each of the three date/time displays (arise, repair, confirm) is created if
                // missing and then always passed to Init_DateTimeDisplayInfo. An instance the
                // constructor already supplied is therefore also overwritten from the references.
                if (sydetro.ExtensionBool.ToInteger(DrawData.Table.AriseDateTimeDisplay == null) != 0)
                    DrawData.Table.AriseDateTimeDisplay = new DateTimeDisplayInfo();

                // The five keys select date/time type, date format, time format, the day flag and
                // zero fill for the arise column.
                PropertySetFunc.Init_DateTimeDisplayInfo(Pdata, DrawData.Table.AriseDateTimeDisplay, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_ARISEDATETIMEDISPLAY_DATETIMETYPE, ReferenceFileFunc.GRAPHICLOGALARM_ARISEDATETIMEDISPLAY_DISPLAYDATETYPE, ReferenceFileFunc.GRAPHICLOGALARM_ARISEDATETIMEDISPLAY_DISPLAYTIMETYPE, ReferenceFileFunc.GRAPHICLOGALARM_ARISEDATETIMEDISPLAY_ISDAY, ReferenceFileFunc.GRAPHICLOGALARM_ARISEDATETIMEDISPLAY_ISZEROFILL);

                if (sydetro.ExtensionBool.ToInteger(DrawData.Table.RepairDateTimeDisplay == null) != 0)
                    DrawData.Table.RepairDateTimeDisplay = new DateTimeDisplayInfo();

                PropertySetFunc.Init_DateTimeDisplayInfo(Pdata, DrawData.Table.RepairDateTimeDisplay, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_REPAIRDATETIMEDISPLAY_DATETIMETYPE, ReferenceFileFunc.GRAPHICLOGALARM_REPAIRDATETIMEDISPLAY_DISPLAYDATETYPE, ReferenceFileFunc.GRAPHICLOGALARM_REPAIRDATETIMEDISPLAY_DISPLAYTIMETYPE, ReferenceFileFunc.GRAPHICLOGALARM_REPAIRDATETIMEDISPLAY_ISDAY, ReferenceFileFunc.GRAPHICLOGALARM_REPAIRDATETIMEDISPLAY_ISZEROFILL);

                if (sydetro.ExtensionBool.ToInteger(DrawData.Table.ComfirmDateTimeDisplay == null) != 0)
                    DrawData.Table.ComfirmDateTimeDisplay = new DateTimeDisplayInfo();

                PropertySetFunc.Init_DateTimeDisplayInfo(Pdata, DrawData.Table.ComfirmDateTimeDisplay, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_COMFIRMDATETIMEDISPLAY_DATETIMETYPE, ReferenceFileFunc.GRAPHICLOGALARM_COMFIRMDATETIMEDISPLAY_DISPLAYDATETYPE, ReferenceFileFunc.GRAPHICLOGALARM_COMFIRMDATETIMEDISPLAY_DISPLAYTIMETYPE, ReferenceFileFunc.GRAPHICLOGALARM_COMFIRMDATETIMEDISPLAY_ISDAY, ReferenceFileFunc.GRAPHICLOGALARM_COMFIRMDATETIMEDISPLAY_ISZEROFILL);

                // Rect is a struct, so this is a local copy of Area, and only its Height is read
                // later.
                var tableArea = Area;
                // Five zero widths are added, one per column. This appends to whatever list the
                // new table already holds.
                DrawData.Table.ColumnWidth.Add(0);
                DrawData.Table.ColumnWidth.Add(0);
                DrawData.Table.ColumnWidth.Add(0);
                DrawData.Table.ColumnWidth.Add(0);
                DrawData.Table.ColumnWidth.Add(0);
                // Header texts come from application resources in column order: arise, message,
                // group, repair, confirm. Each is wrapped in its own TableHeaderSetting as
                // StaticText.
                DrawData.Table.ColumnHeaderText.Add(new TableHeaderSetting() { StaticText = sydetro.iasm.Module.GetAppResource("__SYS_0012", "발생", "", "", "") });
                DrawData.Table.ColumnHeaderText.Add(new TableHeaderSetting() { StaticText = sydetro.iasm.Module.GetAppResource("__SYS_0013", "메시지", "", "", "") });
                DrawData.Table.ColumnHeaderText.Add(new TableHeaderSetting() { StaticText = sydetro.iasm.Module.GetAppResource("__SYS_0014", "그룹", "", "", "") });
                DrawData.Table.ColumnHeaderText.Add(new TableHeaderSetting() { StaticText = sydetro.iasm.Module.GetAppResource("__SYS_0015", "복구", "", "", "") });
                DrawData.Table.ColumnHeaderText.Add(new TableHeaderSetting() { StaticText = sydetro.iasm.Module.GetAppResource("__SYS_0016", "인지", "", "", "") });

                // Rows share the area height evenly. For example, a height of 300 with RowNumber
                // 10 gives 30. The division is done in double before the float cast, so a
                // RowNumber of 0 yields infinity (or NaN for a zero height) instead of throwing.
                DrawData.Table.RowHeight = (float)(tableArea.Height / DrawData.Table.RowNumber);

            }

            // Character settings are built only when CharDisplay is null. This step is independent
            // of the table block, so a loaded table can still receive a fresh font setup.
            if (sydetro.ExtensionBool.ToInteger(DrawData.CharDisplay == null) != 0)
            {
                // The starting display is taken from the font-type setup that
                // PropertySetFunc.CoreCharSettingFontType returns for ModelFontKinds.ALL with
                // false as its second argument. Init_CharDisplay then overlays the reference
                // values onto that object.
                DrawData.CharDisplay = PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL).Display;
                // Vector font keys (name, size, stretch, colours, alignment, style, margin) and
                // bitmap font keys (name, X/Y size, colours, alignment, small/large size, margin)
                // are all supplied, along with the character blink group.
                PropertySetFunc.Init_CharDisplay(Pdata, DrawData.CharDisplay, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_FONTTYPE, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_VETOR_FONTSIZE, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_VETOR_FONTHSTRECH, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_VETOR_FONTFORECOLOR, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_VETOR_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_VETOR_HORI, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_VETOR_VERTI, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_VETOR_FONTITALIC, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_VETOR_STRIKETHOUGHT, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_VETOR_MARGIN, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_BITMAP_FONTNAME, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_BITMAP_FONTSIZEX, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_BITMAP_FONTSIZEY, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_BITMAP_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_BITMAP_HORI, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_BITMAP_VERTI, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_BITMAP_LARGEFONTSIZE, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_BITMAP_MARGIN, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BLINK_USEED, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BLINK_SPEED);
            }

            // GraphicLayer is non-null here because the first step guarantees it. Effects are only
            // set up when none exist.
            if (sydetro.ExtensionBool.ToInteger(DrawData.GraphicLayer.FigureEffects == null) != 0)
            {
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                // Shadow settings (use, colour, distance, direction) and the figure blink settings
                // are resolved from their GRAPHICLOGALARM_COMMEFFECT keys.
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICLOGALARM_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICLOGALARM_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICLOGALARM_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICLOGALARM_COMMEFFECT_SHADOW_DIRECT, ReferenceFileFunc.GRAPHICLOGALARM_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICLOGALARM_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICLOGALARM_COMMEFFECT_BLINK_SPEED);
            }

            // One CommonSetting instance is shared by all six initializers below, each filling a
            // different part of it. None of them receives Pdata.
            if (sydetro.ExtensionBool.ToInteger(DrawData.Common == null) != 0)
            {
                DrawData.Common = new CommonSetting();

                // Object authority takes rank, the single-check flag, hide-on-save and the
                // no-authority window with its ID and button keys. The click option step follows
                // with minimum click time and the confirm window settings.
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICLOGALARM_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICLOGALARM_OBJECTAUTH_RANK, ReferenceFileFunc.GRAPHICLOGALARM_OBJECTAUTH_ONLYONECHECK, ReferenceFileFunc.GRAPHICLOGALARM_OBJECTAUTH_USESAVEHIDE, ReferenceFileFunc.GRAPHICLOGALARM_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICLOGALARM_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICLOGALARM_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                PropertySetFunc.Init_Security_ClickOption(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICLOGALARM_CLICKOPTIONGROUPBOX, ReferenceFileFunc.GRAPHICLOGALARM_CLICKOPTION_USEMINCLICKTIME, ReferenceFileFunc.GRAPHICLOGALARM_CLICKOPTION_MINCLICKTIME, ReferenceFileFunc.GRAPHICLOGALARM_CLICKOPTION_CONFIRMWINDOW, ReferenceFileFunc.GRAPHICLOGALARM_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);
                // Display interlock and control interlock use parallel key sets: condition use,
                // transfer type, bit number and area number.
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICLOGALARM_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICLOGALARM_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICLOGALARM_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICLOGALARM_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICLOGALARM_INTERLOCK_DISPLAY_AREANUMBER);
                PropertySetFunc.Init_InterLock_Control(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICLOGALARM_INTERLOCK_CONTROL_GROUPBOX, ReferenceFileFunc.GRAPHICLOGALARM_INTERLOCK_CONTROL_USECONDITION, ReferenceFileFunc.GRAPHICLOGALARM_INTERLOCK_CONTROL_TRANSTYPE, ReferenceFileFunc.GRAPHICLOGALARM_INTERLOCK_CONTROL_BITNUMBER, ReferenceFileFunc.GRAPHICLOGALARM_INTERLOCK_CONTROL_AREANUMBER);
                // The script input and output steps each read only a group box key and a use flag.
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICLOGALARM_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICLOGALARM_SCRIPT_INPUT_USE);
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICLOGALARM_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICLOGALARM_SCRIPT_OUTPUT_USE);

            }
        }

    }
}
