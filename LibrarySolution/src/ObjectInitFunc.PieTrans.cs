/*
 * Before a pie-chart object is opened, Trans_GraphicPie walks through its settings. For each one
 * it hands the current value, a ReferenceFileFunc key and the DrawDataRefs table to a
 * PropertySetFunc helper, and writes the returned value back. Compound settings follow a two-way
 * pattern. An existing object goes to the matching TransFunc_ routine. A missing one (null, or an
 * empty layer list) is replaced by a new instance, which is passed with the same keys to the Init_
 * routine. Some steps depend on earlier ones: the checked pie shape selects the key used for the
 * start location, and each checked value kind decides whether its fixed value is checked. Pdata
 * reaches only the colour, fill, line and effect helpers, and every result lands in DrawData,
 * which is passed by ref.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Windows;
using System.Windows.Annotations.Storage;
using System.Security.Cryptography;
using sydetro;
using sydetro.Type;

namespace LibrarySolution
{
   /// <summary>
   /// 開啟物件起始
   /// </summary>

   public static partial class ObjectInitFunc
   {
      /// <summary>
      /// 圓餅圖開啟前資料過濾轉換
      /// </summary>
      public static void Trans_GraphicPie(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicPie DrawData)
      {
         // Address holds the number-source settings. When it is present, only the sub-objects that
         // already exist are checked. A null AddressInfo or NumberArea stays null here; unlike the
         // else branch, this branch builds no default for them.
         if (DrawData.Address != null)
         {
            // A null AddressInfo is skipped, so its NumberDataType is not examined at all in that
            // case.
            if (DrawData.Address.AddressInfo != null)
            {
               // Enum round trip used for every enum setting in this method: ToInteger turns the
               // stored value into an integer, TransFunc_EnumCheck checks it against the keyed
               // reference entry, and the returned integer is cast back to the enum type before
               // being stored.
               DrawData.Address.AddressInfo.NumberDataType =
                  (NumberDataType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICPIE_NUMBERDATATYPE,
                                                                           DrawDataRefs, DrawData.Address.AddressInfo.NumberDataType.ToInteger());
            }
            // 數值範圍
            if (DrawData.Address.NumberArea != null)
            {
               // StartValue and EndValue are handled independently. Either may be null, and a null
               // one is simply skipped without being created.
               if (DrawData.Address.NumberArea.StartValue != null)
               {
                  // 起始數值種類
                  DrawData.Address.NumberArea.StartValue.ValueType =
                     (NumberValueType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICPIE_START_DATA_KINDS,
                                                                              DrawDataRefs, DrawData.Address.NumberArea.StartValue.ValueType.ToInteger());
                  // This test reads ValueType after the check above has written it back, so a kind
                  // that the check changed decides whether StaticValue is examined. For any
                  // non-Fixed kind, StaticValue is left exactly as loaded. The bytes check also
                  // receives StaticValueType, which is passed through but not itself rechecked
                  // here.
                  if (DrawData.Address.NumberArea.StartValue.ValueType == NumberValueType.Fixed)
                  {
                     // 起始數值固定值
                     DrawData.Address.NumberArea.StartValue.StaticValue =
                        PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICPIE_START_DATA_STATIC,
                                                                   DrawDataRefs, DrawData.Address.NumberArea.StartValue.StaticValue,
                                                                   DrawData.Address.NumberArea.StartValue.StaticValueType);
                  }
               }
               // This mirrors the start-value block, using the GRAPHICPIE_END_* keys and the same
               // order: kind first, then the fixed value. An edit to one block normally belongs in
               // the other too.
               if (DrawData.Address.NumberArea.EndValue != null)
               {
                  // 終止數值種類
                  DrawData.Address.NumberArea.EndValue.ValueType =
                     (NumberValueType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICPIE_END_DATA_KINDS,
                                                                              DrawDataRefs, DrawData.Address.NumberArea.EndValue.ValueType.ToInteger());
                  // Same gate as for the start value: only an end kind that is Fixed after its own
                  // check has its StaticValue checked.
                  if (DrawData.Address.NumberArea.EndValue.ValueType == NumberValueType.Fixed)
                  {
                     // 終止數值固定值
                     DrawData.Address.NumberArea.EndValue.StaticValue =
                        PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICPIE_END_DATA_STATIC,
                                                                   DrawDataRefs, DrawData.Address.NumberArea.EndValue.StaticValue,
                                                                   DrawData.Address.NumberArea.EndValue.StaticValueType);
                  }
               }
            }
         }
         else
         {
            // With no Address at all, a new NumberTranser replaces null. The caller therefore
            // never gets back a DrawData whose Address is null.
            DrawData.Address = new NumberTranser();
            // Init_NumberTranser receives, in this order, the five keys that the if branch uses
            // one at a time: data type, start kind, start fixed value, end kind and end fixed
            // value. The new object comes last. Keep this list aligned with the keys checked above
            // so that loaded and defaulted addresses read the same entries.
            PropertySetFunc.Init_NumberTranser(DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_NUMBERDATATYPE, ReferenceFileFunc.GRAPHICPIE_START_DATA_KINDS,
                            ReferenceFileFunc.GRAPHICPIE_START_DATA_STATIC, ReferenceFileFunc.GRAPHICPIE_END_DATA_KINDS,
                            ReferenceFileFunc.GRAPHICPIE_END_DATA_STATIC, DrawData.Address);
         }
         //圖形開始位置
         DrawData.ValueStartLocationDirect = (GraphStartLocation)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICPIE_VALUESTARTLOCATIONDIRECT,
                                                                          DrawDataRefs, DrawData.ValueStartLocationDirect.ToInteger());

         // 圓餅圖形狀
         DrawData.PieShape = (PiePannelShape)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICPIE_PIESHAPE,
                                                                                    DrawDataRefs, DrawData.PieShape.ToInteger());
         // PieShape was checked on the previous statement, so the switch branches on the corrected
         // shape. Each known shape checks the same stored PieStartLocation against its own
         // shape-specific reference key.
         switch (DrawData.PieShape)
         {
            // Full ellipse: the start location is judged against the GRAPHICPIE_PIESHAPE_ELLIPSE
            // entry.
            case PiePannelShape.Ellipse:
               DrawData.PieStartLocation = (PiePannelShapeLoaction)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICPIE_PIESHAPE_ELLIPSE,
                                                                                                            DrawDataRefs, DrawData.PieStartLocation.ToInteger());
               break;

            // Half shape: the GRAPHICPIE_PIESHAPE_HALF entry is used instead.
            case PiePannelShape.Half:
               DrawData.PieStartLocation = (PiePannelShapeLoaction)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICPIE_PIESHAPE_HALF,
                                                                                                            DrawDataRefs, DrawData.PieStartLocation.ToInteger());
               break;

            // Quarter shape: the GRAPHICPIE_PIESHAPE_QUARTER entry is used.
            case PiePannelShape.Quarter:
               DrawData.PieStartLocation = (PiePannelShapeLoaction)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICPIE_PIESHAPE_QUARTER,
                                                                                                            DrawDataRefs, DrawData.PieStartLocation.ToInteger());
               break;

            // Three-quarter shape: the GRAPHICPIE_PIESHAPE_QUARTERTHREE entry is used.
            case PiePannelShape.QuarterThree:

               DrawData.PieStartLocation = (PiePannelShapeLoaction)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICPIE_PIESHAPE_QUARTERTHREE,
                                                                                                            DrawDataRefs, DrawData.PieStartLocation.ToInteger());
               break;
            // Any other PieShape value, including one the shape check returns outside these four
            // cases, leaves PieStartLocation unchecked and unchanged.
            default:
               break;
         }
         // 剩餘區塊

         if (DrawData.ReMainFillColor != null)
         {
            // The remaining-area fill uses the GRAPHICPIE_BACK_FILL_FILL_* key family. This is
            // separate from the layer background's GRAPHICPIE_BACK_FILL_* family further down, so
            // the two fills are checked against different reference entries. The thirty keys are
            // positional and must follow the parameter order of TransFunc_FillSetting.
            PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.ReMainFillColor, DrawDataRefs,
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
         else
         {
            // A null remaining-area fill is replaced by a new FillSetting, which is then passed to
            // Init_FillSetting. ReMainFillColor is therefore never null after this block.
            DrawData.ReMainFillColor = new FillSetting();
            // The key list is identical, in content and order, to the TransFunc_FillSetting call
            // above, so a loaded fill and a defaulted fill read the same entries. Change both
            // lists together.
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
         // 圖形

         if (DrawData.FillColor != null)
         {
            // The pie's own fill uses the GRAPHICPIE_BAR_FILL_FILL_* keys, a third key family
            // distinct from both background fills. Mixing up the prefixes would check one fill
            // against another fill's entries.
            PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.FillColor, DrawDataRefs,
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
         else
         {
            // Same replace-then-initialise pattern as the remaining-area fill, so FillColor is
            // never null after this block.
            DrawData.FillColor = new FillSetting();
            // This key list is the same thirty BAR keys, in the same order as in the
            // TransFunc_FillSetting call just above.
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
         //軸線設定--------------------------------------------------------------------------------------------------------------------------
         // 軸線線條顏色
         DrawData.Ruller_Color = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs,
                                                                       ReferenceFileFunc.GRAPHICPIE_RULLER_COLOR,
                                                                       DrawData.Ruller_Color);
         // 軸線粗細
         DrawData.Ruller_Thickness = (float)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICPIE_RULLER_THICKNESS,
                                                                                    DrawDataRefs, DrawData.Ruller_Thickness);
         // 軸線長度
         DrawData.Ruller_Length = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICPIE_RULLER_LENGTH,
                                                                               DrawDataRefs, DrawData.Ruller_Length);
         // 次線長度
         DrawData.SmallRuller_Length = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICPIE_RULLER_SMALLLENGTH,
                                                                                    DrawDataRefs, DrawData.SmallRuller_Length);
         //軸線大刻度
         DrawData.Ruller_LargeCount = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICPIE_RULLER_LARGECOUNT,
                                                                                    DrawDataRefs, DrawData.Ruller_LargeCount);
         // 軸線小刻度
         DrawData.Ruller_SmallCount = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICPIE_RULLER_SMALLCOUNT,
                                                                                  DrawDataRefs, DrawData.Ruller_SmallCount);
         // 軸線 軸心 閃爍

         if (DrawData.RullerAxis_Blink != null)
         {
            // UseBlink is checked before BlinkSpeed, but the speed check does not read UseBlink,
            // so a disabled blink still has its speed checked. Both use the axis-specific
            // GRAPHICPIE_RULLER_RULLERAXIS_* keys.
            DrawData.RullerAxis_Blink.UseBlink = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICPIE_RULLER_RULLERAXIS_FILL_BLINK_USEED,
                                                                                       DrawDataRefs, DrawData.RullerAxis_Blink.UseBlink);
            // 閃爍速度
            DrawData.RullerAxis_Blink.BlinkSpeed = (SetBlinkSpeed)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICPIE_RULLER_RULLERAXIS_FILL_BLINK_SPEED,
                                                                                                            DrawDataRefs, DrawData.RullerAxis_Blink.BlinkSpeed.ToInteger());
         }
         else
         {
            // For a missing axis blink, a new BlinkSetting is created. Its own default UseBlink
            // and BlinkSpeed are the values passed to the Init_ checks, and the results overwrite
            // those defaults.
            DrawData.RullerAxis_Blink = new BlinkSetting();
            // Here the Init_BoolCheck and Init_EnumCheck variants are used instead of the
            // TransFunc_ ones, with the same keys and the same enum round trip as the branch
            // above.
            DrawData.RullerAxis_Blink.UseBlink = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICPIE_RULLER_RULLERAXIS_FILL_BLINK_USEED,
                                                                                  DrawDataRefs, DrawData.RullerAxis_Blink.UseBlink);
            // 閃爍速度
            DrawData.RullerAxis_Blink.BlinkSpeed = (SetBlinkSpeed)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICPIE_RULLER_RULLERAXIS_FILL_BLINK_SPEED,
                                                                                                       DrawDataRefs, DrawData.RullerAxis_Blink.BlinkSpeed.ToInteger());
         }
         // 包圍顏色
         DrawData.UsePieOutLine = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICPIE_USEPIEOUTLINE,
                                                                        DrawDataRefs, DrawData.UsePieOutLine);
         // The outline colour is checked whatever UsePieOutLine came out as. No flag gates this
         // check, unlike the Fixed gate on the number area's static values.
         DrawData.PieOutLineColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs,
                                                                           ReferenceFileFunc.GRAPHICPIE_PIEOUTLINECOLOR,
                                                                           DrawData.PieOutLineColor);
         #region 圖樣設定
         // Only element 0 of Background is checked: with three entries, entries 1 and 2 are left
         // as loaded. GraphicLayer and its Background list have to be non-null here, since only an
         // empty list is treated as missing.
         if (DrawData.GraphicLayer.Background.Count != 0)
         {
            // The layer background uses the GRAPHICPIE_BACK_FILL_* keys, without the extra FILL
            // segment of the remaining-area fill, in the same thirty-key positional order.
            PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_TYPE,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_SOLIDFILL,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_GRADIENT,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_PATTERN,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_PATTERNFORECOLOR,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_PATTERNBACKCOLOR,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_DEFAULTLIBRARY,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_IMAGEIMAGESTRECH,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_VECTORIMAGESTRECH,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_DEFAULTLIBESTRECH,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FIND,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_VECTOR_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_VECTOR_FIND,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_GIF_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_GIF_FIND,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_GIF_EDIT,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_DEFALUTLIB,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_PART_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_PART_FIND,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_BASESHAPEFRAMECOLOR,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_BASESHAPEFLATECOLOR,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_BASESHAPETYPE,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_MASK_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_MASK_TYPE,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_MASK_PATTERN,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_BLINK_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_BLINK_USEED,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_BLINK_SPEED);
         }
         else
         {
            // An empty list is replaced by a new HwCommList with a single default FillSetting,
            // rather than having one appended. Background[0] therefore exists both for the Init
            // call and for anything that reads it later.
            DrawData.GraphicLayer.Background = new HwCommList<FillSetting>() { new FillSetting() };
            // This uses the same GRAPHICPIE_BACK_FILL_* keys, in the same order, as the
            // TransFunc_FillSetting call above.
            PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_TYPE,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_SOLIDFILL,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_GRADIENT,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_PATTERN,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_PATTERNFORECOLOR,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_PATTERNBACKCOLOR,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_DEFAULTLIBRARY,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_IMAGEIMAGESTRECH,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_VECTORIMAGESTRECH,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_DEFAULTLIBESTRECH,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FIND,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_VECTOR_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_VECTOR_FIND,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_GIF_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_GIF_FIND,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_GIF_EDIT,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_DEFALUTLIB,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_PART_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_PART_FIND,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_BASESHAPEFRAMECOLOR,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_BASESHAPEFLATECOLOR,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_BASESHAPETYPE,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_MASK_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_MASK_TYPE,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_MASK_PATTERN,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_BLINK_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_BLINK_USEED,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_BLINK_SPEED);
         }
         #endregion
         #region 外框
         // Same single-element rule as the background: only OutLine[0] is checked, and OutLine
         // must be non-null, because only an empty list counts as missing.
         if (DrawData.GraphicLayer.OutLine.Count != 0)
         {
            // Eight GRAPHICPIE_BACK_FREAME_* keys are passed positionally in the order
            // TransFunc_LineSetting expects: use-line flag, colour, thickness, dash, line style,
            // then the three blink keys.
            PropertySetFunc.TransFunc_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FREAME_USELINE,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FREAME_COLOR,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FREAME_THICKNESS,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FREAME_DASH,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FREAME_LINESTYLE,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FREAME_BLINK_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FREAME_BLINK_USEED,
                                                      ReferenceFileFunc.GRAPHICPIE_BACK_FREAME_BLINK_SPEED);
         }
         else
         {
            // An empty outline list becomes a one-element list holding a new LineSetting, so
            // OutLine[0] is valid afterwards.
            DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting>() { new LineSetting() };
            // This is the same eight keys, in the same order as above, passed to the Init_
            // counterpart with the new LineSetting.
            PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs,
                                                   ReferenceFileFunc.GRAPHICPIE_BACK_FREAME_USELINE,
                                                   ReferenceFileFunc.GRAPHICPIE_BACK_FREAME_COLOR,
                                                   ReferenceFileFunc.GRAPHICPIE_BACK_FREAME_THICKNESS,
                                                   ReferenceFileFunc.GRAPHICPIE_BACK_FREAME_DASH,
                                                   ReferenceFileFunc.GRAPHICPIE_BACK_FREAME_LINESTYLE,
                                                   ReferenceFileFunc.GRAPHICPIE_BACK_FREAME_BLINK_GROUPBOX,
                                                   ReferenceFileFunc.GRAPHICPIE_BACK_FREAME_BLINK_USEED,
                                                   ReferenceFileFunc.GRAPHICPIE_BACK_FREAME_BLINK_SPEED);
         }
         #endregion
         #region 圖形特效
         // FigureEffects is a single object rather than a list, so null, not an empty count, is
         // what marks it as missing.
         if (DrawData.GraphicLayer.FigureEffects != null)
         {
            // Five shadow keys (used flag, group, colour, distance, direction) come first,
            // followed by the three effect blink keys, in this fixed positional order.
            PropertySetFunc.TransFunc_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                                                         ReferenceFileFunc.GRAPHICPIE_COMMEFFECT_SHADOW_USED,
                                                         ReferenceFileFunc.GRAPHICPIE_COMMEFFECT_SHADOW_GROUPBOX,
                                                         ReferenceFileFunc.GRAPHICPIE_COMMEFFECT_SHADOW_COLOR,
                                                         ReferenceFileFunc.GRAPHICPIE_COMMEFFECT_SHADOW_DISTANCE,
                                                         ReferenceFileFunc.GRAPHICPIE_COMMEFFECT_SHADOW_DIRECT,
                                                         ReferenceFileFunc.GRAPHICPIE_COMMEFFECT_BLINK_GROUPBOX,
                                                         ReferenceFileFunc.GRAPHICPIE_COMMEFFECT_BLINK_USEED,
                                                         ReferenceFileFunc.GRAPHICPIE_COMMEFFECT_BLINK_SPEED);
         }
         else
         {
            // A missing effect object is replaced by a new CommonEffect and passed to
            // Init_CommonEffect with the same eight keys, so FigureEffects is never null
            // afterwards.
            DrawData.GraphicLayer.FigureEffects = new CommonEffect();
            PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                                                   ReferenceFileFunc.GRAPHICPIE_COMMEFFECT_SHADOW_USED,
                                                   ReferenceFileFunc.GRAPHICPIE_COMMEFFECT_SHADOW_GROUPBOX,
                                                   ReferenceFileFunc.GRAPHICPIE_COMMEFFECT_SHADOW_COLOR,
                                                   ReferenceFileFunc.GRAPHICPIE_COMMEFFECT_SHADOW_DISTANCE,
                                                   ReferenceFileFunc.GRAPHICPIE_COMMEFFECT_SHADOW_DIRECT,
                                                   ReferenceFileFunc.GRAPHICPIE_COMMEFFECT_BLINK_GROUPBOX,
                                                   ReferenceFileFunc.GRAPHICPIE_COMMEFFECT_BLINK_USEED,
                                                   ReferenceFileFunc.GRAPHICPIE_COMMEFFECT_BLINK_SPEED);
         }
         #endregion
         #region 設定
         // Common bundles five groups that are checked in a fixed order: object authorisation,
         // interlock display, offset, script input and script output. Each call takes DrawDataRefs
         // first and the shared Common object second, and none of them receives Pdata.
         if (DrawData.Common != null)
         {
            // Seven GRAPHICPIE_OBJECTAUTH_* keys are passed positionally: group, rank, only-one
            // check, save-hide, no-auth window use, window id and window button.
            PropertySetFunc.TransFunc_Security_Auth(DrawDataRefs, DrawData.Common,
                                                      ReferenceFileFunc.GRAPHICPIE_OBJECTAUTH_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICPIE_OBJECTAUTH_RANK,
                                                      ReferenceFileFunc.GRAPHICPIE_OBJECTAUTH_ONLYONECHECK,
                                                      ReferenceFileFunc.GRAPHICPIE_OBJECTAUTH_USESAVEHIDE,
                                                      ReferenceFileFunc.GRAPHICPIE_OBJECTAUTH_USENOAUTHWINDOW,
                                                      ReferenceFileFunc.GRAPHICPIE_OBJECTAUTH_NOAUTHWINDOWID,
                                                      ReferenceFileFunc.GRAPHICPIE_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

            // Five interlock keys go to the display routine: group, use-condition, trans type, bit
            // number and area number.
            PropertySetFunc.TransFunc_InterLock_Display(DrawDataRefs, DrawData.Common,
                                                            ReferenceFileFunc.GRAPHICPIE_INTERLOCK_DISPLAY_GROUPBOX,
                                                            ReferenceFileFunc.GRAPHICPIE_INTERLOCK_DISPLAY_USECONDITION,
                                                            ReferenceFileFunc.GRAPHICPIE_INTERLOCK_DISPLAY_TRANSTYPE,
                                                            ReferenceFileFunc.GRAPHICPIE_INTERLOCK_DISPLAY_BITNUMBER,
                                                            ReferenceFileFunc.GRAPHICPIE_INTERLOCK_DISPLAY_AREANUMBER);

            // The offset group has only two keys: the group box and the use-offset flag.
            PropertySetFunc.TransFunc_Offset_Setting(DrawDataRefs, DrawData.Common,
                                                         ReferenceFileFunc.GRAPHICPIE_OFFSET_GROUPBOX,
                                                         ReferenceFileFunc.GRAPHICPIE_OFFSET_USEOFFSET);

            // Script input and script output each take a group key and a use key. Their INPUT and
            // OUTPUT prefixes keep the two checks on separate entries.
            PropertySetFunc.TransFunc_Script_Input(DrawDataRefs, DrawData.Common,
                                                         ReferenceFileFunc.GRAPHICPIE_SCRIPT_INPUT_GROUPBOX,
                                                         ReferenceFileFunc.GRAPHICPIE_SCRIPT_INPUT_USE);
            PropertySetFunc.TransFunc_Script_Output(DrawDataRefs, DrawData.Common,
                                                         ReferenceFileFunc.GRAPHICPIE_SCRIPT_OUTPUT_GROUPBOX,
                                                         ReferenceFileFunc.GRAPHICPIE_SCRIPT_OUTPUT_USE);
         }
         else
         {
            // A missing Common becomes a new CommonSetting, which all five Init_ calls then share
            // as their target.
            DrawData.Common = new CommonSetting();
            // The Init_ calls mirror the TransFunc_ calls above: same order, same key lists and
            // the same single CommonSetting. Keep the two branches in step when adding a group.
            PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common,
                                                   ReferenceFileFunc.GRAPHICPIE_OBJECTAUTH_GROUPBOX,
                                                   ReferenceFileFunc.GRAPHICPIE_OBJECTAUTH_RANK,
                                                   ReferenceFileFunc.GRAPHICPIE_OBJECTAUTH_ONLYONECHECK,
                                                   ReferenceFileFunc.GRAPHICPIE_OBJECTAUTH_USESAVEHIDE,
                                                   ReferenceFileFunc.GRAPHICPIE_OBJECTAUTH_USENOAUTHWINDOW,
                                                   ReferenceFileFunc.GRAPHICPIE_OBJECTAUTH_NOAUTHWINDOWID,
                                                   ReferenceFileFunc.GRAPHICPIE_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

            PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common,
                                                        ReferenceFileFunc.GRAPHICPIE_INTERLOCK_DISPLAY_GROUPBOX,
                                                        ReferenceFileFunc.GRAPHICPIE_INTERLOCK_DISPLAY_USECONDITION,
                                                        ReferenceFileFunc.GRAPHICPIE_INTERLOCK_DISPLAY_TRANSTYPE,
                                                        ReferenceFileFunc.GRAPHICPIE_INTERLOCK_DISPLAY_BITNUMBER,
                                                        ReferenceFileFunc.GRAPHICPIE_INTERLOCK_DISPLAY_AREANUMBER);

            PropertySetFunc.Init_Offset_Setting(DrawDataRefs, DrawData.Common,
                                                     ReferenceFileFunc.GRAPHICPIE_OFFSET_GROUPBOX,
                                                     ReferenceFileFunc.GRAPHICPIE_OFFSET_USEOFFSET);

            PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common,
                                                   ReferenceFileFunc.GRAPHICPIE_SCRIPT_INPUT_GROUPBOX,
                                                   ReferenceFileFunc.GRAPHICPIE_SCRIPT_INPUT_USE);
            // The last step of the method. Once it returns, Address, both fills, the axis blink,
            // the first background and outline entries, FigureEffects and Common are all non-null
            // in DrawData.
            PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common,
                                                   ReferenceFileFunc.GRAPHICPIE_SCRIPT_OUTPUT_GROUPBOX,
                                                   ReferenceFileFunc.GRAPHICPIE_SCRIPT_OUTPUT_USE);
         }
         #endregion
      }
   }
}
