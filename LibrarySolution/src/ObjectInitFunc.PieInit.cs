/*
 * Fills in default settings for a pie graphic's drawing data from a sorted list of reference
 * entries, using one key constant per setting. Sub-objects such as the fills, the number source,
 * the ruler blink and the common settings are built and filled only when they are null. The
 * layer's background and outline lists are filled only when empty, so values already present
 * survive a repeat call. Scalar settings (enums, colours, numbers, flags) go through a
 * PropertySetFunc check helper on every call: the current value is passed in and the helper's
 * result is stored back. The graphic layer and its angle are created first, because the
 * background, outline and effect sections read through that layer.
 */
using sydetro;
using System;
using System.Collections.Generic;
using sydetro.Type;
using System.Windows;
using System.Windows.Controls;
using sydetro.Security;
using sydetro.Wpf;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        #region GraphicPie
        /// <summary>
        /// Takes the project data (passed to the colour, fill, line and effect helpers), the
        /// reference entries keyed by string, and the pie data by ref, so each assignment is seen
        /// by the caller. A second call leaves existing sub-objects alone and only re-runs the
        /// scalar checks.
        /// </summary>
        public static void init_GraphicPie(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicPie DrawData)
        {
            // Must run before the background, outline and effect sections, which dereference
            // GraphicLayer without checking it for null.
            if (DrawData.GraphicLayer == null) DrawData.GraphicLayer = new GraphicsLayer();
            // Only the angle object is created; no reference entry is read for it here.
            if (DrawData.GraphicLayer.Angle == null) DrawData.GraphicLayer.Angle = new AngleInfo();

            #region 数値指定
            // The number source is built only once; an existing Address keeps its start and end
            // settings unchanged.
            if (DrawData.Address == null)
            {
                DrawData.Address = new NumberTranser();
                // The keys are the number data type plus a start pair and an end pair, each pair a
                // kinds key and a static value key, all written into the new NumberTranser.
                PropertySetFunc.Init_NumberTranser(DrawDataRefs,
                                                   ReferenceFileFunc.GRAPHICPIE_NUMBERDATATYPE,
                                                   ReferenceFileFunc.GRAPHICPIE_START_DATA_KINDS,
                                                   ReferenceFileFunc.GRAPHICPIE_START_DATA_STATIC,
                                                   ReferenceFileFunc.GRAPHICPIE_END_DATA_KINDS,
                                                   ReferenceFileFunc.GRAPHICPIE_END_DATA_STATIC,
                                                   DrawData.Address);
            }
            #endregion
            #region 内部ｺﾝﾎﾟｰﾈﾝﾄ値指定
            // Enums pass through the helper as integers: the current value is turned into an int
            // with ToInteger, checked against its key, and the int result is cast back to the
            // enum; the C# cast itself does not reject a number outside the enum's defined
            // members.
            DrawData.ValueStartLocationDirect = (GraphStartLocation)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICPIE_VALUESTARTLOCATIONDIRECT, DrawDataRefs, DrawData.ValueStartLocationDirect.ToInteger());
            // PieShape has to be settled before the switch below, because its resolved value picks
            // which reference key decides the start location.
            DrawData.PieShape = (PiePannelShape)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICPIE_PIESHAPE, DrawDataRefs, DrawData.PieShape.ToInteger());
            // Each shape has its own start-location key; for example, if PieShape resolves to
            // Half, PieStartLocation is checked against GRAPHICPIE_PIESHAPE_HALF with its current
            // value as input. A shape outside these four cases leaves PieStartLocation as it was.
            switch (DrawData.PieShape)
            {
                case PiePannelShape.Ellipse:
                    DrawData.PieStartLocation = (PiePannelShapeLoaction)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICPIE_PIESHAPE_ELLIPSE, DrawDataRefs, DrawData.PieStartLocation.ToInteger());
                    break;
                case PiePannelShape.Half:
                    DrawData.PieStartLocation = (PiePannelShapeLoaction)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICPIE_PIESHAPE_HALF, DrawDataRefs, DrawData.PieStartLocation.ToInteger());
                    break;
                case PiePannelShape.Quarter:
                    DrawData.PieStartLocation = (PiePannelShapeLoaction)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICPIE_PIESHAPE_QUARTER, DrawDataRefs, DrawData.PieStartLocation.ToInteger());
                    break;
                case PiePannelShape.QuarterThree:
                    DrawData.PieStartLocation = (PiePannelShapeLoaction)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICPIE_PIESHAPE_QUARTERTHREE, DrawDataRefs, DrawData.PieStartLocation.ToInteger());
                    break;
            }
            // The remaining-area fill takes its defaults from the BACK_FILL_FILL key group, which
            // is separate from the plain BACK_FILL group used for the layer background further
            // down.
            if (DrawData.ReMainFillColor == null)
            {
                DrawData.ReMainFillColor = new FillSetting();
                // The keys are positional, one per fill option: type, solid, gradient, pattern
                // colours, library, stretch modes, the find lookups for images, vectors, GIFs and
                // parts, base shape, mask and blink. Their order must match the helper's
                // parameters, or a key ends up configuring the wrong option.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.ReMainFillColor, DrawDataRefs,
                                                 ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_GROUPBOX,
                                                 ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_TYPE,
                                                 ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_SOLIDFILL,
                                                 ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_GRADIENT,
                                                 ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_PATTERN,
                                                 ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_PATTERNFORECOLOR,
                                                 ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_PATTERNBACKCOLOR,
                                                 ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_DEFAULTLIBRARY,
                                                 ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_IMAGEIMAGESTRECH,
                                                 ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_VECTORIMAGESTRECH,
                                                 ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_DEFAULTLIBESTRECH,
                                                 ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_PROJECTFIND,
                                                 ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_FIND,
                                                 ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_VECTOR_PROJECTFIND,
                                                 ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_VECTOR_FIND,
                                                 ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_GIF_PROJECTFIND,
                                                 ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_GIF_FIND,
                                                 ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_GIF_EDIT,
                                                 ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_DEFALUTLIB,
                                                 ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_PART_PROJECTFIND,
                                                 ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_PART_FIND,
                                                 ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_BASESHAPEFRAMECOLOR,
                                                 ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_BASESHAPEFLATECOLOR,
                                                 ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_BASESHAPETYPE,
                                                 ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_MASK_GROUPBOX,
                                                 ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_MASK_TYPE,
                                                 ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_MASK_PATTERN,
                                                 ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_BLINK_GROUPBOX,
                                                 ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_BLINK_USEED,
                                                 ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_BLINK_SPEED);


            }
            // The bar fill uses the BAR_FILL_FILL key group, with the same positional layout as
            // the remaining-area fill and only the prefix changed.
            if (DrawData.FillColor == null)
            {
                DrawData.FillColor = new FillSetting();
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.FillColor, DrawDataRefs,
                                                 ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_GROUPBOX,
                                                 ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_TYPE,
                                                 ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_SOLIDFILL,
                                                 ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_GRADIENT,
                                                 ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_PATTERN,
                                                 ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_PATTERNFORECOLOR,
                                                 ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_PATTERNBACKCOLOR,
                                                 ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_DEFAULTLIBRARY,
                                                 ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_IMAGEIMAGESTRECH,
                                                 ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_VECTORIMAGESTRECH,
                                                 ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_DEFAULTLIBESTRECH,
                                                 ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_PROJECTFIND,
                                                 ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_FIND,
                                                 ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_VECTOR_PROJECTFIND,
                                                 ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_VECTOR_FIND,
                                                 ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_GIF_PROJECTFIND,
                                                 ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_GIF_FIND,
                                                 ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_GIF_EDIT,
                                                 ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_DEFALUTLIB,
                                                 ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_PART_PROJECTFIND,
                                                 ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_PART_FIND,
                                                 ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_BASESHAPEFRAMECOLOR,
                                                 ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_BASESHAPEFLATECOLOR,
                                                 ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_BASESHAPETYPE,
                                                 ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_MASK_GROUPBOX,
                                                 ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_MASK_TYPE,
                                                 ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_MASK_PATTERN,
                                                 ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_BLINK_GROUPBOX,
                                                 ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_BLINK_USEED,
                                                 ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_BLINK_SPEED);
            }
            // Unlike the null-gated objects, the ruler settings are re-checked on every call, each
            // with its current value as input.
            DrawData.Ruller_Color = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_RULLER_COLOR, DrawData.Ruller_Color);
            // Thickness is stored as float and the lengths and counts as int, so the helper's
            // result is narrowed. If the result has a fractional part, the int casts truncate
            // toward zero; for example, 4.7 becomes 4.
            DrawData.Ruller_Thickness = (float)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICPIE_RULLER_THICKNESS, DrawDataRefs, DrawData.Ruller_Thickness);
            DrawData.Ruller_Length = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICPIE_RULLER_LENGTH, DrawDataRefs, DrawData.Ruller_Length);
            DrawData.SmallRuller_Length = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICPIE_RULLER_SMALLLENGTH, DrawDataRefs, DrawData.SmallRuller_Length);
            // Large and small tick counts are read from separate keys, so neither is derived from
            // the other here.
            DrawData.Ruller_LargeCount = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICPIE_RULLER_LARGECOUNT, DrawDataRefs, DrawData.Ruller_LargeCount);
            DrawData.Ruller_SmallCount = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICPIE_RULLER_SMALLCOUNT, DrawDataRefs, DrawData.Ruller_SmallCount);
            // The ruler axis blink is created and filled only when missing; an existing one is
            // kept even if the reference entries now hold different values.
            if (DrawData.RullerAxis_Blink == null)
            {
                DrawData.RullerAxis_Blink = new BlinkSetting();
                // The input value is the fresh BlinkSetting's own default, since the object was
                // created on the line above.
                DrawData.RullerAxis_Blink.UseBlink = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICPIE_RULLER_RULLERAXIS_FILL_BLINK_USEED, DrawDataRefs, DrawData.RullerAxis_Blink.UseBlink);
                DrawData.RullerAxis_Blink.BlinkSpeed = (SetBlinkSpeed)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICPIE_RULLER_RULLERAXIS_FILL_BLINK_SPEED, DrawDataRefs, DrawData.RullerAxis_Blink.BlinkSpeed.ToInteger());
            }
            // The outline flag and the outline colour are independent checks, so the colour is
            // resolved even when the outline is switched off.
            DrawData.UsePieOutLine = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICPIE_USEPIEOUTLINE, DrawDataRefs, DrawData.UsePieOutLine);
            DrawData.PieOutLineColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_PIEOUTLINECOLOR, DrawData.PieOutLineColor);
            #endregion
            #region 背景色
            // Background must already be non-null here; only an empty list triggers the default,
            // and existing entries are left untouched.
            if (DrawData.GraphicLayer.Background.Count == 0)
            {
                // The list is replaced with a one-element list, and that element at index 0 is the
                // one the helper fills from the BACK_FILL keys.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>() { new FillSetting() };
                // 概観
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_TYPE, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_GRADIENT, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_PATTERN, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FIND, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_PART_FIND, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_BLINK_SPEED);
            }
            #endregion
            #region 線分
            // Same rule as the background: one default line is added from the BACK_FREAME keys
            // only when the outline list is empty.
            if (DrawData.GraphicLayer.OutLine.Count == 0)
            {
                DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting>() { new LineSetting() };
                // The positional keys are the use flag, colour, thickness, dash, line style, and
                // the blink group, flag and speed.
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_BACK_FREAME_USELINE, ReferenceFileFunc.GRAPHICPIE_BACK_FREAME_COLOR, ReferenceFileFunc.GRAPHICPIE_BACK_FREAME_THICKNESS, ReferenceFileFunc.GRAPHICPIE_BACK_FREAME_DASH, ReferenceFileFunc.GRAPHICPIE_BACK_FREAME_LINESTYLE, ReferenceFileFunc.GRAPHICPIE_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICPIE_BACK_FREAME_BLINK_USEED, ReferenceFileFunc.GRAPHICPIE_BACK_FREAME_BLINK_SPEED);
            }
            #endregion
            #region ShadowEffect
            // The layer's shadow and blink effects are built from the COMMEFFECT keys only when no
            // effect object exists yet.
            if (DrawData.GraphicLayer.FigureEffects == null)
            {
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICPIE_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICPIE_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICPIE_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICPIE_COMMEFFECT_SHADOW_DIRECT, ReferenceFileFunc.GRAPHICPIE_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICPIE_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICPIE_COMMEFFECT_BLINK_SPEED);
            }
            #endregion
            #region 共通設定
            // All common settings share one gate: if Common already exists, none of the
            // authentication, display condition, offset or script settings is read again.
            if (DrawData.Common == null)
            {
                // The five helpers below each write their own part into this same CommonSetting
                // instance, so the instance must be created before any of them runs.
                DrawData.Common = new CommonSetting();
                // ｵﾌﾞｼﾞｪｸﾄ認証設定
                PropertySetFunc.Init_Security_Auth(DrawDataRefs,
                                                             DrawData.Common,
                                                             ReferenceFileFunc.GRAPHICPIE_OBJECTAUTH_GROUPBOX,
                                                             ReferenceFileFunc.GRAPHICPIE_OBJECTAUTH_RANK,
                                                             ReferenceFileFunc.GRAPHICPIE_OBJECTAUTH_ONLYONECHECK,
                                                             ReferenceFileFunc.GRAPHICPIE_OBJECTAUTH_USESAVEHIDE,
                                                             ReferenceFileFunc.GRAPHICPIE_OBJECTAUTH_USENOAUTHWINDOW,
                                                             ReferenceFileFunc.GRAPHICPIE_OBJECTAUTH_NOAUTHWINDOWID,
                                                             ReferenceFileFunc.GRAPHICPIE_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                // 表示条件設定
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs,
                                                       DrawData.Common,
                                                       ReferenceFileFunc.GRAPHICPIE_INTERLOCK_DISPLAY_GROUPBOX,
                                                       ReferenceFileFunc.GRAPHICPIE_INTERLOCK_DISPLAY_USECONDITION,
                                                       ReferenceFileFunc.GRAPHICPIE_INTERLOCK_DISPLAY_TRANSTYPE,
                                                       ReferenceFileFunc.GRAPHICPIE_INTERLOCK_DISPLAY_BITNUMBER,
                                                       ReferenceFileFunc.GRAPHICPIE_INTERLOCK_DISPLAY_AREANUMBER);
                

                // ｵﾌｾｯﾄ値設定
                PropertySetFunc.Init_Offset_Setting(DrawDataRefs,
                                                       DrawData.Common,
                                                       ReferenceFileFunc.GRAPHICPIE_OFFSET_GROUPBOX,
                                                       ReferenceFileFunc.GRAPHICPIE_OFFSET_USEOFFSET);
                // ｽｸﾘﾌﾟﾄ入力条件設定
                PropertySetFunc.Init_Script_Input(DrawDataRefs,
                                                       DrawData.Common,
                                                       ReferenceFileFunc.GRAPHICPIE_SCRIPT_INPUT_GROUPBOX,
                                                       ReferenceFileFunc.GRAPHICPIE_SCRIPT_INPUT_USE);
                // ｽｸﾘﾌﾟﾄ出力条件設定
                PropertySetFunc.Init_Script_Output(DrawDataRefs,
                                                       DrawData.Common,
                                                       ReferenceFileFunc.GRAPHICPIE_SCRIPT_OUTPUT_GROUPBOX,
                                                       ReferenceFileFunc.GRAPHICPIE_SCRIPT_OUTPUT_USE);
            }
            #endregion


        }
        #endregion GraphicPie

    }

}
