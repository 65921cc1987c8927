/*
 * Fills the drawing data of a real-time distribution graph by creating each missing sub-object and
 * populating it with values looked up in a reference table through PropertySetFunc helpers.
 * init_GraphicRealDistribution works in a fixed order: the graphic layer and its angle, then the
 * graph type and start location, the graph back color, and the display count and fetch delay
 * numbers. After that come the horizontal and vertical axis settings, the layer background, the
 * figure effects, and last the common authorization, interlock and script settings. Apart from
 * GraphType and DataStartLocation, which are reassigned on every call, each value is set only
 * inside a null check, or an empty-list check for the background. That means parts the caller
 * already set are kept and only absent parts are filled. Every lookup goes through DrawDataRefs
 * with a ReferenceFileFunc key, and Pdata is passed only to the fill, color and effect helpers.
 */
using sydetro;
using sydetro.Type;
using sydetro.Wpf;
using System;
using System.Collections.Generic;
using System.Windows;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        #region [실시간 비율 그래프]
        /// <summary>
        /// Takes the project data, the reference table keyed by ReferenceFileFunc constants, and
        /// the graph object by ref. It returns nothing and works only by assigning members of
        /// DrawData, never replacing DrawData itself. Each helper call passes the member's current
        /// value along with its key, so the helper can see what is already there. Because the
        /// guards test for null, a second call on the same object reassigns only GraphType and
        /// DataStartLocation, plus any sub-object that has become null, or a background list that
        /// has become empty, in between.
        /// </summary>
        public static void init_GraphicRealDistribution(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicRealDistribution DrawData)
        {
            #region [1.기본속성]
            //공통 - 그래픽
            if (DrawData.GraphicLayer == null)
                DrawData.GraphicLayer = new GraphicsLayer();
            // GraphicLayer must exist before its Angle can be tested, which is why this guard
            // comes after the layer guard. The new AngleInfo is created bare and nothing is read
            // from the table for it.
            if (DrawData.GraphicLayer.Angle == null)
                DrawData.GraphicLayer.Angle = new AngleInfo();

            //그래프형태
            DrawData.GraphType = (DistributeGraphType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_GRAPHTYPE, DrawDataRefs, DrawData.GraphType.ToInteger());
            // Same integer round trip as the graph type, cast to TrendStartLocation. Like the line
            // above, it is unguarded and reassigned on each call.
            DrawData.DataStartLocation = (TrendStartLocation)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DATASTARTLOCATION, DrawDataRefs, DrawData.DataStartLocation.ToInteger());
            //그래프 색상
            if (DrawData.GraphBackColor == null)
            {
                // A fresh FillSetting is created and then filled by the helper below. The helper's
                // return value is not used, so the configuration reaches GraphBackColor only
                // through the object passed in.
                DrawData.GraphBackColor = new FillSetting();
                // The keys are positional and their order must match the helper's parameter list;
                // the three other fill blocks in this method pass the same sequence of suffixes
                // under a different prefix. This block uses the BACK_FILL_FILL_ family, which is
                // separate from the BACK_FILL_ family used later for the layer background, so
                // changing one set of table entries does not affect the other. The mask and blink
                // keys at the end carry no inline notes but follow the same positional rule.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphBackColor, DrawDataRefs
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_GROUPBOX
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_TYPE                                 //색상타입
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_SOLIDFILL                            //단색
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_GRADIENT                             //그라데이션
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_PATTERN                              //패턴
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_PATTERNFORECOLOR                     //패턴전경
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_PATTERNBACKCOLOR                     //패턴배경
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_DEFAULTLIBRARY                       //실시간벡터기본라이브러리사용
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_IMAGEIMAGESTRECH                     //이미지-이미지확장
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_VECTORIMAGESTRECH                    //실시간벡터-이미지확장
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_DEFAULTLIBESTRECH                    //실시간벡터-기본라이브러리_이미지확장
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_PROJECTFIND                          //이미지-1-프로젝트검색
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_FIND                                 //이미지-1-일반검색
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_VECTOR_PROJECTFIND                   //실시간벡터-1-프로젝트검색
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_VECTOR_FIND                          //실시간벡터-1-일반검색
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_GIF_PROJECTFIND                      //Gif-1-프로젝트검색
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_GIF_FIND                             //Gif-1-일반검색
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_GIF_EDIT                             //Gif-html편집
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_DEFALUTLIB                           //실시간벡터기본라이브러리사용
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_PART_PROJECTFIND                    //실시간벡터-1-프로젝트검색
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_PART_FIND                           //실시간벡터-1-일반검색
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_BASESHAPEFRAMECOLOR                 //기본라이브러리 선 색상
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_BASESHAPEFLATECOLOR                 //기본라이브러리 내부 색상
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_BASESHAPETYPE                       //기본라이브러리 모양 유형
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_MASK_GROUPBOX
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_MASK_TYPE
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_MASK_PATTERN
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_BLINK_GROUPBOX
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_BLINK_USEED
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_BLINK_SPEED);
            }

            // The number of data points shown is a NumberData whose ValueType decides whether a
            // fixed value is stored. The type and the value are read only when the whole object is
            // absent.
            if (DrawData.DataDisplayCount == null)
            {
                DrawData.DataDisplayCount = new NumberData();
                // The NumberData was created one line earlier, so the current value handed to the
                // helper is whatever its constructor leaves in ValueType, not anything from an
                // earlier configuration.
                DrawData.DataDisplayCount.ValueType = (NumberValueType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DATADISPLAYCOUNT_VALUETYPE, DrawDataRefs, DrawData.DataDisplayCount.ValueType.ToInteger());
                if (DrawData.DataDisplayCount.ValueType == NumberValueType.Fixed)
                {
                    // StaticValueType is set to Tint before StaticValue is read, and the same Tint
                    // goes to the byte helper, so the stored bytes and their declared type agree.
                    // If ValueType comes back as anything other than Fixed, both StaticValue and
                    // StaticValueType keep the defaults of a new NumberData.
                    DrawData.DataDisplayCount.StaticValueType = ByteDataType.Tint;
                    // This helper works on the byte form of a number: the current StaticValue goes
                    // in as bytes together with the data type used to interpret them, and the
                    // result is stored back as bytes.
                    DrawData.DataDisplayCount.StaticValue = PropertySetFunc.Init_NumberCheckBytes(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DATADISPLAYCOUNT_VALUETYPE_STATICVALUE, DrawDataRefs, DrawData.DataDisplayCount.StaticValue, ByteDataType.Tint);
                }
            }
            if (DrawData.DataGetDelay == null)
            {
                DrawData.DataGetDelay = new NumberData();
                // The fetch delay follows the display-count pattern: create the object, read
                // ValueType, and read a fixed value only when the type is Fixed.
                DrawData.DataGetDelay.ValueType = (NumberValueType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DATAGETDELAY_VALUETYPE, DrawDataRefs, DrawData.DataGetDelay.ValueType.ToInteger());
                // With any type other than Fixed, StaticValue is left as a new NumberData holds
                // it.
                if (DrawData.DataGetDelay.ValueType == NumberValueType.Fixed)
                    DrawData.DataGetDelay.StaticValue = PropertySetFunc.Init_NumberCheckBytes(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DATAGETDELAY_VALUETYPE_STATICVALUE, DrawDataRefs, DrawData.DataGetDelay.StaticValue, ByteDataType.Tint);
            }

            //그래프 정보 가로 축
            if (DrawData.GraphInfoXaxis == null)
            {
                // The horizontal axis settings are created and read only when the axis object is
                // missing. Every scalar read here passes the new TrendAxisInfo's own current
                // value, which is its constructor default.
                DrawData.GraphInfoXaxis = new TrendAxisInfo();
                DrawData.GraphInfoXaxis.RullerAxis_UseRuller = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_RULLERAXIS_USERULLER, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_UseRuller);
                // The number helper's result is narrowed with an explicit byte cast, so rate,
                // margin, count and thickness are stored as values from 0 to 255. A table value
                // outside that range would not come through the cast unchanged; for example, 200
                // is kept as 200, but 256 cannot be held as 256.
                DrawData.GraphInfoXaxis.RullerAxis_Rate = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_RULLERAXIS_RATE, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Rate);
                DrawData.GraphInfoXaxis.RullerAxis_Margin = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_RULLERAXIS_MARGIN, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Margin);
                // AxisTop belongs to DrawData itself, not to GraphInfoXaxis, yet it is read only
                // inside this guard. When GraphInfoXaxis is already set, AxisTop keeps the value
                // it had.
                DrawData.AxisTop = (TrendXaxisDirect)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_AXISTOP, DrawDataRefs, DrawData.AxisTop.ToInteger());
                DrawData.GraphInfoXaxis.RullerAxis_Count = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_RULLERAXIS_COUNT, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Count);
                DrawData.GraphInfoXaxis.RullerAxis_Thickness = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_RULLERAXIS_THICKNESS, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Thickness);
                // The color helper takes its arguments in a different order from the other
                // helpers: project data first, then the table, then the key, then the current
                // color. A call copied from a neighbouring line needs its arguments rearranged.
                DrawData.GraphInfoXaxis.RullerAxis_RullerColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_RULLERAXIS_RULLERCOLOR, DrawData.GraphInfoXaxis.RullerAxis_RullerColor);

                // The ruler background has its own null guard nested inside the axis guard, so it
                // can only be created in the same call that creates the axis. Whether it runs
                // depends on what a new TrendAxisInfo holds for its background.
                if (DrawData.GraphInfoXaxis.RullerAxis_Background == null)
                {
                    DrawData.GraphInfoXaxis.RullerAxis_Background = new FillSetting();
                    // Same positional key sequence as the graph back color, this time under the
                    // XASIS_FILL_ prefix.
                    PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphInfoXaxis.RullerAxis_Background, DrawDataRefs
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_GROUPBOX
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_TYPE                                 //색상타입
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_SOLIDFILL                            //단색
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_GRADIENT                             //그라데이션
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_PATTERN                              //패턴
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_PATTERNFORECOLOR                     //패턴전경
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_PATTERNBACKCOLOR                     //패턴배경
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_DEFAULTLIBRARY                       //실시간벡터기본라이브러리사용
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_IMAGEIMAGESTRECH                     //이미지-이미지확장
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_VECTORIMAGESTRECH                    //실시간벡터-이미지확장
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_DEFAULTLIBESTRECH                    //실시간벡터-기본라이브러리_이미지확장
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_PROJECTFIND                          //이미지-1-프로젝트검색
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_FIND                                 //이미지-1-일반검색
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_VECTOR_PROJECTFIND                   //실시간벡터-1-프로젝트검색
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_VECTOR_FIND                          //실시간벡터-1-일반검색
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_GIF_PROJECTFIND                      //Gif-1-프로젝트검색
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_GIF_FIND                             //Gif-1-일반검색
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_GIF_EDIT                             //Gif-html편집
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_DEFALUTLIB                           //실시간벡터기본라이브러리사용
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_PART_PROJECTFIND                     //실시간벡터-1-프로젝트검색
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_PART_FIND                            //실시간벡터-1-일반검색
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_BASESHAPEFRAMECOLOR                  //기본라이브러리 선 색상
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_BASESHAPEFLATECOLOR                  //기본라이브러리 내부 색상
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_BASESHAPETYPE                        //기본라이브러리 모양 유형
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_MASK_GROUPBOX
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_MASK_TYPE
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_MASK_PATTERN
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_BLINK_GROUPBOX
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_BLINK_USEED
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_BLINK_SPEED);
                }
            }

            //그래프 정보 세로 축
            if (DrawData.GraphInfoYaxis == null)
            {
                // The vertical axis repeats the horizontal axis steps with YASIS_ keys and a
                // separate TrendAxisInfo instance, so the two axes are configured independently
                // and neither guard affects the other.
                DrawData.GraphInfoYaxis = new TrendAxisInfo();
                DrawData.GraphInfoYaxis.RullerAxis_UseRuller = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_RULLERAXIS_USERULLER, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_UseRuller);
                DrawData.GraphInfoYaxis.RullerAxis_Rate = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_RULLERAXIS_RATE, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Rate);
                DrawData.GraphInfoYaxis.RullerAxis_Margin = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_RULLERAXIS_MARGIN, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Margin);
                // AxisLeft, like AxisTop, is a DrawData member read only inside its axis guard. It
                // is cast to TrendYaxisDirect, whereas AxisTop uses TrendXaxisDirect.
                DrawData.AxisLeft = (TrendYaxisDirect)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_AXISLEFT, DrawDataRefs, DrawData.AxisLeft.ToInteger());
                DrawData.GraphInfoYaxis.RullerAxis_Count = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_RULLERAXIS_COUNT, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Count);
                DrawData.GraphInfoYaxis.RullerAxis_Thickness = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_RULLERAXIS_THICKNESS, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Thickness);
                DrawData.GraphInfoYaxis.RullerAxis_RullerColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_RULLERAXIS_RULLERCOLOR, DrawData.GraphInfoYaxis.RullerAxis_RullerColor);

                // Nested under the vertical axis guard in the same way as the horizontal ruler
                // background. Its keys below use the YASIS_FILL_ prefix in the same positional
                // order.
                if (DrawData.GraphInfoYaxis.RullerAxis_Background == null)
                {
                    DrawData.GraphInfoYaxis.RullerAxis_Background = new FillSetting();
                    PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphInfoYaxis.RullerAxis_Background, DrawDataRefs
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_GROUPBOX
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_TYPE                                 //색상타입
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_SOLIDFILL                            //단색
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_GRADIENT                             //그라데이션
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_PATTERN                              //패턴
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_PATTERNFORECOLOR                     //패턴전경
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_PATTERNBACKCOLOR                     //패턴배경
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_DEFAULTLIBRARY                       //실시간벡터기본라이브러리사용
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_IMAGEIMAGESTRECH                     //이미지-이미지확장
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_VECTORIMAGESTRECH                    //실시간벡터-이미지확장
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_DEFAULTLIBESTRECH                    //실시간벡터-기본라이브러리_이미지확장
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_PROJECTFIND                          //이미지-1-프로젝트검색
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_FIND                                 //이미지-1-일반검색
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_VECTOR_PROJECTFIND                   //실시간벡터-1-프로젝트검색
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_VECTOR_FIND                          //실시간벡터-1-일반검색
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_GIF_PROJECTFIND                      //Gif-1-프로젝트검색
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_GIF_FIND                             //Gif-1-일반검색
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_GIF_EDIT                             //Gif-html편집
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_DEFALUTLIB                           //실시간벡터기본라이브러리사용
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_PART_PROJECTFIND                     //실시간벡터-1-프로젝트검색
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_PART_FIND                            //실시간벡터-1-일반검색
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_BASESHAPEFRAMECOLOR                  //기본라이브러리 선 색상
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_BASESHAPEFLATECOLOR                  //기본라이브러리 내부 색상
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_BASESHAPETYPE                        //기본라이브러리 모양 유형
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_MASK_GROUPBOX
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_MASK_TYPE
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_MASK_PATTERN
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_BLINK_GROUPBOX
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_BLINK_USEED
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_BLINK_SPEED);
                }
            }
            #endregion

            #region [2.애니메이션 효과]
            // The layer background is a list, so this guard tests for an empty list rather than
            // null. When at least one entry is already present, none of the entries is touched.
            // Reading Count here relies on Background already being an object.
            if (DrawData.GraphicLayer.Background.Count == 0)
            {
                // The list is replaced, not appended to, with a new list that holds exactly one
                // FillSetting. That is what makes index 0 valid in the call below.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting> { new FillSetting() };
                // These BACK_FILL_ keys configure the layer background and are a different family
                // from the BACK_FILL_FILL_ keys used for GraphBackColor. Their order must still
                // match the helper's parameters one for one.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_GROUPBOX
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_TYPE                                 //색상타입
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_SOLIDFILL                            //단색
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_GRADIENT                             //그라데이션
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_PATTERN                              //패턴
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_PATTERNFORECOLOR                     //패턴전경
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_PATTERNBACKCOLOR                     //패턴배경
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_DEFAULTLIBRARY                       //실시간벡터기본라이브러리사용
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_IMAGEIMAGESTRECH                     //이미지-이미지확장
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_VECTORIMAGESTRECH                    //실시간벡터-이미지확장
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_DEFAULTLIBESTRECH                    //실시간벡터-기본라이브러리_이미지확장
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_PROJECTFIND                          //이미지-1-프로젝트검색
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FIND                                 //이미지-1-일반검색
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_VECTOR_PROJECTFIND                   //실시간벡터-1-프로젝트검색
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_VECTOR_FIND                          //실시간벡터-1-일반검색
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_GIF_PROJECTFIND                      //Gif-1-프로젝트검색
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_GIF_FIND                             //Gif-1-일반검색
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_GIF_EDIT                             //Gif-html편집
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_DEFALUTLIB                           //실시간벡터기본라이브러리사용
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_PART_PROJECTFIND                     //실시간벡터-1-프로젝트검색
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_PART_FIND                            //실시간벡터-1-일반검색
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_BASESHAPEFRAMECOLOR                  //기본라이브러리 선 색상
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_BASESHAPEFLATECOLOR                  //기본라이브러리 내부 색상
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_BASESHAPETYPE                        //기본라이브러리 모양 유형
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_MASK_GROUPBOX
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_MASK_TYPE
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_MASK_PATTERN
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_BLINK_GROUPBOX
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_BLINK_USEED
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_BLINK_SPEED);
            }
            // Shadow and blink for the figure are grouped in one CommonEffect, created and filled
            // only when absent.
            if (DrawData.GraphicLayer.FigureEffects == null)
            {
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                // Only shadow and blink keys are passed, with the shadow's use flag ahead of its
                // group box and the blink's group box ahead of its use flag. This order is
                // positional, so it must match the helper.
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_COMMEFFECT_SHADOW_USED
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_COMMEFFECT_SHADOW_GROUPBOX
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_COMMEFFECT_SHADOW_COLOR
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_COMMEFFECT_SHADOW_DISTANCE
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_COMMEFFECT_SHADOW_DIRECT
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_COMMEFFECT_BLINK_GROUPBOX
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_COMMEFFECT_BLINK_USEED
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_COMMEFFECT_BLINK_SPEED);
            }
            #endregion

            #region [4.공통설정]
            //객체인증
            //상호잠금/표시
            //스크립트 입력
            //스크립트실행
            if (DrawData.Common == null)
            {
                // One CommonSetting instance is shared by the four helpers below, and each fills
                // its own part: object authorization, interlock and display, script input and
                // script output. None of them receives Pdata; they read only from the table.
                DrawData.Common = new CommonSetting();
                // The authorization keys, from the group box through the no-auth window id button,
                // are passed positionally into the shared Common object.
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_OBJECTAUTH_GROUPBOX
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_OBJECTAUTH_RANK
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_OBJECTAUTH_ONLYONECHECK
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_OBJECTAUTH_USESAVEHIDE
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_OBJECTAUTH_USENOAUTHWINDOW
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_OBJECTAUTH_NOAUTHWINDOWID
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                // The interlock and display part reads its use-condition, transfer type, bit
                // number and area number keys into the same Common object.
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common
                   , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_INTERLOCK_DISPLAY_GROUPBOX
                   , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_INTERLOCK_DISPLAY_USECONDITION
                   , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_INTERLOCK_DISPLAY_TRANSTYPE
                   , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_INTERLOCK_DISPLAY_BITNUMBER
                   , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_INTERLOCK_DISPLAY_AREANUMBER);
                // Script input takes only a group box key and a use flag.
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_SCRIPT_INPUT_GROUPBOX
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_SCRIPT_INPUT_USE);
                // Script output mirrors script input with its own group box and use flag. It is
                // the last step, so DrawData is fully populated once it returns.
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_SCRIPT_OUTPUT_GROUPBOX
                    , ReferenceFileFunc.GRAPHICREALDISTRIBUTION_SCRIPT_OUTPUT_USE);
            }
            #endregion
        }
        #endregion
    }
}
