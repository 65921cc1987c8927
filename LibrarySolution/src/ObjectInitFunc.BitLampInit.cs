/*
 * Fills in the missing parts of a bit-lamp drawing object's data so that it can be used, and keeps
 * every part that is already present. Each part is built only when it is null, or, for the
 * background, font and outline lists, only when the list is empty. New parts are given starting
 * values by PropertySetFunc helpers, which read the DrawDataRefs table using keys from
 * ReferenceFileFunc. In each two-entry list, entry 0 is set up from the ON keys and entry 1 from
 * the OFF keys. The graphics layer is built before any of its members, because every later layer
 * block reads through it.
 */
using sydetro.Base;
using sydetro.Type;
using sydetro.Wpf;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
	{
        #region 橡形灯
        /// <summary>
        /// DrawData must not be null, because the first check already reads its Address. The method
        /// assigns only to members of DrawData and never to DrawData itself, so the ref does not
        /// give the caller a different object. A second call on the same object changes nothing,
        /// because each block checks for null or an empty list before it writes. Pdata goes only to
        /// the fill, font, line and effect helpers. The helpers in the Common block get only the
        /// reference table and the Common setting.
        /// </summary>
        public static void init_GraphicBitLamp(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicBitLamp DrawData)
        {
            #region 地址
            // A missing address gets the device-address target type. An address that is already
            // there keeps its own type, even if that type is different.
            if (DrawData.Address == null)
            {
                DrawData.Address = new AddressData();
                DrawData.Address.AddressType = AddressTargetType.DeviceAddress;
            }
            #endregion

            #region 그래픽 레이어 데이타
            // This must run before the blocks below. Each of them reads DrawData.GraphicLayer
            // directly and would throw if the layer were still null.
            if (DrawData.GraphicLayer == null)
                DrawData.GraphicLayer = new GraphicsLayer();
            #endregion

            #region 그래픽 레이어-경사(각도)
            // The angle has no reference keys. A new AngleInfo keeps whatever its constructor
            // sets.
            if (DrawData.GraphicLayer.Angle == null)
                DrawData.GraphicLayer.Angle = new AngleInfo();
            #endregion

            #region 그래픽 레이어-배경색
            // The list is replaced only when it has no entries. A list that already holds entries
            // is kept, with its values, whatever its count.
            if (DrawData.GraphicLayer.Background.Count == 0)
            {
                // The new list holds exactly two entries: index 0 for the ON state and index 1 for
                // the OFF state. These indexes must match the key sets passed below. The cast to
                // HwCommStruct decides which constructor overload gets the null argument.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>((HwCommStruct)null)
                {
                    new FillSetting(),
                    new FillSetting(),
                };

                // The ON key set starts entry 0. The keys are passed by position and cover solid,
                // gradient, pattern, image, vector, GIF, library and part fill choices, base-shape
                // colours, the mask and blink. Each key must stay in the slot the helper expects
                // at that position, or entry 0 would be set from the wrong reference entry.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_GROUPBOX,
                                             ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_TYPE, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_SOLIDFILL,
                                             ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_GRADIENT, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_PATTERN,
                                             ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_PATTERNBACKCOLOR,
                                             ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_IMAGEIMAGESTRECH,
                                             ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_DEFAULTLIBESTRECH,
                                             ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_FIND,
                                             ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_VECTOR_FIND,
                                             ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_GIF_FIND,
                                             ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_DEFALUTLIB,
                                             ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_PART_FIND,
                                             ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_BASESHAPETYPE,
                                             ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_MASK_PATTERN
                                             , ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_BLINK_SPEED);

                // This call is the same as the ON call above, key for key, except that it uses the
                // OFF key set and entry 1. A new fill key therefore has to be added to both calls
                // in the same position.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[1], DrawDataRefs, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_GROUPBOX,
                                             ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_TYPE, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_SOLIDFILL,
                                             ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_GRADIENT, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_PATTERN,
                                             ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_PATTERNBACKCOLOR,
                                             ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_IMAGEIMAGESTRECH,
                                             ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_DEFAULTLIBESTRECH,
                                             ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_FIND,
                                             ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_VECTOR_FIND,
                                             ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_GIF_FIND,
                                             ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_DEFALUTLIB,
                                             ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_PART_FIND,
                                             ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_BASESHAPETYPE,
                                             ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_MASK_PATTERN
                                             , ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_BLINK_SPEED);


            }
            #endregion

            #region 그래픽 레이어-폰트
            // This follows the same rule as the background: an empty list is rebuilt with one ON
            // entry and one OFF entry, and a list that has entries is left alone.
            if (DrawData.GraphicLayer.Char.Count == 0)
            {
                // The entries come from CoreCharSettingFontType with Pdata, false and
                // ModelFontKinds.ALL, not from a plain constructor. Each one therefore starts from
                // a font setup built from project data before Init_CharSetting is applied to it.
                DrawData.GraphicLayer.Char = new HwCommList<CharSetting>((HwCommStruct)null)
                {
                    PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL),
                    PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL),
                };

                // The ON font keys set up entry 0. They cover the use flag, the font type, the
                // vector-font fields (name, size, stretch, colours, alignment, styles, margin),
                // the bitmap-font fields (name, X and Y size, colours, alignment, small and large
                // size, margin) and the blink settings, all passed by position.
                PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_USEED, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_FONTTYPE, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_DATATYPE,
                                                 ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_FONTSIZE, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_FONTHSTRECH,
                                                 ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_FONTFORECOLOR, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_HORI,
                                                 ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_VERTI, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_FONTITALIC,
                                                 ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_STRIKETHOUGHT, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_MARGIN,
                                                 ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_DATATYPE, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_FONTNAME, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_FONTSIZEX,
                                                 ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_FONTSIZEY, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_HORI,
                                                 ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_VERTI, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                                 ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_MARGIN, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BLINK_USEED, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BLINK_SPEED);


                // This is the OFF set for entry 1, in the same order as the ON call. Adding or
                // moving a font key in one call without the other would leave the two states set
                // up from different fields.
                PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[1], DrawDataRefs, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_USEED, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_FONTTYPE, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_DATATYPE,
                                                 ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_FONTSIZE, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_FONTHSTRECH,
                                                 ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_FONTFORECOLOR, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_HORI,
                                                 ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_VERTI, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_FONTITALIC,
                                                 ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_MARGIN,
                                                 ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_DATATYPE, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_FONTNAME, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_FONTSIZEX,
                                                 ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_FONTSIZEY, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_HORI,
                                                 ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_VERTI, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                                 ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_MARGIN, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BLINK_USEED, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BLINK_SPEED);

            }
            #endregion

            #region 그래픽 레이어-프레임
            // Two outline entries are built, in the same ON and OFF order as the fill and font
            // lists, only when the list is empty.
            if (DrawData.GraphicLayer.OutLine.Count == 0)
            {
                // The two new LineSetting objects start from constructor values. Only entry 0 is
                // changed before the helpers run.
                DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting>((HwCommStruct)null)
                {
                    new LineSetting(),
                    new LineSetting(),
                };
                // Only the ON outline is switched on here, and this is done before
                // Init_LineSetting runs. If that helper assigns LineUse from its use-line key, the
                // reference value wins. Entry 1 keeps the LineUse value set by the constructor
                // until its own helper call.
                DrawData.GraphicLayer.OutLine[0].LineUse = true;


                // The ON frame keys set up entry 0: use-line, colour, thickness, dash, line style
                // and blink.
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FREAME_USELINE, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FREAME_COLOR, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FREAME_THICKNESS,
                                                         ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FREAME_DASH, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FREAME_LINESTYLE, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FREAME_BLINK_USEED, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FREAME_BLINK_SPEED);
                // The OFF frame keys set up entry 1, in the same order as the ON call above.
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[1], DrawDataRefs, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FREAME_USELINE, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FREAME_COLOR, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FREAME_THICKNESS,
                                                         ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FREAME_DASH, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FREAME_LINESTYLE, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FREAME_BLINK_USEED, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FREAME_BLINK_SPEED);

            }
            #endregion
            #region 그래픽 레이어-공통 이펙트
            // The effect is a single object, not an ON/OFF pair, so its keys have no state prefix.
            // It is built and set up only when null. An existing effect keeps its shadow and blink
            // values.
            if (DrawData.GraphicLayer.FigureEffects == null)
            {
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                // The keys cover shadow use, colour, distance and direction, then blink. These
                // come from one key set, so both lamp states get the same effect values.
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs, ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_SHADOW_DISTANCE,
                    ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_SHADOW_DIRECT, ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_BLINK_SPEED);
            }
            #endregion

            #region Common
            // Everything in this block runs only for a new CommonSetting. An object that already
            // has Common skips all five helpers, even if some of the sections under Common were
            // never set up.
            if (DrawData.Common == null)
            {
                // This object must exist before the helpers below. Each helper receives
                // DrawData.Common and fills its own section.
                DrawData.Common = new CommonSetting();
                // 오브젝트 권한 설정
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICBITLAMP_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_OBJECTAUTH_RANK, ReferenceFileFunc.GRAPHICBITLAMP_OBJECTAUTH_ONLYONECHECK,
                                                   ReferenceFileFunc.GRAPHICBITLAMP_OBJECTAUTH_USESAVEHIDE, ReferenceFileFunc.GRAPHICBITLAMP_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICBITLAMP_OBJECTAUTH_NOAUTHWINDOWID,
                                                   ReferenceFileFunc.GRAPHICBITLAMP_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                // The interlock display is set up from its use-condition, transfer-type,
                // bit-number and area-number keys. Like the other helpers in this block, it takes
                // no Pdata.
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICBITLAMP_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICBITLAMP_INTERLOCK_DISPLAY_TRANSTYPE,
                                           ReferenceFileFunc.GRAPHICBITLAMP_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICBITLAMP_INTERLOCK_DISPLAY_AREANUMBER);

                // 오프셋 설정
                PropertySetFunc.Init_Offset_Setting(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICBITLAMP_OFFSET_GROUPBOX,
                                                    ReferenceFileFunc.GRAPHICBITLAMP_OFFSET_USEOFFSET);

                // 키보드 입력 스크립트
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICBITLAMP_SCRIPT_INPUT_GROUPBOX,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_SCRIPT_INPUT_USE);

                // 터치 출력
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICBITLAMP_SCRIPT_OUTPUT_GROUPBOX,
                                                    ReferenceFileFunc.GRAPHICBITLAMP_SCRIPT_OUTPUT_USE);
            }
            #endregion
        }
        #endregion
    }
}
