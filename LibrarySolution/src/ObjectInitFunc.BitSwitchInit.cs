/*
 * Fills in the missing parts of a GraphicBitSwitch drawing object with defaults looked up in a
 * sorted list of reference entries keyed by string. Each part is checked and built on its own: the
 * function setting, bit and lamp settings, background fills, character settings, outlines, figure
 * effects and the common setting. A part is built only when it is null or, for the lists, empty,
 * so parts that already exist are left as they are and a second call changes nothing already set.
 * Paired lists get two entries: index 0 is initialised from the ON key set and index 1 from the
 * OFF key set. Reading each key is handed to the ReferenceFileFunc and PropertySetFunc helpers,
 * which get the project data only where they take it.
 */
using System;
using System.Collections.Generic;

using sydetro.Type;
using sydetro;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// DrawData is passed by ref, so every assignment, including replaced lists and objects,
        /// reaches the caller's variable. DrawDataRefs is the only source of defaults. Pdata is
        /// passed only to the fill, character, line and effect helpers and to
        /// CoreCharSettingFontType, never to the bit or common-setting code in this method.
        /// </summary>
        public static void init_GraphicBitSwitch(ProjectData Pdata, System.Collections.Generic.SortedList<string, ReferenceStruct> DrawDataRefs ,
           ref GraphicBitSwitch DrawData)
        {
            #region 設定元件基本資料

            // FunctionType is set to BitAction only when the function setting is created here. An
            // existing setting keeps the type it already has, even if that type is not BitAction.
            if (DrawData.FunctionSetting == null)
            {
                DrawData.FunctionSetting = new FunctionObjectSetting();
                DrawData.FunctionSetting.FunctionType = FunctionObjectType.BitAction;
            }
            // GraphicLayer must exist before the Angle check below and before every later section,
            // because all of them dereference it.
            if (DrawData.GraphicLayer == null)
                DrawData.GraphicLayer = new GraphicsLayer();
            // Angle gets a bare AngleInfo with no reference lookup, unlike the other parts of the
            // layer.
            if (DrawData.GraphicLayer.Angle == null)
                DrawData.GraphicLayer.Angle = new AngleInfo();

            #region 設定按鈕基本資料
            // The control-type default is read only when Bit is created, so an existing Bit keeps
            // its BitFunctions value. This block must run before the lamp section, which reads
            // Bit.LampCondition and would throw a NullReferenceException on a null Bit.
            if (DrawData.FunctionSetting.Bit == null)
            {
                DrawData.FunctionSetting.Bit = new BitFunction();
                // GetRefDefalut takes the reference list and a key constant and returns a string.
                // The next check treats a null or empty result as no default.
                string DefBw = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICBITSWITCH_BASE_CONTROLTYPE);
                if (!DefBw.IsNullOrEmpty())
                {
                    // Only a numeric string is used. It is converted with ToInteger and cast
                    // straight to BitFunctionType, so "1" becomes (BitFunctionType)1. A string
                    // such as "abc" is skipped, and BitFunctions keeps whatever value the new
                    // BitFunction holds.
                    if (DefBw.isNumber())
                        DrawData.FunctionSetting.Bit.BitFunctions = (BitFunctionType)DefBw.ToInteger();
                }
            }
            // UseLamp and UseLampOffset live on Bit, yet their defaults are applied only inside
            // this block, that is, only when LampCondition is null. A Bit that already has a
            // LampCondition keeps both flags unchanged, even when the Bit itself was just created
            // above.
            if (DrawData.FunctionSetting.Bit.LampCondition == null)
            {
                // The new BoolCondition must be assigned before TransType is written to it two
                // steps below.
                DrawData.FunctionSetting.Bit.LampCondition = new BoolCondition();
                string DefBc = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICBITSWITCH_BASE_LAMPCONDITION_USED);
                // An empty default leaves UseLamp unchanged; otherwise ToBool turns the string
                // into the flag.
                if (!DefBc.IsNullOrEmpty())
                    DrawData.FunctionSetting.Bit.UseLamp = DefBc.ToBool();
                // This follows the same pattern as the control type. A numeric string such as "0"
                // is cast to TranslateType and stored on the new LampCondition. Anything else
                // leaves TransType as the new object holds it.
                string DefBt = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICBITSWITCH_BASE_LAMPCONDITION_TRANSTYPE);
                if (!DefBt.IsNullOrEmpty())
                {
                    if (DefBt.isNumber())
                        DrawData.FunctionSetting.Bit.LampCondition.TransType= (TranslateType)DefBt.ToInteger();
                }
                // Unlike the two lookups above, this one hands the current UseLampOffset to
                // Init_BoolCheck along with the key, and the returned value replaces the flag.
                DrawData.FunctionSetting.Bit.UseLampOffset = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICBITSWITCH_BASE_LAMPCONDITION_USEDOFFSET,
                     DrawDataRefs, DrawData.FunctionSetting.Bit.UseLampOffset);
            }
            #endregion 設定按鈕基本資料

            // Count is read without a null check, so Background must already exist on the layer.
            // Only an empty list triggers initialisation; any non-empty list, even one with a
            // single entry, is kept as it is.
            if (DrawData.GraphicLayer.Background.Count == 0)
            {
                // The new list holds exactly two FillSetting entries, so that the indexes 0 and 1
                // used by the two calls below exist.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>()
                {
                    new FillSetting(),
                    new FillSetting()
                };
                // Index 0 is filled from the ON background keys. These cover the fill type, solid,
                // gradient and pattern colours, library, image, vector, GIF and part lookups, the
                // base shape, the mask and the blink. The arguments are positional, so their order
                // must follow Init_FillSetting's parameter list.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                     ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_GROUPBOX,
                     ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_TYPE,
                     ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_SOLIDFILL,
                     ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_GRADIENT,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_PATTERN,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_PATTERNBACKCOLOR,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_IMAGEIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_DEFAULTLIBESTRECH,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_FIND,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_VECTOR_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_VECTOR_FIND,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_GIF_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_GIF_FIND,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_GIF_EDIT,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_DEFALUTLIB,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_PART_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_PART_FIND,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_BASESHAPEFRAMECOLOR,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_BASESHAPEFLATECOLOR,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_BASESHAPETYPE,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_MASK_TYPE,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_MASK_PATTERN,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_BLINK_SPEED
                    );
                // Index 1 gets the OFF counterparts of the same keys in the same order. Keeping
                // the two lists parallel is what lets each index pair with its own key set.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[1], DrawDataRefs,
                     ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_GROUPBOX,
                     ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_TYPE,
                     ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_SOLIDFILL,
                     ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_GRADIENT,
                     ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_PATTERN,
                     ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_PATTERNFORECOLOR,
                     ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_PATTERNBACKCOLOR,
                     ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_DEFAULTLIBRARY,
                     ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_IMAGEIMAGESTRECH,
                     ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_VECTORIMAGESTRECH,
                     ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_DEFAULTLIBESTRECH,
                     ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_PROJECTFIND,
                     ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_FIND,
                     ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_VECTOR_PROJECTFIND,
                     ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_VECTOR_FIND,
                     ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_GIF_PROJECTFIND,
                     ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_GIF_FIND,
                     ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_GIF_EDIT,
                     ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_DEFALUTLIB,
                     ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_PART_PROJECTFIND,
                     ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_PART_FIND,
                     ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_BASESHAPEFRAMECOLOR,
                     ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_BASESHAPEFLATECOLOR,
                     ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_BASESHAPETYPE,
                     ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_MASK_GROUPBOX,
                     ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_MASK_TYPE,
                     ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_MASK_PATTERN,
                     ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_BLINK_GROUPBOX,
                     ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_BLINK_USEED,
                     ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_BLINK_SPEED
                     );
            }


            // The same empty-list rule as Background applies here. The two entries are not built
            // with plain constructors: each comes from its own CoreCharSettingFontType call with
            // Pdata, false and ModelFontKinds.ALL, and is then handed to Init_CharSetting.
            if (DrawData.GraphicLayer.Char.Count == 0)
            {
                DrawData.GraphicLayer.Char = new HwCommList<CharSetting>()
                {
                    PropertySetFunc.CoreCharSettingFontType(Pdata,false,ModelFontKinds.ALL),
                    PropertySetFunc.CoreCharSettingFontType(Pdata,false,ModelFontKinds.ALL)
                };
                // Char[0] takes the ON character keys. They cover the use flag, font type,
                // vector-font name, size, stretch, colours, alignment, style and margin,
                // bitmap-font name, sizes, colours, alignment and margin, and blink. The call on
                // Char[1] below takes the OFF set in the same order.
                PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_USEED,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_FONTTYPE,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_DATATYPE,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_FONTNAME,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_FONTSIZE,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_FONTHSTRECH,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_FONTFORECOLOR,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_FONTBACKCOLOR,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_HORI,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_VERTI,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_BOLD,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_FONTITALIC,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_STRIKETHOUGHT,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_UNDERLINE,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_MARGIN,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_DATATYPE,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_FONTNAME,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_FONTSIZEX,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_FONTSIZEY,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_FONTFORECOLOR,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_HORI,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_VERTI,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                    ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_MARGIN,
                   ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BLINK_GROUPBOX,
                   ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BLINK_USEED,
                   ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BLINK_SPEED);
                // The OFF character keys go to index 1, in the same positional order as the ON
                // call above.
                PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[1], DrawDataRefs,
                      ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_USEED,
                    ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_FONTTYPE,
                    ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_DATATYPE,
                    ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_FONTNAME,
                    ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_FONTSIZE,
                    ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_FONTHSTRECH,
                    ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_FONTFORECOLOR,
                    ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR,
                    ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_HORI,
                    ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_VERTI,
                    ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_BOLD,
                    ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_FONTITALIC,
                    ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT,
                    ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_UNDERLINE,
                    ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_MARGIN,
                    ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_DATATYPE,
                    ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_FONTNAME,
                    ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_FONTSIZEX,
                    ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_FONTSIZEY,
                    ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR,
                    ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                    ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_HORI,
                    ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_VERTI,
                    ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                    ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                    ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_MARGIN,
                    ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BLINK_SPEED);
            }

            // The outline pair follows the same pattern: two new LineSetting objects, with index 0
            // taking the ON frame keys and index 1 the OFF frame keys. Each set covers the use
            // flag, colour, thickness, dash, line style and blink.
            if (DrawData.GraphicLayer.OutLine.Count == 0)
            {
                DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting>()
                {
                    new LineSetting(),
                    new LineSetting()
                };
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs,
                     ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FREAME_USELINE,
                     ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FREAME_COLOR,
                     ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FREAME_THICKNESS,
                     ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FREAME_DASH,
                     ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FREAME_LINESTYLE,
                     ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FREAME_BLINK_GROUPBOX,
                     ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FREAME_BLINK_USEED,
                     ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FREAME_BLINK_SPEED);
                // The OFF frame keys go to index 1, in the same order as the ON call above.
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[1], DrawDataRefs,
                      ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FREAME_USELINE,
                    ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FREAME_COLOR,
                    ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FREAME_THICKNESS,
                    ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FREAME_DASH,
                    ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FREAME_LINESTYLE,
                    ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FREAME_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FREAME_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FREAME_BLINK_SPEED);
            }

            // Figure effects are a single object with no ON/OFF pair, so only one set of keys
            // (shadow and blink) is applied, and only when the object is missing.
            if (DrawData.GraphicLayer.FigureEffects == null)
            {
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICBITSWITCH_COMMEFFECT_SHADOW_USED,
                    ReferenceFileFunc.GRAPHICBITSWITCH_COMMEFFECT_SHADOW_GROUPBOX,
                    ReferenceFileFunc.GRAPHICBITSWITCH_COMMEFFECT_SHADOW_COLOR,
                    ReferenceFileFunc.GRAPHICBITSWITCH_COMMEFFECT_SHADOW_DISTANCE,
                    ReferenceFileFunc.GRAPHICBITSWITCH_COMMEFFECT_SHADOW_DIRECT,
                      ReferenceFileFunc.GRAPHICBITSWITCH_COMMEFFECT_BLINK_GROUPBOX,
                   ReferenceFileFunc.GRAPHICBITSWITCH_COMMEFFECT_BLINK_USEED,
                   ReferenceFileFunc.GRAPHICBITSWITCH_COMMEFFECT_BLINK_SPEED);
            }
            #endregion

            #region 共通設定
            // All seven common-setting initialisers run only when Common is newly created here. An
            // existing Common is not touched, even if some of its settings were never filled. Each
            // call writes into the same Common object and reads only DrawDataRefs, not Pdata.
            if (DrawData.Common == null)
            {
                DrawData.Common = new CommonSetting();
                // These are the authorisation keys: group box, rank, ONLYONECHECK, USESAVEHIDE,
                // and the no-auth window flag, ID and button.
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common,
                   ReferenceFileFunc.GRAPHICBITSWITCH_OBJECTAUTH_GROUPBOX,
                   ReferenceFileFunc.GRAPHICBITSWITCH_OBJECTAUTH_RANK,
                   ReferenceFileFunc.GRAPHICBITSWITCH_OBJECTAUTH_ONLYONECHECK,
                   ReferenceFileFunc.GRAPHICBITSWITCH_OBJECTAUTH_USESAVEHIDE,
                   ReferenceFileFunc.GRAPHICBITSWITCH_OBJECTAUTH_USENOAUTHWINDOW,
                   ReferenceFileFunc.GRAPHICBITSWITCH_OBJECTAUTH_NOAUTHWINDOWID,
                   ReferenceFileFunc.GRAPHICBITSWITCH_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                // These are the click-option keys: group box, the minimum-click-time flag and
                // value, the confirm window, and its auto-hide.
                PropertySetFunc.Init_Security_ClickOption(DrawDataRefs, DrawData.Common,
                   ReferenceFileFunc.GRAPHICBITSWITCH_CLICKOPTIONGROUPBOX,
                   ReferenceFileFunc.GRAPHICBITSWITCH_CLICKOPTION_USEMINCLICKTIME,
                   ReferenceFileFunc.GRAPHICBITSWITCH_CLICKOPTION_MINCLICKTIME,
                   ReferenceFileFunc.GRAPHICBITSWITCH_CLICKOPTION_CONFIRMWINDOW,
                   ReferenceFileFunc.GRAPHICBITSWITCH_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);
                // The display interlock takes the group box, use-condition flag, TRANSTYPE, bit
                // number and area number keys.
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common,
                 ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_DISPLAY_GROUPBOX,
                 ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_DISPLAY_USECONDITION,
                 ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_DISPLAY_TRANSTYPE,
                 ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_DISPLAY_BITNUMBER,
                 ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_DISPLAY_AREANUMBER);
                // The control interlock takes the same five kinds of keys as the display interlock
                // above, but from its own CONTROL set.
                PropertySetFunc.Init_InterLock_Control(DrawDataRefs, DrawData.Common,
                 ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_CONTROL_GROUPBOX,
                 ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_CONTROL_USECONDITION,
                 ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_CONTROL_TRANSTYPE,
                 ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_CONTROL_BITNUMBER,
                 ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_CONTROL_AREANUMBER);
                // The offset setting needs only its group box and use flag.
                PropertySetFunc.Init_Offset_Setting(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICBITSWITCH_OFFSET_GROUPBOX,
                    ReferenceFileFunc.GRAPHICBITSWITCH_OFFSET_USEOFFSET);
                // Script input and output below each take a group box key and a use key.
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICBITSWITCH_SCRIPT_INPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICBITSWITCH_SCRIPT_INPUT_USE);
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICBITSWITCH_SCRIPT_OUTPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICBITSWITCH_SCRIPT_OUTPUT_USE);
            }

            #endregion
        }
    }
}
