/*
 * Fills in default settings for an ASCII input graphic object, taking values from the reference
 * table DrawDataRefs under the GRAPHICASCIIINPUT keys. It creates whichever of these are missing:
 * the address, graphic layer, angle, background fill, character, outline, effect, common and
 * keypad sections. Each new sub-object is passed to a PropertySetFunc initializer together with
 * the reference list and that section's keys. Sections that already exist are left alone, so a
 * loaded object only has its gaps filled. The four scalar fields near the top, however, are
 * overwritten whenever their reference holds a value. The input type is read before the character
 * section because it picks the font used there.
 */
#region Using

using System;
using System.Collections;
using System.Collections.Generic;

using sydetro;
using sydetro.Type;
using System.Runtime.CompilerServices;

#endregion Using

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// DrawData is taken by ref, so every assignment below reaches the caller's variable even
        /// if GraphicASCIIInput is a value type. Pdata is only passed on to the fill, character,
        /// line and effect initializers.
        /// </summary>
        public static void init_GraphicASCIIInput(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicASCIIInput DrawData)
        {
            if (DrawData.Address == null)
            {
                DrawData.Address = new AddressData();
                // Only a newly created address gets DeviceAddress as its target type; an existing
                // address keeps the target type it already has.
                DrawData.Address.AddressType = AddressTargetType.DeviceAddress;
            }

            // The layer and its angle must exist before the sections below read GraphicLayer's
            // members.
            if (DrawData.GraphicLayer == null) DrawData.GraphicLayer = new GraphicsLayer();
            if (DrawData.GraphicLayer.Angle == null) DrawData.GraphicLayer.Angle = new AngleInfo();

            // Add Referance

            ReferenceStruct InputTypeRef = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIINPUT_TYPES);
            // A missing reference leaves inputType at its current value. A Default that is present
            // but not numeric is also skipped by the isNumber test.
            if (InputTypeRef != null)
            {
                if (InputTypeRef.Default.IsNullOrEmpty() == false)
                {
                    // Any integer converts to the enum, including one with no named member. This
                    // runs before the character section, whose switch depends on the result.
                    if (InputTypeRef.Default.isNumber()) DrawData.inputType = (TextInputType)InputTypeRef.Default.ToInteger();
                }
            }

            ReferenceStruct ByteSwapRef = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIINPUT_BYTESWAP);
            if (ByteSwapRef != null)
            {
                // This overwrites UseSwap whenever the reference has a non-empty Default, even on
                // an object whose sections were already filled in.
                if (ByteSwapRef.Default.IsNullOrEmpty() == false) DrawData.UseSwap = ByteSwapRef.Default.ToBool();
            }

            ReferenceStruct ByteCountRef = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIINPUT_BYTECOUNT);
            if (ByteCountRef != null)
            {
                if (ByteCountRef.Default.IsNullOrEmpty() == false)
                {
                    // The cast keeps only the low byte of the parsed integer, so in an unchecked
                    // context a Default of 300 gives TextLength 44, and 256 gives 0.
                    if (ByteCountRef.Default.isNumber()) DrawData.TextLength = (byte)ByteCountRef.Default.ToInteger();
                }
            }

            ReferenceStruct useEncryptionRef = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIINPUT_USEENCRYPTION);
            if (useEncryptionRef != null)
            {
                // As with the swap flag, UseEncryption is overwritten on every call whenever the
                // reference has a value.
                if (useEncryptionRef.Default.IsNullOrEmpty() == false) DrawData.UseEncryption = useEncryptionRef.Default.ToBool();
            }

            // Back
            if (DrawData.GraphicLayer.Background.Count == 0)
            {
                // The list is replaced with one fresh FillSetting before it is initialized, so
                // index 0 is valid for the call below.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>() { new FillSetting() };
                // The keys are passed by position, so their order must match the initializer's
                // parameter list. They cover fill type, colors, pattern, images, the shape base,
                // the mask and blinking.
                PropertySetFunc.Init_FillSetting
                (
                    Pdata, DrawData.GraphicLayer.Background[0] ,DrawDataRefs
                    , ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_GROUPBOX
                    , ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_TYPE
                    , ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_SOLIDFILL
                    , ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_GRADIENT
                    , ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_PATTERN
                    , ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_PATTERNFORECOLOR
                    , ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_PATTERNBACKCOLOR
                    , ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_DEFAULTLIBRARY
                    , ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_IMAGEIMAGESTRECH
                    , ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_VECTORIMAGESTRECH
                    , ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_DEFAULTLIBESTRECH
                    , ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_IMAGE_PROJECTFIND
                    , ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_IMAGE_FIND
                    , ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_VECTOR_PROJECTFIND
                    , ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_VECTOR_FIND
                    , ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_GIF_PROJECTFIND
                    , ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_GIF_FIND
                    , ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_GIF_EDIT
                    , ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_DEFALUTLIB
                    , ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_PART_PROJECTFIND
                    , ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_PART_FIND
                    , ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_BASESHAPEFRAMECOLOR
                    , ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_BASESHAPEFLATECOLOR
                    , ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_BASESHAPETYPE
                    , ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_MASK_GROUPBOX
                    , ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_MASK_TYPE
                    , ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_MASK_PATTERN
                    , ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_BLINK_GROUPBOX
                    , ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_BLINK_USEED
                    , ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_BLINK_SPEED
                );
            }

            // 문자열
            if (DrawData.GraphicLayer.Char.Count == 0)
            {
                // The case chosen here decides which font the first character setting starts with.
                switch (DrawData.inputType)
                {
                    // For ascii, CoreCharSettingFontType is called with false and
                    // ModelFontKinds.ALL.
                    case TextInputType.ascii: DrawData.GraphicLayer.Char = new HwCommList<CharSetting>() { PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL) }; break;
                    // For unicode, it is called with true and ModelFontKinds.VectorFont, which
                    // limits the choice to vector fonts.
                    case TextInputType.unicode: DrawData.GraphicLayer.Char = new HwCommList<CharSetting>() { PropertySetFunc.CoreCharSettingFontType(Pdata, true, ModelFontKinds.VectorFont) }; break;
                }
                 
                // Arguments are positional. Each null fills a slot for which no reference key is
                // given, and the vector group, the bitmap group and the blink keys must stay in
                // this order.
                PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs,
                null,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_FONTTYPE,
                null,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_FONTNAME,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_FONTSIZE,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_FONTHSTRECH,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_FONTFORECOLOR,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_FONTBACKCOLOR,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_HORI,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_VERTI,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_BOLD,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_FONTITALIC,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_STRIKETHOUGHT,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_UNDERLINE,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_MARGIN,

                null,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_FONTNAME,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_FONTSIZEX,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_FONTSIZEY,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_FONTFORECOLOR,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_HORI,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_VERTI,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_MARGIN,

                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BLINK_GROUPBOX,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BLINK_USEED,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BLINK_SPEED

                );

                

                // The character layer is switched on after initialization, whatever the references
                // set.
                DrawData.GraphicLayer.Char[0].UseChar = true;

                // Only the data branch that matches the resolved font type gets the Number data
                // type. If the font type is neither Vector nor Bitmap, neither branch is changed.
                if (DrawData.GraphicLayer.Char[0].Display.FontType == FontTypes.Vector) DrawData.GraphicLayer.Char[0].Data.Vector.DataType = CharDataType.Number;
                else if (DrawData.GraphicLayer.Char[0].Display.FontType == FontTypes.Bitmap) DrawData.GraphicLayer.Char[0].Data.Bitmap.DataType = CharDataType.Number;
            }


            // 외곽선
            if (DrawData.GraphicLayer.OutLine.Count == 0)
            {
                // As with the background, a one-item list is created so that OutLine[0] exists for
                // the initializer.
                DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting>() { new LineSetting() };

                // The frame keys give line use, color, thickness, dash, style and blinking, in the
                // order the parameters expect.
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs,
                ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_USELINE,
                ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_COLOR,
                ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_THICKNESS,
                ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_DASH,
                ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_LINESTYLE,
                ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_BLINK_GROUPBOX,
                ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_BLINK_USEED,
                ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_BLINK_SPEED);
            }

            // 그림자
            if (DrawData.GraphicLayer.FigureEffects == null)
            {
                // FigureEffects is checked for null rather than for a count because it is a single
                // object, not a list.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();

                // This seeds shadow use, color, distance and direction, plus effect blinking, from
                // the reference keys.
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_COMMEFFECT_SHADOW_USED,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_COMMEFFECT_SHADOW_GROUPBOX,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_COMMEFFECT_SHADOW_COLOR,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_COMMEFFECT_SHADOW_DISTANCE,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_COMMEFFECT_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_COMMEFFECT_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_COMMEFFECT_BLINK_SPEED);
            }

            // All the security, interlock, offset and script initializers run only when Common is
            // new. An existing Common receives none of them, even if some of its parts were never
            // set.
            if (DrawData.Common == null)
            {
                // Unlike the layer initializers, the calls in this block take no Pdata, only the
                // references and the keys.
                DrawData.Common = new CommonSetting();

                //보안
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_OBJECTAUTH_GROUPBOX,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_OBJECTAUTH_RANK,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_OBJECTAUTH_ONLYONECHECK,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_OBJECTAUTH_USESAVEHIDE,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_OBJECTAUTH_USENOAUTHWINDOW,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_OBJECTAUTH_NOAUTHWINDOWID,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                // This sets the click options on the same Common object after the authorization
                // settings.
                PropertySetFunc.Init_Security_ClickOption(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_CLICKOPTIONGROUPBOX,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_CLICKOPTION_USEMINCLICKTIME,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_CLICKOPTION_MINCLICKTIME,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_CLICKOPTION_CONFIRMWINDOW,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);

                // The display interlock keys are passed here; the control interlock below uses a
                // parallel key set on the same object.
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_DISPLAY_GROUPBOX,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_DISPLAY_USECONDITION,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_DISPLAY_TRANSTYPE,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_DISPLAY_BITNUMBER,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_DISPLAY_AREANUMBER);

                // The keys mirror the display interlock but come from the CONTROL group.
                PropertySetFunc.Init_InterLock_Control(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_CONTROL_GROUPBOX,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_CONTROL_USECONDITION,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_CONTROL_TRANSTYPE,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_CONTROL_BITNUMBER,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_CONTROL_AREANUMBER);


                // The general offset switch is set first, followed by the read and write offset
                // settings.
                PropertySetFunc.Init_Offset_Setting(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_OFFSET_GROUPBOX,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_OFFSET_USEOFFSET);

                // Only a group key and a use key are given for the read offset.
                PropertySetFunc.Init_Offset_Read(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_OFFSET_READ_GROUPBOX,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_OFFSET_READ_USEOFFSET);

                // The write offset takes one more key than the read offset, the DEVICETIME
                // reference.
                PropertySetFunc.Init_Offset_Write(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_OFFSET_WRITE_GROUPBOX,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_OFFSET_WRITE_USEOFFSET,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_OFFSET_WRITE_DEVICETIME);

                // The script input and output settings each take a group key and a use key.
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_SCRIPT_INPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_SCRIPT_INPUT_USE);

                // This is the last step on Common; nothing after it reads these values.
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_SCRIPT_OUTPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_SCRIPT_OUTPUT_USE);
            }

            //키패드 설정
            if (DrawData.Keypad == null)
            {
                // Keypad follows the same null guard as the other sections, so an existing keypad
                // setting is kept as it is.
                DrawData.Keypad = new KeypadSetting();
                // The thirteen keys cover keypad use, the target screen, the fixed window location
                // with its X and Y, the auto cursor, input sequence and grouping. They are passed
                // positionally.
                PropertySetFunc.Init_KeyPadding(DrawDataRefs, DrawData.Keypad,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_GROUPBOX,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_USEKEYPAD,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_SCREENID,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_SCREENIDBUTTON,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_FIXWINDOWLOCATION_GROUPBOX,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_FIXWINDOWLOCATION,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_XPOS,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_YPOS,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_USEAUTOCURSOR_GROUPBOX,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_USEAUTOCURSOR,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_INPUTSEQUENCE,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_USEGROUP,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_GROUPNO
                    );
            }
        }
    }
}
