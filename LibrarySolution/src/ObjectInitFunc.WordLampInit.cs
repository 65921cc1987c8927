/*
 * Fills in any missing parts of a GraphicWordLamp drawing object with default settings, and leaves
 * parts that are already present untouched. Each part is checked on its own: a null member or an
 * empty list is replaced with a fresh object, or a one-element list. That new object is then
 * passed to a PropertySetFunc initializer together with DrawDataRefs and the ReferenceFileFunc
 * keys for that word-lamp property. The layer block creates GraphicLayer first, because every
 * later layer check reads members of it. As a result, calling this again on an object that is
 * already filled changes nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using sydetro.Type;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// DrawData is taken by ref, but the method only assigns members on it and never replaces
        /// it. Pdata is forwarded only to the layer initializers and to CoreCharSettingFontType.
        /// The Common initializers use only DrawDataRefs and the key constants.
        /// </summary>
        public static void init_GraphicWordLamp(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicWordLamp DrawData)
        {
            #region Addr

            // The address is built only when AddressTrans is null. A new one always starts with
            // DeviceAddress as its target type. An existing AddressTrans keeps whatever Address
            // and type it already has.
            if (DrawData.AddressTrans == null)
            {
                DrawData.AddressTrans = new AddressExtend();
                DrawData.AddressTrans.Address = new AddressData();
                DrawData.AddressTrans.Address.AddressType = AddressTargetType.DeviceAddress;
            }

            #endregion

            #region GraphicLayer

            // This must run before the blocks below, since each of them dereferences GraphicLayer
            // without checking it for null.
            if (DrawData.GraphicLayer == null)
                DrawData.GraphicLayer = new GraphicsLayer();


            #region
            
            // Only a missing Angle is created here; an existing AngleInfo is kept as is.
            if (DrawData.GraphicLayer.Angle == null)
                DrawData.GraphicLayer.Angle = new AngleInfo();
            
            #endregion
            #region BackFill

            // The list parts are tested by Count rather than by null, so Background must already
            // be non-null here. A list with one or more entries, even partly configured ones, is
            // left alone.
            if (DrawData.GraphicLayer.Background.Count == 0)
            {
                // The list is replaced rather than appended to, so the element at index 0 below is
                // always the new FillSetting.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>() { new FillSetting() };
                
                // Init_FillSetting receives the new element, DrawDataRefs, and the background-fill
                // keys in a fixed positional order. These cover fill type, solid, gradient,
                // pattern, image, vector and GIF lookups, base shape, mask and blink. Reordering
                // these arguments would pair values with the wrong keys.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_GROUPBOX,
                ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_TYPE,
                ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_SOLIDFILL,
                ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_GRADIENT,
                ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_PATTERN,
                ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_PATTERNFORECOLOR,
                ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_PATTERNBACKCOLOR,
                ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_DEFAULTLIBRARY,
                ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_IMAGEIMAGESTRECH,
                ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_VECTORIMAGESTRECH,
                ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_DEFAULTLIBESTRECH,
                ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_PROJECTFIND,
                ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_FIND,
                ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_VECTOR_PROJECTFIND,
                ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_VECTOR_FIND,
                ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_GIF_PROJECTFIND,
                ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_GIF_FIND,
                ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_GIF_EDIT,
                ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_DEFALUTLIB,
                ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_PART_PROJECTFIND,
                ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_PART_FIND,
                ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_BASESHAPEFRAMECOLOR,
                ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_BASESHAPEFLATECOLOR,
                ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_BASESHAPETYPE,
                ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_MASK_GROUPBOX,
                ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_MASK_TYPE,
                ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_MASK_PATTERN,
                ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_BLINK_GROUPBOX,
                ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_BLINK_USEED,
                ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_BLINK_SPEED);

            }
            #endregion
            #region Char

            // Unlike the other parts, the single CharSetting is not made with a plain constructor.
            // It comes from CoreCharSettingFontType, called with false and ModelFontKinds.ALL, and
            // it is then initialized like the others.
            if (DrawData.GraphicLayer.Char.Count == 0)
            {
                // 触屏屏体类型转换判断
                DrawData.GraphicLayer.Char = new HwCommList<CharSetting>() { PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL) }; 

                // The char keys include both a vector-font group and a bitmap-font group, plus
                // blink settings. Both groups are passed whichever font type the setting ends up
                // with.
                PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs,
                ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_USEED,
                ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_FONTTYPE,
                ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_VETOR_DATATYPE,
                ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_VETOR_FONTNAME,
                ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_VETOR_FONTSIZE,
                ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_VETOR_FONTHSTRECH,
                ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_VETOR_FONTFORECOLOR,
                ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_VETOR_FONTBACKCOLOR,
                ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_VETOR_HORI,
                ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_VETOR_VERTI,
                ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_VETOR_BOLD,
                ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_VETOR_FONTITALIC,
                ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_VETOR_STRIKETHOUGHT,
                ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_VETOR_UNDERLINE,
                ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_VETOR_MARGIN,
                ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BITMAP_DATATYPE,
                ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BITMAP_FONTNAME,
                ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BITMAP_FONTSIZEX,
                ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BITMAP_FONTSIZEY,
                ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BITMAP_FONTFORECOLOR,
                ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BITMAP_HORI,
                ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BITMAP_VERTI,
                ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BITMAP_MARGIN,
                ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BLINK_GROUPBOX,
                ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BLINK_USEED,
                ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BLINK_SPEED);
            }
            #endregion
            #region OutLine

            // As with Background and Char, only an empty OutLine list is replaced, here with one
            // LineSetting. The FREAME keys that follow are the frame-line keys for color,
            // thickness, dash, line style and blink.
            if (DrawData.GraphicLayer.OutLine.Count == 0)
            {
                DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting>() { new LineSetting() };

                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs,
                ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FREAME_USELINE,
                ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FREAME_COLOR,
                ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FREAME_THICKNESS,
                ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FREAME_DASH,
                ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FREAME_LINESTYLE,
                ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FREAME_BLINK_GROUPBOX,
                ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FREAME_BLINK_USEED,
                ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FREAME_BLINK_SPEED);

            }
            #endregion
            #region Effects 特效

            // FigureEffects is a single object, so it is tested for null rather than for an empty
            // list. The keys cover the shadow group, color, distance and direction, followed by
            // the blink group.
            if (DrawData.GraphicLayer.FigureEffects == null)
            {
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();

                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICWORDLAMP_COMMEFFECT_SHADOW_USED,
                    ReferenceFileFunc.GRAPHICWORDLAMP_COMMEFFECT_SHADOW_GROUPBOX,
                    ReferenceFileFunc.GRAPHICWORDLAMP_COMMEFFECT_SHADOW_COLOR,
                    ReferenceFileFunc.GRAPHICWORDLAMP_COMMEFFECT_SHADOW_DISTANCE,
                    ReferenceFileFunc.GRAPHICWORDLAMP_COMMEFFECT_SHADOW_DIRECT,


                    ReferenceFileFunc.GRAPHICWORDLAMP_COMMEFFECT_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICWORDLAMP_COMMEFFECT_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICWORDLAMP_COMMEFFECT_BLINK_SPEED);
            }
            #endregion

            #endregion

            #region Common

            // All five Common initializers run only when Common is null, and always on the same
            // new CommonSetting. If Common already exists, none of them runs, so a CommonSetting
            // that is only partly filled is not completed here.
            if (DrawData.Common == null)
            {
                DrawData.Common = new CommonSetting();

                // This sets object authorization from the auth keys: rank, one-time check,
                // hide-on-save, and an optional no-permission window with its window id and
                // button.
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICWORDLAMP_OBJECTAUTH_GROUPBOX,
                    ReferenceFileFunc.GRAPHICWORDLAMP_OBJECTAUTH_RANK,
                    ReferenceFileFunc.GRAPHICWORDLAMP_OBJECTAUTH_ONLYONECHECK,
                    ReferenceFileFunc.GRAPHICWORDLAMP_OBJECTAUTH_USESAVEHIDE,
                    ReferenceFileFunc.GRAPHICWORDLAMP_OBJECTAUTH_USENOAUTHWINDOW,
                    ReferenceFileFunc.GRAPHICWORDLAMP_OBJECTAUTH_NOAUTHWINDOWID,
                    ReferenceFileFunc.GRAPHICWORDLAMP_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                // This sets display interlock from its keys: whether a condition is used, the
                // transform type, the bit number and the area number.
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICWORDLAMP_INTERLOCK_DISPLAY_GROUPBOX,
                    ReferenceFileFunc.GRAPHICWORDLAMP_INTERLOCK_DISPLAY_USECONDITION,
                    ReferenceFileFunc.GRAPHICWORDLAMP_INTERLOCK_DISPLAY_TRANSTYPE,
                    ReferenceFileFunc.GRAPHICWORDLAMP_INTERLOCK_DISPLAY_BITNUMBER,
                    ReferenceFileFunc.GRAPHICWORDLAMP_INTERLOCK_DISPLAY_AREANUMBER);

                // The offset setting takes just a group key and a use flag key.
                PropertySetFunc.Init_Offset_Setting(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICWORDLAMP_OFFSET_GROUPBOX,
                    ReferenceFileFunc.GRAPHICWORDLAMP_OFFSET_USEOFFSET);

                // Script input and output are set up by the same pattern, each from a group key
                // and a use key.
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICWORDLAMP_SCRIPT_INPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICWORDLAMP_SCRIPT_INPUT_USE);

                // This is the last step; after it, every Common setting exists for a newly created
                // CommonSetting.
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICWORDLAMP_SCRIPT_OUTPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICWORDLAMP_SCRIPT_OUTPUT_USE);
            }

            #endregion
        }
    }
}
