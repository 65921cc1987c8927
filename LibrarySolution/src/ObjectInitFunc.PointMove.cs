/*
 * Builds and refreshes the settings of a GraphicPointMove drawing object from a table of reference
 * entries. init_GraphicPointMove lays down the starting state: it makes sure a graphics layer and
 * angle exist, settles the control type and device address, resets the four X/Y bounds, and
 * appends one fill, character and outline setting per state. It creates the figure effect and
 * common settings only when they are absent. Trans_GraphicPointMove takes an object whose graphics
 * layer already exists and passes it through the TransFunc_ helpers, appending fill, outline and
 * character settings in one combined loop. Where the effect or common block is missing, it falls
 * back to the Init_ helpers. Both methods hand the same ReferenceFileFunc constants for each group
 * of settings to PropertySetFunc, together with DrawDataRefs.
 */
using sydetro;
using sydetro.Type;
using System;
using System.Collections.Generic;
using System.Windows;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// Fills in a GraphicPointMove in place. DrawData is taken by ref, but only its members are
        /// assigned and DrawData itself is never replaced. Pdata and DrawDataRefs are passed
        /// through to PropertySetFunc helpers, which receive the table of reference entries along
        /// with a ReferenceFileFunc constant for each setting.
        /// </summary>
        public static void init_GraphicPointMove(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicPointMove DrawData, Rect Area)
        {
            #region "Figure 2D"
            // The layer must exist before anything below runs, because the Angle check and every
            // per-state loop dereference DrawData.GraphicLayer. An existing layer is kept together
            // with whatever it already holds.
            if (DrawData.GraphicLayer == null) DrawData.GraphicLayer = new GraphicsLayer();
            // Placed after the layer check so that GraphicLayer is never null here. An existing
            // AngleInfo is left untouched.
            if (DrawData.GraphicLayer.Angle == null) DrawData.GraphicLayer.Angle = new AngleInfo();
            #endregion

            #region "PointX, PointY Bind Property"
            // The current enum value is turned into an integer with ToInteger and handed to
            // Init_EnumCheck with the control-type reference constant. Whatever integer comes back
            // is cast back to PointMoveControlType and overwrites ControlType.
            DrawData.ControlType = (PointMoveControlType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICPOINTMOVE_CONTROLTYPE, DrawDataRefs, DrawData.ControlType.ToInteger());
            // An existing control device is kept. Only a null one gets a default.
            if (DrawData.ControlDevice == null)
            {
                // The default device is an AddressExtend whose address has AddressType set to
                // DeviceAddress and a new, empty DeviceAddress, so later code finds a device
                // object rather than null.
                DrawData.ControlDevice = new AddressExtend
                {
                    Address = new AddressData
                    {
                        AddressType = AddressTargetType.DeviceAddress,
                        Device = new DeviceAddress(),
                    }
                };
            }
            // Unlike the control device, the four bounds are replaced on every call, with no null
            // check. Each gets UseValue true, a Fixed value type, ByteDataType.None and a new,
            // empty HwCommList<byte> as its static value, so any earlier bound data is discarded.
            DrawData.XMin = new NumberData
            {
                UseValue = true,
                ValueType = NumberValueType.Fixed,
                StaticValueType = ByteDataType.None,
                StaticValue = new HwCommList<byte>(),
            };
            // Same fixed, empty-valued NumberData as XMin. Each bound receives its own new
            // instance and list, so changing one bound's StaticValue does not affect the others.
            DrawData.XMax = new NumberData
            {
                UseValue = true,
                ValueType = NumberValueType.Fixed,
                StaticValueType = ByteDataType.None,
                StaticValue = new HwCommList<byte>(),
            };
            // Y bounds follow the same pattern as the X bounds, each with a separate new
            // NumberData.
            DrawData.YMin = new NumberData
            {
                UseValue = true,
                ValueType = NumberValueType.Fixed,
                StaticValueType = ByteDataType.None,
                StaticValue = new HwCommList<byte>(),
            };
            // Last of the four unconditional resets. After this point XMin, XMax, YMin and YMax
            // all hold equal but separate objects.
            DrawData.YMax = new NumberData
            {
                UseValue = true,
                ValueType = NumberValueType.Fixed,
                StaticValueType = ByteDataType.None,
                StaticValue = new HwCommList<byte>(),
            };
            #endregion

            #region "0:No Using, 1: Useed"
            #region "2D Property"
            #region "Back Fill"
            // Runs StateCounter + 1 times. With StateCounter 0 it adds one fill, and with
            // StateCounter 2 it adds three. Entries are appended with Add, so any fills already in
            // Background stay in front of the new ones.
            for (int count = 0; count < DrawData.StateCounter + 1; count++)
            {
                #region "Background FillSetting"
                // A fresh FillSetting on each pass means no two Background entries share one
                // object.
                FillSetting BackFill = new FillSetting();
                // Init_FillSetting receives the new fill together with DrawDataRefs and the
                // back-fill constants. These cover fill type, solid, gradient and pattern colours,
                // image, vector, GIF and part lookups, base shape, mask and blink.
                PropertySetFunc.Init_FillSetting(Pdata, BackFill, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_GROUPBOX,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_TYPE,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_SOLIDFILL,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_GRADIENT,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_PATTERN,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_PATTERNBACKCOLOR,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_IMAGEIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_DEFAULTLIBESTRECH,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_FIND,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_VECTOR_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_VECTOR_FIND,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_GIF_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_GIF_FIND,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_GIF_EDIT,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_DEFALUTLIB,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_PART_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_PART_FIND,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_BASESHAPEFRAMECOLOR,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_BASESHAPEFLATECOLOR,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_BASESHAPETYPE,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_MASK_TYPE,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_MASK_PATTERN,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_BLINK_SPEED);
                // The list is reached through GraphicLayer, which was guaranteed non-null at the
                // top of the method.
                DrawData.GraphicLayer.Background.Add(BackFill);
                #endregion
            }
            #endregion
            #region "Char"
            // A separate loop with the same StateCounter + 1 count as the fill loop. With
            // StateCounter 2 it appends three character settings to GraphicLayer.Char.
            for (int count = 0; count < DrawData.StateCounter + 1; count++)
            {
                // The starting CharSetting comes from CoreCharSettingFontType, called with Pdata,
                // false and ModelFontKinds.ALL, rather than from a plain constructor.
                // Init_CharSetting then works on that object.
                CharSetting Char = PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL);
                // Passes the character constants: use flag, font type, vector font fields (name,
                // size, stretch, colours, alignment, bold, italic, strikethrough, underline,
                // margin), bitmap font fields (name, X/Y size, colours, alignment, small and large
                // size, margin) and blink settings.
                PropertySetFunc.Init_CharSetting(Pdata, Char, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_USEED,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_FONTTYPE,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_DATATYPE,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_FONTNAME,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_FONTSIZE,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_FONTHSTRECH,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_FONTFORECOLOR,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_FONTBACKCOLOR,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_HORI,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_VERTI,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_BOLD,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_FONTITALIC,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_STRIKETHOUGHT,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_UNDERLINE,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_MARGIN,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_DATATYPE,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_FONTNAME,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_FONTSIZEX,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_FONTSIZEY,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_FONTFORECOLOR,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_HORI,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_VERTI,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_MARGIN,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BLINK_SPEED);

                // Appended after any existing entries. Index n of Char lines up with index n of
                // Background only when both lists started with the same length.
                DrawData.GraphicLayer.Char.Add(Char);
            }
            #endregion
            #region "OutLine"
            // Third loop with the StateCounter + 1 count, appending one outline per state to
            // GraphicLayer.OutLine.
            for (int count = 0; count < DrawData.StateCounter + 1; count++)
            {
                #region "Outline LineSetting"
                // A new LineSetting on every pass, so no two outline entries share one object.
                LineSetting Line = new LineSetting();
                // Init_LineSetting receives the frame constants: use-line flag, colour, thickness,
                // dash, line style and the three blink settings.
                PropertySetFunc.Init_LineSetting(Pdata, Line, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FREAME_USELINE,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FREAME_COLOR,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FREAME_THICKNESS,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FREAME_DASH,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FREAME_LINESTYLE,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FREAME_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FREAME_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FREAME_BLINK_SPEED);
                // With StateCounter 2 and an empty OutLine list, OutLine ends up with three
                // entries, the same count as Background and Char.
                DrawData.GraphicLayer.OutLine.Add(Line);
                #endregion
            }
            #endregion
            #region "Figure Effect"
            // Effects are built only once. An existing FigureEffects object is neither replaced
            // nor passed to any helper here.
            if (DrawData.GraphicLayer.FigureEffects == null)
            {
                // The new CommonEffect is assigned to the layer before Init_CommonEffect is
                // called, so the helper works on the object the layer holds.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                // Shadow (use flag, group box, colour, distance, direction) and blink constants
                // for the figure effect.
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_COMMEFFECT_SHADOW_USED,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_COMMEFFECT_SHADOW_GROUPBOX,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_COMMEFFECT_SHADOW_COLOR,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_COMMEFFECT_SHADOW_DISTANCE,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_COMMEFFECT_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_COMMEFFECT_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_COMMEFFECT_BLINK_SPEED);
            }
            #endregion
            #endregion
            #endregion

            #region "Common"
            // The whole common block, covering authorisation, interlock display, offset and script
            // input/output, is set up only when Common is null. An existing CommonSetting passes
            // through this method unchanged.
            if (DrawData.Common == null)
            {
                // Created and assigned first, because each of the five Init_ calls below receives
                // DrawData.Common.
                DrawData.Common = new CommonSetting();

                // Object authorisation: group box, rank, one-check flag, save/hide flag,
                // no-authority window flag, window id and window button constants.
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_OBJECTAUTH_GROUPBOX,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_OBJECTAUTH_RANK,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_OBJECTAUTH_ONLYONECHECK,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_OBJECTAUTH_USESAVEHIDE,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_OBJECTAUTH_USENOAUTHWINDOW,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_OBJECTAUTH_NOAUTHWINDOWID,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                // Interlock display: group box, use-condition flag, transfer type, bit number and
                // area number constants.
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_INTERLOCK_DISPLAY_GROUPBOX,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_INTERLOCK_DISPLAY_USECONDITION,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_INTERLOCK_DISPLAY_TRANSTYPE,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_INTERLOCK_DISPLAY_BITNUMBER,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_INTERLOCK_DISPLAY_AREANUMBER);
                // Offset settings take only a group box and a use flag.
                PropertySetFunc.Init_Offset_Setting(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_OFFSET_GROUPBOX,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_OFFSET_USEOFFSET);
                // Script input and output below each take a group box and a use flag, in the same
                // pattern as the offset call.
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_SCRIPT_INPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_SCRIPT_INPUT_USE);
                // Last of the five common initialisers. Running them in this order fills one
                // CommonSetting object step by step.
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_SCRIPT_OUTPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_SCRIPT_OUTPUT_USE);

            }
            #endregion
        }

        /// <summary>
        /// Passes an already built GraphicPointMove through the TransFunc_ helpers. It reads
        /// DrawData.GraphicLayer and its Background, OutLine and Char lists with no null check, so
        /// the layer and those lists must already exist. ControlDevice and the X/Y bounds are not
        /// touched here.
        /// </summary>
        public static void Trans_GraphicPointMove(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicPointMove DrawData)
        {
            #region "PointX, PointY Bind Property"
            // Same round trip as in the init method (enum to integer and back), but through
            // TransFunc_EnumCheck instead of Init_EnumCheck.
            DrawData.ControlType = (PointMoveControlType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICPOINTMOVE_CONTROLTYPE, DrawDataRefs, DrawData.ControlType.ToInteger());
            #endregion
            #region "0:No Using, 1: Useed"
            #region "2D Property"


            #region "Back Fill"
            // This loop runs StateCounter times, not StateCounter + 1. With StateCounter 2 it
            // appends two entries to each of Background, OutLine and Char, and with StateCounter 0
            // it appends none.
            for (int count = 0; count < DrawData.StateCounter; count++)
            {
                // A fresh FillSetting per pass. TransFunc_FillSetting is given this new object,
                // not an existing Background entry.
                FillSetting BackFill = new FillSetting();
                // The back-fill constants are the same list, in the same order, as in the init
                // method's Init_FillSetting call.
                PropertySetFunc.TransFunc_FillSetting(Pdata, BackFill, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_GROUPBOX,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_TYPE,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_SOLIDFILL,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_GRADIENT,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_PATTERN,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_PATTERNBACKCOLOR,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_IMAGEIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_DEFAULTLIBESTRECH,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_FIND,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_VECTOR_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_VECTOR_FIND,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_GIF_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_GIF_FIND,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_GIF_EDIT,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_DEFALUTLIB,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_PART_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_PART_FIND,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_BASESHAPEFRAMECOLOR,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_BASESHAPEFLATECOLOR,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_BASESHAPETYPE,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_MASK_TYPE,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_MASK_PATTERN,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_BLINK_SPEED);

                // The fill is appended before the outline and character settings built in the same
                // pass, so after each pass all three lists have grown by one.
                DrawData.GraphicLayer.Background.Add(BackFill);
                // The outline is built in the same pass as the fill, while the init method uses a
                // separate loop for it.
                LineSetting Line = new LineSetting();
                // The frame constants match those of Init_LineSetting in the init method.
                PropertySetFunc.TransFunc_LineSetting(Pdata, Line, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FREAME_USELINE,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FREAME_COLOR,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FREAME_THICKNESS,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FREAME_DASH,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FREAME_LINESTYLE,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FREAME_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FREAME_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FREAME_BLINK_SPEED);
                // Appended to OutLine right after the matching fill, on the same pass.
                DrawData.GraphicLayer.OutLine.Add(Line);

                #region "Char"
                // As in the init method, the starting character setting comes from
                // CoreCharSettingFontType with false and ModelFontKinds.ALL.
                CharSetting Char = PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL);
                // The same character constants as Init_CharSetting, passed this time to
                // TransFunc_CharSetting.
                PropertySetFunc.TransFunc_CharSetting(Pdata, Char, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_USEED,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_FONTTYPE,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_DATATYPE,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_FONTNAME,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_FONTSIZE,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_FONTHSTRECH,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_FONTFORECOLOR,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_FONTBACKCOLOR,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_HORI,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_VERTI,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_BOLD,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_FONTITALIC,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_STRIKETHOUGHT,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_UNDERLINE,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_MARGIN,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_DATATYPE,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_FONTNAME,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_FONTSIZEX,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_FONTSIZEY,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_FONTFORECOLOR,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_HORI,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_VERTI,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_MARGIN,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BLINK_SPEED);

                // The last of the three appends in each pass.
                DrawData.GraphicLayer.Char.Add(Char);
                #endregion
            }
            #endregion
           
            #region "[GraphicsLayer] Tap Effect"
            // Existing effects are kept and passed to TransFunc_CommonEffect. Only a missing
            // effect is rebuilt from defaults in the else branch.
            if (DrawData.GraphicLayer.FigureEffects != null)
            {
                // Applied to the object already held by the layer. No new CommonEffect is created
                // on this path.
                PropertySetFunc.TransFunc_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_COMMEFFECT_SHADOW_USED,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_COMMEFFECT_SHADOW_GROUPBOX,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_COMMEFFECT_SHADOW_COLOR,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_COMMEFFECT_SHADOW_DISTANCE,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_COMMEFFECT_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_COMMEFFECT_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_COMMEFFECT_BLINK_SPEED);
            }
            else
            {
                // Fallback for a layer with no effects: a new CommonEffect is assigned first so
                // that Init_CommonEffect fills the instance the layer keeps.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                // Same shadow and blink constants as the TransFunc branch, but handled by the
                // Init_ helper because the object is new.
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_COMMEFFECT_SHADOW_USED,
                   ReferenceFileFunc.GRAPHICPOINTMOVE_COMMEFFECT_SHADOW_GROUPBOX,
                   ReferenceFileFunc.GRAPHICPOINTMOVE_COMMEFFECT_SHADOW_COLOR,
                   ReferenceFileFunc.GRAPHICPOINTMOVE_COMMEFFECT_SHADOW_DISTANCE,
                   ReferenceFileFunc.GRAPHICPOINTMOVE_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_COMMEFFECT_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_COMMEFFECT_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_COMMEFFECT_BLINK_SPEED);
            }
            #endregion
            #endregion
            #endregion
            #region "Common"
            // Mirrors the effect block: an existing CommonSetting goes through the five TransFunc_
            // helpers, and a null one is replaced and initialised.
            if (DrawData.Common != null)
            {
                // Authorisation constants identical to the Init_Security_Auth call, applied to the
                // existing Common.
                PropertySetFunc.TransFunc_Security_Auth(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_OBJECTAUTH_GROUPBOX,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_OBJECTAUTH_RANK,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_OBJECTAUTH_ONLYONECHECK,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_OBJECTAUTH_USESAVEHIDE,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_OBJECTAUTH_USENOAUTHWINDOW,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_OBJECTAUTH_NOAUTHWINDOWID,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                // Interlock display constants, in the same order as in the init method.
                PropertySetFunc.TransFunc_InterLock_Display(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_INTERLOCK_DISPLAY_GROUPBOX,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_INTERLOCK_DISPLAY_USECONDITION,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_INTERLOCK_DISPLAY_TRANSTYPE,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_INTERLOCK_DISPLAY_BITNUMBER,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_INTERLOCK_DISPLAY_AREANUMBER);
                // Offset group box and use flag for the existing common settings.
                PropertySetFunc.TransFunc_Offset_Setting(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_OFFSET_GROUPBOX,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_OFFSET_USEOFFSET);
                // Script input and output both follow the group box plus use flag pattern.
                PropertySetFunc.TransFunc_Script_Input(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_SCRIPT_INPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_SCRIPT_INPUT_USE);
                // Last of the five TransFunc_ common calls, matching the order used on the Init_
                // path.
                PropertySetFunc.TransFunc_Script_Output(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_SCRIPT_OUTPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_SCRIPT_OUTPUT_USE);

            }
            else
            {
                // Reached only when Common is null. The new object is assigned before the Init_
                // calls so they all fill the same instance.
                DrawData.Common = new CommonSetting();
                // Same authorisation constants as in the init method's common block.
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_OBJECTAUTH_GROUPBOX,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_OBJECTAUTH_RANK,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_OBJECTAUTH_ONLYONECHECK,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_OBJECTAUTH_USESAVEHIDE,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_OBJECTAUTH_USENOAUTHWINDOW,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_OBJECTAUTH_NOAUTHWINDOWID,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                // Interlock display defaults for the new CommonSetting.
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_INTERLOCK_DISPLAY_GROUPBOX,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_INTERLOCK_DISPLAY_USECONDITION,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_INTERLOCK_DISPLAY_TRANSTYPE,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_INTERLOCK_DISPLAY_BITNUMBER,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_INTERLOCK_DISPLAY_AREANUMBER);
                // Offset defaults for the new CommonSetting.
                PropertySetFunc.Init_Offset_Setting(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_OFFSET_GROUPBOX,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_OFFSET_USEOFFSET);
                // Script input defaults, followed by script output below.
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_SCRIPT_INPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_SCRIPT_INPUT_USE);
                // After this call the new CommonSetting has passed through the same five Init_
                // helpers as one made by init_GraphicPointMove.
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_SCRIPT_OUTPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICPOINTMOVE_SCRIPT_OUTPUT_USE);
            }
            #endregion
        }
    }
}
