/*
 * Fills in any missing drawing settings of a GraphicNLamp object with defaults looked up by key in
 * the reference list, leaving parts that are already set untouched. It first makes sure the layer
 * and its angle exist, then takes the state count from the reference default, then matches the
 * Condition list to the device count. Only after that does it build the per-state background fill,
 * text and outline lists, so these depend on the final StateCount. The shared effect and the
 * common security, interlock and script settings are created once, only when they are null.
 * Nothing already present is replaced, so calling it again on a filled object changes nothing.
 */
using sydetro;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// Takes DrawData by ref so the helper that rebuilds the state list can work on the same
        /// object, and any change it makes is visible to the steps below it.
        /// </summary>
        public static void init_GraphicNLamp(ProjectData Pdata, System.Collections.Generic.SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicNLamp DrawData)
        {
            // The layer and its angle are created first because every later step reads or writes
            // through DrawData.GraphicLayer.
            if (DrawData.GraphicLayer == null)
                DrawData.GraphicLayer = new GraphicsLayer();

            if (DrawData.GraphicLayer.Angle == null)
                DrawData.GraphicLayer.Angle = new AngleInfo();
            
            // The state-counter entry's Default string, when present and numeric, overrides
            // StateCount. A missing entry, an empty Default or a non-numeric value keeps the
            // StateCount the object already has.
            ReferenceStruct findStruct = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNLAMP_STATECOUNTER);
            if (findStruct != null)
            {
                if (!ExtensionString.IsNullOrEmpty(findStruct.Default))
                {
                    // StateCount is a byte, so the integer is narrowed. In an unchecked context
                    // only the low 8 bits survive, so "300" would give 44.
                    if (ExtensionString.isNumber(findStruct.Default))
                        DrawData.StateCount = (byte)ExtensionString.ToInteger(findStruct.Default);
                }
            }

            // When the Condition list length differs from the device count, it is rebuilt for that
            // count. This runs before the per-state lists below are sized from StateCount.
            int nDeviceCnt = GraphicNLampFunc.GetDeviceCnt(DrawData);
            if (!(DrawData.Condition.Count == nDeviceCnt))
                GraphicNLampFunc.TransStateCounter(ref DrawData, nDeviceCnt);

            // The fill list is built only when it is empty, with one entry per state plus one
            // more, using indices 0 to StateCount. For example, StateCount 2 gives three fill
            // settings. A list that already has entries is kept as it is, even if its length
            // differs from StateCount + 1.
            if (DrawData.GraphicLayer.Background.Count == 0)
            {
                for (int i = 0; i < DrawData.StateCount + 1; i++)
                {
                    // A new FillSetting is made on each pass so the per-state entries never share
                    // one instance. Each starts from the same background-fill reference defaults.
                    FillSetting pFillSet = new FillSetting();

                    PropertySetFunc.Init_FillSetting(Pdata, pFillSet, DrawDataRefs, ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_GROUPBOX,
                          ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_TYPE,
                          ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_SOLIDFILL,
                          ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_GRADIENT,
                          ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_PATTERN,
                          ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_PATTERNFORECOLOR,
                          ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_PATTERNBACKCOLOR,
                          ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_DEFAULTLIBRARY,
                          ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_IMAGEIMAGESTRECH,
                          ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_VECTORIMAGESTRECH,
                          ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_DEFAULTLIBESTRECH,
                          ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_PROJECTFIND,
                          ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_FIND,
                          ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_VECTOR_PROJECTFIND,
                          ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_VECTOR_FIND,
                          ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_GIF_PROJECTFIND,
                          ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_GIF_FIND,
                          ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_GIF_EDIT,
                          ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_DEFALUTLIB,
                          ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_PART_PROJECTFIND,
                          ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_PART_FIND,
                          ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_BASESHAPEFRAMECOLOR,
                          ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_BASESHAPEFLATECOLOR,
                          ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_BASESHAPETYPE,
                          ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_MASK_GROUPBOX,
                          ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_MASK_TYPE,
                          ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_MASK_PATTERN,
                          ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_BLINK_GROUPBOX,
                          ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_BLINK_USEED,
                          ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_BLINK_SPEED);
                          DrawData.GraphicLayer.Background.Add(pFillSet);
                }
            }

            // Text settings follow the same rule as the fills: StateCount + 1 entries are added,
            // and only when the list is empty.
            if (DrawData.GraphicLayer.Char.Count == 0)
            {
                for (int i = 0; i < DrawData.StateCount + 1; i++)
                {
                    // A base CharSetting is obtained from the project for every state and then
                    // overwritten with the text reference defaults, covering the vector and bitmap
                    // font keys and blinking.
                    CharSetting pCharSet = PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL);

                    PropertySetFunc.Init_CharSetting(Pdata, pCharSet, DrawDataRefs,
                         ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_USEED,
                         ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_FONTTYPE,
                         ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_DATATYPE,
                         ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_FONTNAME,
                         ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_FONTSIZE,
                         ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_FONTHSTRECH,
                         ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_FONTFORECOLOR,
                         ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_FONTBACKCOLOR,
                         ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_HORI,
                         ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_VERTI,
                         ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_BOLD,
                         ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_FONTITALIC,
                         ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_STRIKETHOUGHT,
                         ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_UNDERLINE,
                         ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_MARGIN,
                         ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_DATATYPE,
                         ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_FONTNAME,
                         ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_FONTSIZEX,
                         ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_FONTSIZEY,
                         ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_FONTFORECOLOR,
                         ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                         ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_HORI,
                         ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_VERTI,
                         ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                         ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                         ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_MARGIN,
                         ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BLINK_GROUPBOX,
                         ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BLINK_USEED,
                         ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BLINK_SPEED);
                        DrawData.GraphicLayer.Char.Add(pCharSet);
                }
            }
                    

            // Outline settings are again one per state plus one, built only for an empty list,
            // from the frame reference keys for line use, color, thickness, dash, style and blink.
            if (DrawData.GraphicLayer.OutLine.Count == 0)
            {
                for (int i = 0; i < DrawData.StateCount + 1; i++)
                {
                    // A fresh LineSetting is made for each state so that editing one state's frame
                    // later leaves the others unchanged.
                    LineSetting pLS = new LineSetting();

                    PropertySetFunc.Init_LineSetting(Pdata,pLS, DrawDataRefs, ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_USELINE,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_COLOR,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_THICKNESS,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_DASH,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_LINESTYLE,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_BLINK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_BLINK_USEED,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_BLINK_SPEED);
                        DrawData.GraphicLayer.OutLine.Add(pLS);
                }
            }

            // There is a single effect object for the whole lamp, not one per state. Its shadow
            // and blink defaults are applied only when the object is being created here.
            if (DrawData.GraphicLayer.FigureEffects == null)
            {
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();

                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                ReferenceFileFunc.GRAPHICNLAMP_COMMEFFECT_SHADOW_USED,
                ReferenceFileFunc.GRAPHICNLAMP_COMMEFFECT_SHADOW_GROUPBOX,
                ReferenceFileFunc.GRAPHICNLAMP_COMMEFFECT_SHADOW_COLOR,
                ReferenceFileFunc.GRAPHICNLAMP_COMMEFFECT_SHADOW_DISTANCE,
                ReferenceFileFunc.GRAPHICNLAMP_COMMEFFECT_SHADOW_DIRECT,
                ReferenceFileFunc.GRAPHICNLAMP_COMMEFFECT_BLINK_GROUPBOX,
                ReferenceFileFunc.GRAPHICNLAMP_COMMEFFECT_BLINK_USEED,
                ReferenceFileFunc.GRAPHICNLAMP_COMMEFFECT_BLINK_SPEED);
            }
            
            // The common settings are created and filled in one block, so an existing
            // CommonSetting keeps all of its authorization, interlock and script values, even if
            // some of them are unset.
            if (DrawData.Common == null)
            {
                DrawData.Common = new CommonSetting();

                // Unlike the fill, text and line initializers, the four common-setting
                // initializers take only the reference list and the target, not the project data.
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICNLAMP_OBJECTAUTH_GROUPBOX,
                    ReferenceFileFunc.GRAPHICNLAMP_OBJECTAUTH_RANK,
                    ReferenceFileFunc.GRAPHICNLAMP_OBJECTAUTH_ONLYONECHECK,
                    ReferenceFileFunc.GRAPHICNLAMP_OBJECTAUTH_USESAVEHIDE,
                    ReferenceFileFunc.GRAPHICNLAMP_OBJECTAUTH_USENOAUTHWINDOW,
                    ReferenceFileFunc.GRAPHICNLAMP_OBJECTAUTH_NOAUTHWINDOWID,
                    ReferenceFileFunc.GRAPHICNLAMP_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                // Interlock display defaults cover whether a condition is used, the transfer type,
                // and the bit and area numbers.
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICNLAMP_INTERLOCK_DISPLAY_GROUPBOX,
                    ReferenceFileFunc.GRAPHICNLAMP_INTERLOCK_DISPLAY_USECONDITION,
                    ReferenceFileFunc.GRAPHICNLAMP_INTERLOCK_DISPLAY_TRANSTYPE,
                    ReferenceFileFunc.GRAPHICNLAMP_INTERLOCK_DISPLAY_BITNUMBER,
                    ReferenceFileFunc.GRAPHICNLAMP_INTERLOCK_DISPLAY_AREANUMBER);

                // Script input and output defaults are applied as two separate calls, each with
                // its own group-box key and its own use flag.
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICNLAMP_SCRIPT_INPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICNLAMP_SCRIPT_INPUT_USE);

                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICNLAMP_SCRIPT_OUTPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICNLAMP_SCRIPT_OUTPUT_USE);
            }
        }
    }
}
