/*
 * Brings a panel-rectangle graphic object up to a usable default state, using a string-keyed
 * sorted table of reference entries and the project data. Nested parts (layer, angle, address, the
 * three fills, ruler blink, layer background, figure effects, common settings) are created and
 * seeded only when they are missing, so parts the object already holds are left untouched. Scalar
 * direction, border and ruler properties are handed to PropertySetFunc check helpers together with
 * their current value, and the returned value is written back on every call. Every lookup key is a
 * GRAPHICPANELRECT constant on ReferenceFileFunc. The graphic layer is ensured first because later
 * steps read and write through it.
 */
using sydetro;
using sydetro.Type;
using System.Collections.Generic;


namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {

        /// <summary>
        /// DrawData comes by ref, so every member assignment below reaches the caller's variable
        /// even if GraphicPanelRect is a value type. The method itself is never reassigned. Pdata
        /// is forwarded only to the fill, colour and effect helpers. The address and common-setting
        /// helpers receive just the reference table and the keys. Calling it twice on the same
        /// object seeds each missing part once, and then only re-runs the scalar checks.
        /// </summary>
        public static void init_GraphicPanelRect(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicPanelRect DrawData)
        {
            // The layer must exist before the angle check just below and before the background and
            // figure-effect steps near the end, since all of them go through
            // DrawData.GraphicLayer.
            if (DrawData.GraphicLayer == null)
                DrawData.GraphicLayer = new GraphicsLayer();
            // A fresh AngleInfo is used as is. No reference entry is consulted for the angle,
            // unlike the other nested parts.
            if (DrawData.GraphicLayer.Angle == null) DrawData.GraphicLayer.Angle = new AngleInfo();

            // The address converter is seeded only when absent, so a converter loaded with the
            // object keeps its settings.
            if (DrawData.Address == null)
            {
                // The new converter is assigned to the field before it is configured, and the same
                // instance is then passed in to be filled.
                DrawData.Address = new NumberTranser();
                // The helper gets one data-type key and two kind/static key pairs, one pair for
                // the start and one for the end, and writes into the converter it is given rather
                // than returning a new one.
                PropertySetFunc.Init_NumberTranser(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_NUMBERDATATYPE,
                                                            ReferenceFileFunc.GRAPHICPANELRECT_START_DATA_KINDS,
                                                            ReferenceFileFunc.GRAPHICPANELRECT_START_DATA_STATIC,
                                                            ReferenceFileFunc.GRAPHICPANELRECT_END_DATA_KINDS,
                                                            ReferenceFileFunc.GRAPHICPANELRECT_END_DATA_STATIC, DrawData.Address);
            }

            // Enum properties take a round trip. The current value goes in as an integer through
            // ToInteger, along with its reference key, and the integer that comes back is cast
            // back to the enum. The cast itself does not check that the integer names a defined
            // member. These run on every call, not only on first creation.
            DrawData.Direct_Fill = (BarGraphFillDirection)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICPANELRECT_DIRECT_FILL, DrawDataRefs, DrawData.Direct_Fill.ToInteger());
            // Same round trip for the bottom-origin direction, which is typed as the X-axis
            // direction enum.
            DrawData.Direct_BarFromBottom = (TrendXaxisDirect)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICPANELRECT_DIRECT_BARFROMBOTTOM, DrawDataRefs, DrawData.Direct_BarFromBottom.ToInteger());
            // The right-origin direction uses the Y-axis direction enum.
            DrawData.Direct_BarFromRight = (TrendYaxisDirect)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICPANELRECT_DIRECT_BARFROMRIGHT, DrawDataRefs, DrawData.Direct_BarFromRight.ToInteger());

            // The bar fill is built from the BAR_FILL_FILL key group. An existing FillSetting is
            // kept as it is.
            if (DrawData.Bar_Fill == null)
            {
                // As with the address, the new fill is stored on the object first, and
                // Init_FillSetting then configures that same instance in place.
                DrawData.Bar_Fill = new FillSetting();
                // The keys are passed in a fixed positional order: group, type, solid, gradient,
                // pattern and colours, library and stretch modes, the find keys for project,
                // image, vector, gif and part sources, base-shape settings, then mask and blink.
                // All three fill setups here follow this order, so a key moved within one list
                // lands on a different setting.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.Bar_Fill, DrawDataRefs,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_GROUPBOX,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_TYPE,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_SOLIDFILL,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_GRADIENT,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_PATTERN,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_PATTERNFORECOLOR,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_PATTERNBACKCOLOR,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_DEFAULTLIBRARY,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_IMAGEIMAGESTRECH,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_VECTORIMAGESTRECH,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_DEFAULTLIBESTRECH,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_PROJECTFIND,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_FIND,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_VECTOR_PROJECTFIND,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_VECTOR_FIND,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_GIF_PROJECTFIND,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_GIF_FIND,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_GIF_EDIT,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_DEFALUTLIB,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_PART_PROJECTFIND,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_PART_FIND,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_BASESHAPEFRAMECOLOR,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_BASESHAPEFLATECOLOR,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_BASESHAPETYPE,
                                                 // 마스킹
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_MASK_GROUPBOX,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_MASK_TYPE,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_MASK_PATTERN,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_BLINK_GROUPBOX,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_BLINK_USEED,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_BLINK_SPEED
                        );
            }

            // The back fill follows the same pattern, drawn from the BACK_FILL key group.
            if (DrawData.Back_Fill == null)
            {
                // Stored on the object before configuration, as with the bar fill.
                DrawData.Back_Fill = new FillSetting();
                // The argument order matches the bar-fill call above. Only the key prefix differs,
                // so the helper can treat both fills alike.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.Back_Fill, DrawDataRefs,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_GROUPBOX,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_TYPE,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_SOLIDFILL,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_GRADIENT,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_PATTERN,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_PATTERNFORECOLOR,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_PATTERNBACKCOLOR,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_DEFAULTLIBRARY,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_IMAGEIMAGESTRECH,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_VECTORIMAGESTRECH,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_DEFAULTLIBESTRECH,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_FILL_PROJECTFIND,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_FIND,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_VECTOR_PROJECTFIND,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_VECTOR_FIND,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_GIF_PROJECTFIND,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_GIF_FIND,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_GIF_EDIT,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_DEFALUTLIB,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_PART_PROJECTFIND,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_PART_FIND,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BASESHAPEFRAMECOLOR,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BASESHAPEFLATECOLOR,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BASESHAPETYPE,
                                                 // 마스킹
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_MASK_GROUPBOX,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_MASK_TYPE,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_MASK_PATTERN,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BLINK_GROUPBOX,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BLINK_USEED,
                                                 ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BLINK_SPEED
                        );
            }
            // The border flag and colour are re-checked on every call, with the current value as
            // the fallback input. The colour helper also receives Pdata, which the bool check does
            // not.
            DrawData.Bar_UseBorder = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICPANELRECT_BAR_USEBORDER, DrawDataRefs, DrawData.Bar_UseBorder);
            // The returned colour replaces the stored one. The border flag is not consulted here,
            // so the colour is checked even when the border is off.
            DrawData.Bar_BorderColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_BAR_BORDERCOLOR, DrawData.Bar_BorderColor);

            // This starts the ruler-axis properties, all re-checked unconditionally on each call.
            DrawData.RullerAxis_UseRuller = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_USERULLER, DrawDataRefs, DrawData.RullerAxis_UseRuller);
            // The number check's result is narrowed with an explicit byte cast, so only values
            // from 0 to 255 come through unchanged. In C#'s default unchecked context an integer
            // result of 300 would be stored as 44.
            DrawData.RullerAxis_Rate = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_RATE, DrawDataRefs, DrawData.RullerAxis_Rate);
            // The margin uses the same byte narrowing as the rate.
            DrawData.RullerAxis_Margin = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_MARGIN, DrawDataRefs, DrawData.RullerAxis_Margin);
            // The left/right axis side is typed as the Y-axis direction enum and does the same
            // integer round trip as the direction properties above.
            DrawData.RullerAxis_isAxisLeft = (TrendYaxisDirect)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_ISAXISLEFT, DrawDataRefs, DrawData.RullerAxis_isAxisLeft.ToInteger());
            // The top/bottom axis side uses the X-axis direction enum.
            DrawData.RullerAxis_isAxisTop = (TrendXaxisDirect)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_ISAXISTOP, DrawDataRefs, DrawData.RullerAxis_isAxisTop.ToInteger());
            // The tick count is also narrowed to byte, so it shares the 0 to 255 range of the rate
            // and margin.
            DrawData.RullerAxis_Count = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_COUNT, DrawDataRefs, DrawData.RullerAxis_Count);
            // Thickness has no cast, so the helper's result is assigned directly to the field's
            // type.
            DrawData.RullerAxis_Thickness = PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_THICKNESS, DrawDataRefs, DrawData.RullerAxis_Thickness);
            // The ruler colour is checked against Pdata like the bar border colour.
            DrawData.RullerAxis_RullerColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_RULLERCOLOR, DrawData.RullerAxis_RullerColor);

            // The ruler background is only seeded when missing, from the
            // RULLERAXIS_BACKGROUND_FILL key group.
            if (DrawData.RullerAxis_Background == null)
            {
                DrawData.RullerAxis_Background = new FillSetting();
                // The argument order is the same as for the bar and back fills. This fill carries
                // its own blink keys within its key group.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.RullerAxis_Background, DrawDataRefs,
                                              ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_GROUPBOX,
                                              ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_TYPE,
                                              ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_SOLIDFILL,
                                              ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_GRADIENT,
                                              ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_PATTERN,
                                              ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_PATTERNFORECOLOR,
                                              ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_PATTERNBACKCOLOR,
                                              ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_DEFAULTLIBRARY,
                                              ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_IMAGEIMAGESTRECH,
                                              ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_VECTORIMAGESTRECH,
                                              ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_DEFAULTLIBESTRECH,
                                              ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_PROJECTFIND,
                                              ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_FIND,
                                              ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_VECTOR_PROJECTFIND,
                                              ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_VECTOR_FIND,
                                              ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_GIF_PROJECTFIND,
                                              ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_GIF_FIND,
                                              ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_GIF_EDIT,
                                              ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_DEFALUTLIB,
                                              ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_PART_PROJECTFIND,
                                              ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_PART_FIND,
                                              ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_BASESHAPEFRAMECOLOR,
                                              ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_BASESHAPEFLATECOLOR,
                                              ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_BASESHAPETYPE,
                                              // 마스킹
                                              ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_MASK_GROUPBOX,
                                              ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_MASK_TYPE,
                                              ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_MASK_PATTERN,
                                              ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_BLINK_GROUPBOX,
                                              ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_BLINK_USEED,
                                              ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_BLINK_SPEED
                    );
            }
            // The ruler blink setting is a separate object with its own RULLERAXIS_FILL_BLINK
            // keys, apart from the blink keys handed to the ruler background fill above.
            if (DrawData.RullerAxis_Blink == null)
            {
                // A fresh BlinkSetting supplies the fallback values for the two checks that
                // follow.
                DrawData.RullerAxis_Blink = new BlinkSetting();
                // The current value passed in is the new object's own default, so when no
                // reference entry applies the flag keeps whatever BlinkSetting starts with.
                DrawData.RullerAxis_Blink.UseBlink = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_FILL_BLINK_USEED, DrawDataRefs, DrawData.RullerAxis_Blink.UseBlink);
                // Blink speed does the enum integer round trip, seeded from the fresh object's
                // default speed.
                DrawData.RullerAxis_Blink.BlinkSpeed = (SetBlinkSpeed)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_FILL_BLINK_SPEED, DrawDataRefs, DrawData.RullerAxis_Blink.BlinkSpeed.ToInteger());
            }

            // This test uses the list's count rather than null. An empty background list is
            // replaced by a new list that holds exactly one fill, and a list that already has
            // entries is left alone.
            if (DrawData.GraphicLayer.Background.Count == 0)
            {
                // The new HwCommList is built with a null constructor argument and one FillSetting
                // from the collection initializer, so index 0 exists before the call below
                // configures it.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>(null)
                {
                    new FillSetting()
                };
                // The layer background's first entry is seeded from BACK_FILL keys in the usual
                // positional order. It is configured separately from DrawData.Back_Fill and is a
                // distinct FillSetting instance.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                                          ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_GROUPBOX,
                                          ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_TYPE,
                                          ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_SOLIDFILL,
                                          ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_GRADIENT,
                                          ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_PATTERN,
                                          ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_PATTERNFORECOLOR,
                                          ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_PATTERNBACKCOLOR,
                                          ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_DEFAULTLIBRARY,
                                          ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_IMAGEIMAGESTRECH,
                                          ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_VECTORIMAGESTRECH,
                                          ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_DEFAULTLIBESTRECH,
                                          ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_PROJECTFIND,
                                          ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_FIND,
                                          ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_VECTOR_PROJECTFIND,
                                          ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_VECTOR_FIND,
                                          ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_GIF_PROJECTFIND,
                                          ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_GIF_FIND,
                                          ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_GIF_EDIT,
                                          ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_DEFALUTLIB,
                                          ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_PART_PROJECTFIND,
                                          ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_PART_FIND,
                                          ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BASESHAPEFRAMECOLOR,
                                          ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BASESHAPEFLATECOLOR,
                                          ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BASESHAPETYPE,
                                          // 마스킹
                                          ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_MASK_GROUPBOX,
                                          ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_MASK_TYPE,
                                          ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_MASK_PATTERN,
                                          ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BLINK_GROUPBOX,
                                          ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BLINK_USEED,
                                          ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BLINK_SPEED
                    );
            }
            // Figure effects are only created when absent, keyed by the COMMEFFECT group.
            if (DrawData.GraphicLayer.FigureEffects == null)
            {
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                // The shadow keys (used, group, colour, distance, direction) come first, then the
                // blink group, flag and speed. The helper configures the passed CommonEffect in
                // place.
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                                                  ReferenceFileFunc.GRAPHICPANELRECT_COMMEFFECT_SHADOW_USED,
                                                  ReferenceFileFunc.GRAPHICPANELRECT_COMMEFFECT_SHADOW_GROUPBOX,
                                                  ReferenceFileFunc.GRAPHICPANELRECT_COMMEFFECT_SHADOW_COLOR,
                                                  ReferenceFileFunc.GRAPHICPANELRECT_COMMEFFECT_SHADOW_DISTANCE,
                                                  ReferenceFileFunc.GRAPHICPANELRECT_COMMEFFECT_SHADOW_DIRECT,
                                                  // 깜빡임
                                                  ReferenceFileFunc.GRAPHICPANELRECT_COMMEFFECT_BLINK_GROUPBOX,
                                                  ReferenceFileFunc.GRAPHICPANELRECT_COMMEFFECT_BLINK_USEED,
                                                  ReferenceFileFunc.GRAPHICPANELRECT_COMMEFFECT_BLINK_SPEED
                    );
            }



            // All five common-setting helpers below run only when Common was null. An object
            // loaded with an existing CommonSetting skips every one of them, even if some part of
            // it was never set.
            if (DrawData.Common == null)
            {
                DrawData.Common = new CommonSetting();
                // Security and authorisation are seeded first, from the OBJECTAUTH keys: group,
                // rank, only-one check, save-hide, no-auth window flag, window id and button.
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common,
                                                  ReferenceFileFunc.GRAPHICPANELRECT_OBJECTAUTH_GROUPBOX,
                                                  ReferenceFileFunc.GRAPHICPANELRECT_OBJECTAUTH_RANK,
                                                  ReferenceFileFunc.GRAPHICPANELRECT_OBJECTAUTH_ONLYONECHECK,
                                                  ReferenceFileFunc.GRAPHICPANELRECT_OBJECTAUTH_USESAVEHIDE,
                                                  ReferenceFileFunc.GRAPHICPANELRECT_OBJECTAUTH_USENOAUTHWINDOW,
                                                  ReferenceFileFunc.GRAPHICPANELRECT_OBJECTAUTH_NOAUTHWINDOWID,
                                                  ReferenceFileFunc.GRAPHICPANELRECT_OBJECTAUTH_NOAUTHWINDOWIDBUTTON
                    );
                // Interlock display takes its group, condition flag, transfer type, bit number and
                // area number keys.
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common,
                                                  ReferenceFileFunc.GRAPHICPANELRECT_INTERLOCK_DISPLAY_GROUPBOX,
                                                  ReferenceFileFunc.GRAPHICPANELRECT_INTERLOCK_DISPLAY_USECONDITION,
                                                  ReferenceFileFunc.GRAPHICPANELRECT_INTERLOCK_DISPLAY_TRANSTYPE,
                                                  ReferenceFileFunc.GRAPHICPANELRECT_INTERLOCK_DISPLAY_BITNUMBER,
                                                  ReferenceFileFunc.GRAPHICPANELRECT_INTERLOCK_DISPLAY_AREANUMBER
                    );
                // The offset setup needs only its group key and use flag.
                PropertySetFunc.Init_Offset_Setting(DrawDataRefs, DrawData.Common,
                                                  ReferenceFileFunc.GRAPHICPANELRECT_OFFSET_GROUPBOX,
                                                  ReferenceFileFunc.GRAPHICPANELRECT_OFFSET_USEOFFSET
                    );
                // Script input and output each get a group key and a use key, and both write into
                // the same CommonSetting instance.
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common,
                                                  ReferenceFileFunc.GRAPHICPANELRECT_SCRIPT_INPUT_GROUPBOX,
                                                  ReferenceFileFunc.GRAPHICPANELRECT_SCRIPT_INPUT_USE
                    );

                // Script output is the last step. Nothing after it depends on the order of these
                // five calls, apart from all of them sharing the Common instance made above.
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common,
                                                  ReferenceFileFunc.GRAPHICPANELRECT_SCRIPT_OUTPUT_GROUPBOX,
                                                  ReferenceFileFunc.GRAPHICPANELRECT_SCRIPT_OUTPUT_USE
                    );

            }
        }
    }
}
