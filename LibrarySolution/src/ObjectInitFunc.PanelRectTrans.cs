/*
 * Reconciles a bar graph object's stored settings against a sorted list of reference entries, in
 * this order: data source, bar directions, fills, border, scale, background, effects and common
 * settings. Every nested member follows one pattern. If the settings object already exists, a
 * PropertySetFunc.TransFunc_ routine gets the ReferenceFileFunc key constants, the reference list
 * and the current value, and any returned result is written back. If the object is null, a new one
 * is built, attached to DrawData, and filled by the matching Init_ routine from the same keys. The
 * graph is taken by ref, so every assignment, including a replaced sub-object, reaches the
 * caller's variable. Pdata goes only to the colour, fill and effect routines. Scale rate, margin
 * and count results are cast to byte, so a value outside 0 to 255 cannot pass through unchanged.
 */
using sydetro;
using sydetro.Type;
using System;
using System.Collections.Generic;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        /// <summary>
        ///    - 기능 : 막대 그래프 초기화
        ///    - 인수 :
        ///        - ProjectData Pdata : 프로젝트 정보
        ///        - SortedList<string, ReferenceStruct> DrawDataRefs : 속성 명칭 리스트
        ///        - GraphicPanelRect DrawData : 막대 그래프
        /// </summary>
        public static void Trans_GraphicPanelRect(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicPanelRect DrawData)
        {
            #region 데이터 설정 데이터형
            // A non-null address is reconciled field by field, and a null one is rebuilt whole in
            // the else branch. Only the address itself is tested here. A present address whose
            // AddressInfo or NumberArea is null keeps that null; it is not recreated.
            if (DrawData.Address != null)
            {
                // The data type is touched only when AddressInfo exists; nothing on this path
                // creates it.
                if (DrawData.Address.AddressInfo != null)
                {
                    // The enum goes in as its integer form and the returned integer is cast back.
                    // A C# enum cast accepts any integer, so whether the result is a defined
                    // NumberDataType depends on what TransFunc_EnumCheck returns.
                    DrawData.Address.AddressInfo.NumberDataType = (NumberDataType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICPANELRECT_NUMBERDATATYPE, DrawDataRefs, DrawData.Address.AddressInfo.NumberDataType.ToInteger());
                }

                //숫자 데이터수 시작값_값종류 변경
                //숫자 데이터수 끝값_값종류 변경
                if (DrawData.Address.NumberArea != null)
                {
                    // Start and end bounds are handled independently. One can be present and
                    // reconciled while the other is null and skipped.
                    if (DrawData.Address.NumberArea.StartValue != null)
                    {
                        // The start bound's value kind is written back first, because the Fixed
                        // test on the next line reads the new kind, not the stored one.
                        DrawData.Address.NumberArea.StartValue.ValueType = (NumberValueType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICPANELRECT_START_DATA_KINDS, DrawDataRefs, DrawData.Address.NumberArea.StartValue.ValueType.ToInteger());

                        // Example: a start bound stored as Fixed whose reconciled kind comes back
                        // as another NumberValueType skips the static step and keeps its old
                        // StaticValue. Only a kind that is Fixed after reconciliation has its
                        // bytes checked.
                        if (DrawData.Address.NumberArea.StartValue.ValueType == NumberValueType.Fixed)
                        {
                            // StaticValueType is passed alongside the stored bytes and is itself
                            // left unchanged. The returned bytes replace StaticValue, keyed by the
                            // START_DATA_STATIC entry.
                            DrawData.Address.NumberArea.StartValue.StaticValue = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICPANELRECT_START_DATA_STATIC, DrawDataRefs, DrawData.Address.NumberArea.StartValue.StaticValue, DrawData.Address.NumberArea.StartValue.StaticValueType);
                        }
                    }

                    // The end bound mirrors the start bound step for step but uses the END key
                    // constants, so a change to one branch normally needs the same change in the
                    // other.
                    if (DrawData.Address.NumberArea.EndValue != null)
                    {
                        // As with the start bound, the kind is written back before the Fixed test
                        // below reads it.
                        DrawData.Address.NumberArea.EndValue.ValueType = (NumberValueType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICPANELRECT_END_DATA_KINDS, DrawDataRefs, DrawData.Address.NumberArea.EndValue.ValueType.ToInteger());

                        // Here too the test sees the reconciled kind. An end bound that is no
                        // longer Fixed keeps whatever StaticValue it held.
                        if (DrawData.Address.NumberArea.EndValue.ValueType == NumberValueType.Fixed)
                        {
                            // The returned bytes replace the end bound's StaticValue; its
                            // StaticValueType is only read.
                            DrawData.Address.NumberArea.EndValue.StaticValue = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICPANELRECT_END_DATA_STATIC, DrawDataRefs, DrawData.Address.NumberArea.EndValue.StaticValue, DrawData.Address.NumberArea.EndValue.StaticValueType);
                        }
                    }
                }
            }
            else
            {
                // A missing address is replaced by a fresh NumberTranser rather than patched, so
                // none of the nested null checks above apply to it.
                DrawData.Address = new NumberTranser();
                // The same five key constants the reconcile path uses one at a time are passed
                // here in order: data type, start kind, start static, end kind, end static. The
                // new object comes last. Afterwards control reaches the fill direction and the two
                // bar start directions, which are reconciled whether or not the address was
                // rebuilt.
                PropertySetFunc.Init_NumberTranser(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_NUMBERDATATYPE, ReferenceFileFunc.GRAPHICPANELRECT_START_DATA_KINDS, ReferenceFileFunc.GRAPHICPANELRECT_START_DATA_STATIC, ReferenceFileFunc.GRAPHICPANELRECT_END_DATA_KINDS, ReferenceFileFunc.GRAPHICPANELRECT_END_DATA_STATIC, DrawData.Address);
            }
            //막대 채움 방향 변경
            DrawData.Direct_Fill = (BarGraphFillDirection)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICPANELRECT_DIRECT_FILL, DrawDataRefs, DrawData.Direct_Fill.ToInteger());
            //막대 시작방향 상하 변경
            DrawData.Direct_BarFromBottom = (TrendXaxisDirect)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICPANELRECT_DIRECT_BARFROMBOTTOM, DrawDataRefs, DrawData.Direct_BarFromBottom.ToInteger());
            //막대 시작방향 좌우 변경
            DrawData.Direct_BarFromRight = (TrendYaxisDirect)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICPANELRECT_DIRECT_BARFROMRIGHT, DrawDataRefs, DrawData.Direct_BarFromRight.ToInteger());
            #endregion

            #region 채움 설정 데이터형
            // Bar fill, back fill and scale background share one routine pair and differ only in
            // their key constant sets. The keys are passed by position, so swapping two constants
            // feeds a setting from the wrong reference entry.
            if (DrawData.Bar_Fill != null)
            {
                // No result is assigned back, so any change this call makes reaches DrawData only
                // through the FillSetting instance passed in.
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.Bar_Fill, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_TYPE, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_GRADIENT,
                    ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_PATTERN, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_FIND,
                    ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_GIF_FIND,
                    ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_PART_FIND,
                    ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_BLINK_SPEED);
            }
            else
            {
                // A null bar fill gets a new FillSetting, stored on DrawData before initialisation
                // so that the Init_ call fills the instance the graph now holds.
                DrawData.Bar_Fill = new FillSetting();

                // Init_FillSetting takes the same key list as the reconcile call above. The two
                // lists must stay in step, since the branches differ only in whether the object
                // already existed.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.Bar_Fill, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_TYPE, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_GRADIENT,
                    ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_PATTERN, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_FIND,
                    ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_GIF_FIND,
                    ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_PART_FIND,
                    ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_BLINK_SPEED);
            }
            // Back fill follows the same present-or-create pattern, using the BACK_FILL key
            // family.
            if (DrawData.Back_Fill != null)
            {
                // The BACK_FILL key family also drives the first background layer further down, so
                // this object and that layer are checked against the same reference entries.
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.Back_Fill, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_TYPE, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_GRADIENT,
                    ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_PATTERN, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_FIND,
                    ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_GIF_FIND,
                    ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_PART_FIND,
                    ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BLINK_SPEED);
            }
            else
            {
                // Created and attached before initialisation, as with the bar fill.
                DrawData.Back_Fill = new FillSetting();

                // Uses the same BACK_FILL key list as the reconcile branch, so a newly created
                // back fill is set up from the same entries a stored one is checked against.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.Back_Fill, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_TYPE, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_GRADIENT,
                    ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_PATTERN, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_FIND,
                    ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_GIF_FIND,
                    ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_PART_FIND,
                    ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BLINK_SPEED);
            }
            #endregion

            #region 테두리 사용여부 데이터형
            //막대 테두리 사용여부
            DrawData.Bar_UseBorder = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICPANELRECT_BAR_USEBORDER, DrawDataRefs, DrawData.Bar_UseBorder);
            //막대 테두리 색상
            DrawData.Bar_BorderColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_BAR_BORDERCOLOR, DrawData.Bar_BorderColor);
            #endregion

            #region 눈금 설정 데이터형
            //눈금 사용 유무
            DrawData.RullerAxis_UseRuller = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_USERULLER, DrawDataRefs, DrawData.RullerAxis_UseRuller);
            //눈금 비율
            DrawData.RullerAxis_Rate = (byte)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_RATE, DrawDataRefs, DrawData.RullerAxis_Rate);
            //눈금 여백
            DrawData.RullerAxis_Margin = (byte)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_MARGIN, DrawDataRefs, DrawData.RullerAxis_Margin); ;
            //눈금 좌우방향
            DrawData.RullerAxis_isAxisLeft = (TrendYaxisDirect)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_ISAXISLEFT, DrawDataRefs, DrawData.RullerAxis_isAxisLeft.ToInteger());
            //눈금 상하방향
            DrawData.RullerAxis_isAxisTop = (TrendXaxisDirect)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_ISAXISTOP, DrawDataRefs, DrawData.RullerAxis_isAxisTop.ToInteger());
            //눈금 갯수
            DrawData.RullerAxis_Count = (byte)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_COUNT, DrawDataRefs, DrawData.RullerAxis_Count); ;
            //눈금 굵기
            DrawData.RullerAxis_Thickness = PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_THICKNESS, DrawDataRefs, DrawData.RullerAxis_Thickness);
            //눈금 색상
            DrawData.RullerAxis_RullerColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_RULLERCOLOR, DrawData.RullerAxis_RullerColor);

            //눈금 배경 색상
            if (DrawData.RullerAxis_Background != null)
            {
                // The scale background has its own RULLERAXIS_BACKGROUND key family. It runs after
                // the scale use flag, rate, margin, directions, count, thickness and colour above
                // have been reconciled, though none of those values are passed into this call.
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.RullerAxis_Background, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_TYPE, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_GRADIENT,
                    ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_PATTERN, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_FIND,
                    ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_GIF_FIND,
                    ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_PART_FIND,
                    ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_BLINK_SPEED);
            }
            else
            {
                // A missing scale background is replaced by a new FillSetting, attached to
                // DrawData first.
                DrawData.RullerAxis_Background = new FillSetting();

                // Same key list as the reconcile call on the scale background; the two must change
                // together.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.RullerAxis_Background, DrawDataRefs,
                ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_TYPE, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_GRADIENT,
                ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_PATTERN, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_DEFAULTLIBRARY,
                ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_FIND,
                ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_GIF_FIND,
                ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_PART_FIND,
                ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_MASK_GROUPBOX,
                ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_BLINK_USEED,
                ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_BLINK_SPEED);
            }
            //눈금 점멸 사용 유무
            if (DrawData.RullerAxis_Blink != null)
            {
                // Scale blink is reconciled as two separate fields with the RULLERAXIS_FILL_BLINK
                // keys, not through a routine taking the whole BlinkSetting. The speed makes the
                // same integer round trip as every enum in this method.
                DrawData.RullerAxis_Blink.UseBlink = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_FILL_BLINK_USEED, DrawDataRefs, DrawData.RullerAxis_Blink.UseBlink);
                //눈금 점멸 속도
                DrawData.RullerAxis_Blink.BlinkSpeed = (SetBlinkSpeed)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_FILL_BLINK_SPEED, DrawDataRefs, DrawData.RullerAxis_Blink.BlinkSpeed.ToInteger());
            }
            else
            {
                // The new BlinkSetting is attached before its fields are set, so the two
                // assignments below write into the object DrawData holds.
                DrawData.RullerAxis_Blink = new BlinkSetting();
                // The Init_ variants receive the new object's own UseBlink and BlinkSpeed as
                // current values. Whatever the BlinkSetting constructor leaves there is the input
                // Init_BoolCheck and Init_EnumCheck start from.
                DrawData.RullerAxis_Blink.UseBlink = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_FILL_BLINK_USEED, DrawDataRefs, DrawData.RullerAxis_Blink.UseBlink);
                //눈금 점멸 속도
                DrawData.RullerAxis_Blink.BlinkSpeed = (SetBlinkSpeed)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_FILL_BLINK_SPEED, DrawDataRefs, DrawData.RullerAxis_Blink.BlinkSpeed.ToInteger());
            }
            #endregion

            #region 배경 데이터형
            //배경 색상
            if (DrawData.GraphicLayer.Background.Count != 0)
            {
                // The guard tests Count rather than null, so GraphicLayer and its Background list
                // must already be non-null before this method runs. When there are one or more
                // layers, only element 0 is reconciled; layers 1 onward are left as they are.
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                    ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_TYPE, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_GRADIENT,
                    ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_PATTERN, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_FIND,
                    ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_GIF_FIND,
                    ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_PART_FIND,
                    ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BLINK_SPEED);
            }
            else
            {
                // An empty list is replaced by a new HwCommList holding exactly one FillSetting,
                // so index 0, used on the next call, always exists.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>() { new FillSetting() };

                // Element 0 of the new list is initialised from the BACK_FILL key family, the same
                // entries that drive Back_Fill.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_TYPE, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_GRADIENT,
                ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_PATTERN, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_DEFAULTLIBRARY,
                ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_FIND,
                ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_GIF_FIND,
                ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_PART_FIND,
                ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_MASK_GROUPBOX,
                ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BLINK_USEED,
                ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BLINK_SPEED);
            }
            //배경 효과
            if (DrawData.GraphicLayer.FigureEffects != null)
            {
                // Figure effects cover a shadow group and a blink group, each with its own
                // COMMEFFECT keys. Pdata is forwarded here as it is to every fill and colour
                // routine in this method.
                PropertySetFunc.TransFunc_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                ReferenceFileFunc.GRAPHICPANELRECT_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICPANELRECT_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICPANELRECT_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICPANELRECT_COMMEFFECT_SHADOW_DISTANCE,
                ReferenceFileFunc.GRAPHICPANELRECT_COMMEFFECT_SHADOW_DIRECT, ReferenceFileFunc.GRAPHICPANELRECT_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICPANELRECT_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICPANELRECT_COMMEFFECT_BLINK_SPEED);
            }
            else
            {
                // Missing effects get a new CommonEffect, attached before initialisation.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();

                // Init_CommonEffect takes the same eight keys in the same order as the reconcile
                // call: shadow use, group, colour, distance and direction, then blink group, use
                // and speed.
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                ReferenceFileFunc.GRAPHICPANELRECT_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICPANELRECT_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICPANELRECT_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICPANELRECT_COMMEFFECT_SHADOW_DISTANCE,
                ReferenceFileFunc.GRAPHICPANELRECT_COMMEFFECT_SHADOW_DIRECT, ReferenceFileFunc.GRAPHICPANELRECT_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICPANELRECT_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICPANELRECT_COMMEFFECT_BLINK_SPEED);
            }
            #endregion

            #region 일정 데이터형
            // Common settings go through five steps on one CommonSetting instance: authority,
            // interlock display, offset, script input and script output. No step assigns a result
            // back, so each acts only through DrawData.Common.
            if (DrawData.Common != null)
            {
                // Authority uses seven OBJECTAUTH keys. These routines take the reference list
                // first and the target second, with no Pdata, unlike the fill routines, which
                // start with Pdata and the target object.
                PropertySetFunc.TransFunc_Security_Auth(
                    DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICPANELRECT_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICPANELRECT_OBJECTAUTH_RANK, ReferenceFileFunc.GRAPHICPANELRECT_OBJECTAUTH_ONLYONECHECK, ReferenceFileFunc.GRAPHICPANELRECT_OBJECTAUTH_USESAVEHIDE,
                    ReferenceFileFunc.GRAPHICPANELRECT_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICPANELRECT_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICPANELRECT_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                // Interlock display gets its group, use-condition, transfer type, bit number and
                // area number keys for the same CommonSetting.
                PropertySetFunc.TransFunc_InterLock_Display(
                DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICPANELRECT_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICPANELRECT_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICPANELRECT_INTERLOCK_DISPLAY_TRANSTYPE,
                ReferenceFileFunc.GRAPHICPANELRECT_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICPANELRECT_INTERLOCK_DISPLAY_AREANUMBER);

                // Offset needs only a group entry and a use entry.
                PropertySetFunc.TransFunc_Offset_Setting(
                DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICPANELRECT_OFFSET_GROUPBOX, ReferenceFileFunc.GRAPHICPANELRECT_OFFSET_USEOFFSET);

                // Script input and script output are separate calls, each with its own group and
                // use key pair.
                PropertySetFunc.TransFunc_Script_Input(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICPANELRECT_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICPANELRECT_SCRIPT_INPUT_USE);

                // Last of the five steps. The order matches the Init_ branch below, so both paths
                // touch CommonSetting in the same sequence.
                PropertySetFunc.TransFunc_Script_Output(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICPANELRECT_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICPANELRECT_SCRIPT_OUTPUT_USE);
            }
            else
            {
                // A null Common is replaced by a new CommonSetting, which the five Init_ calls
                // then share.
                DrawData.Common = new CommonSetting();

                // Init_Security_Auth receives the same seven OBJECTAUTH keys, in the same order,
                // as its reconcile counterpart.
                PropertySetFunc.Init_Security_Auth(
                    DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICPANELRECT_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICPANELRECT_OBJECTAUTH_RANK, ReferenceFileFunc.GRAPHICPANELRECT_OBJECTAUTH_ONLYONECHECK, ReferenceFileFunc.GRAPHICPANELRECT_OBJECTAUTH_USESAVEHIDE,
                    ReferenceFileFunc.GRAPHICPANELRECT_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICPANELRECT_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICPANELRECT_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                // Same five INTERLOCK_DISPLAY keys as the reconcile call, applied to the new
                // CommonSetting.
                PropertySetFunc.Init_InterLock_Display(
                DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICPANELRECT_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICPANELRECT_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICPANELRECT_INTERLOCK_DISPLAY_TRANSTYPE,
                ReferenceFileFunc.GRAPHICPANELRECT_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICPANELRECT_INTERLOCK_DISPLAY_AREANUMBER);

                // Offset initialisation uses the same group and use keys as its reconcile
                // counterpart.
                PropertySetFunc.Init_Offset_Setting(
                DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICPANELRECT_OFFSET_GROUPBOX, ReferenceFileFunc.GRAPHICPANELRECT_OFFSET_USEOFFSET);

                // Script input initialisation, with the same key pair as the reconcile branch.
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICPANELRECT_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICPANELRECT_SCRIPT_INPUT_USE);

                // Final step; after it DrawData.Common is a newly built object initialised by all
                // five routines.
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICPANELRECT_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICPANELRECT_SCRIPT_OUTPUT_USE);
            }
            #endregion
        }
    }
}
