/*
 * Fills an object's ruler, line-shape and animation settings from a sorted list of reference
 * entries that are looked up by NameValue key. The ...Ref methods read a reference's Default
 * string and parse it straight into the setting. The ...Trans methods instead hand the key, the
 * reference list and the current value to PropertySetFunc's TransFunc_* helpers, and store
 * whatever they return. init_DrawLine creates any missing or empty part of a line's graphic layer
 * and animation layer with default objects, then initializes each part from the LINE_* keys of
 * ReferenceFileFunc. Many setters are guarded by a null key or a missing reference entry, and in
 * that case the current value stays in place.
 */
using sydetro;
using sydetro.Type;
using System;
using System.Collections.Generic;

namespace LibrarySolution
{
    /// <summary>
    ///  한 라운드에 Object의 속성을 초기화 해준다.
    ///  항목레벨의 레퍼런스가 있을경우 그것 먼저 초기화하고 실행한다.
    /// </summary>
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// Buff 외부모션 설정 초기화
        /// </summary>
        public static void AnimationSettingTrans(ProjectData Pdata, AnimaionLayer Data, SortedList<string, ReferenceStruct> DrawDataRefs, NameValue ANIMATION_MOVE_GROUP, NameValue ANIMATION_MOVE_USEED, NameValue ANIMATION_MOVE_SPEED, NameValue ANIMATION_MOVE_REPEAT, NameValue ANIMATION_MOVE_DEVICETYPES, NameValue ANIMATION_MOVE_DIRECTTYPE, NameValue ANIMATION_MOVE_MAXCOUNT, NameValue ANIMATION_ROTATE_GROUP, NameValue ANIMATION_ROTATE_USEED, NameValue ANIMATION_ROTATE_SPEED, NameValue ANIMATION_ROTATE_REPEAT, NameValue ANIMATION_ROTATE_DEVICETYPES, NameValue ANIMATION_ROTATE_DIRECTTYPE, NameValue ANIMATION_ROTATE_MAXCOUNT)
        {
            // Each TransFunc_* call receives the key, the reference list and the current value,
            // and its return replaces the setting. The move settings are handled first, then the
            // rotate settings further down.
            Data.UseMoveAni = PropertySetFunc.TransFunc_BoolCheck(ANIMATION_MOVE_USEED, DrawDataRefs, Data.UseMoveAni);
            // The numeric result is cast to int before it is stored, so any fractional part is
            // dropped.
            Data.MoveAni.BeginMoveTimes = (int)PropertySetFunc.TransFunc_NumberCheck(ANIMATION_MOVE_SPEED, DrawDataRefs, Data.MoveAni.BeginMoveTimes);
            Data.MoveAni.ConditionInfo.UseRepeat = PropertySetFunc.TransFunc_BoolCheck(ANIMATION_MOVE_REPEAT, DrawDataRefs, Data.MoveAni.ConditionInfo.UseRepeat);
            // Enum settings go through the helper as integers via ToInteger and are cast back to
            // their enum type afterwards.
            Data.MoveAni.ConditionInfo.DeviceType = (AnimationConditionAddressType)PropertySetFunc.TransFunc_EnumCheck(ANIMATION_MOVE_DEVICETYPES, DrawDataRefs, Data.MoveAni.ConditionInfo.DeviceType.ToInteger());
            Data.MoveAni.ConditionInfo.Word_Condition = (AnimationConditionWordType)PropertySetFunc.TransFunc_EnumCheck(ANIMATION_MOVE_DIRECTTYPE, DrawDataRefs, Data.MoveAni.ConditionInfo.Word_Condition.ToInteger());

            // Trimming only runs when there are move points, so an empty point list is left as it
            // is.
            if (Data.MoveAni.PointsInfo.Count != 0)
            {
                // The max-count reference is looked up by key. If there is no entry, or its
                // Default string is null or empty, the point list keeps every point.
                var moveRef = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ANIMATION_MOVE_MAXCOUNT);
                if (moveRef != null)
                {
                    if (moveRef.Default.IsNullOrEmpty() == false)
                    {
                        var NewDefaultToInteger = moveRef.Default.ToInteger();
                        // Only a limit below the current count trims the list; a limit equal to or
                        // above it changes nothing. Example: 5 points and a Default of "3" give
                        // Count 2, so the last two points are removed and the first three remain.
                        if (NewDefaultToInteger < Data.MoveAni.PointsInfo.Count)
                        {
                            var Count = Data.MoveAni.PointsInfo.Count - NewDefaultToInteger;
                            for (var d = 0; d < Count; d++)
                            {
                                // Guards against a limit below zero. With 2 points and a Default
                                // of "-1", Count is 3, so after two removals the list is empty and
                                // the loop stops before RemoveAt would get -1.
                                if (Data.MoveAni.PointsInfo.Count == 0) break;
                                // Points are removed from the end, so the earliest points are the
                                // ones kept.
                                Data.MoveAni.PointsInfo.RemoveAt(Data.MoveAni.PointsInfo.Count - 1);
                            }
                        }
                    }
                }
            }

            // The rotate settings are transformed the same way as the move settings, using the
            // rotate keys.
            Data.UseRotateAni = PropertySetFunc.TransFunc_BoolCheck(ANIMATION_ROTATE_USEED, DrawDataRefs, Data.UseRotateAni);
            Data.RotateAni.BeginRotationTimes = (int)PropertySetFunc.TransFunc_NumberCheck(ANIMATION_ROTATE_SPEED, DrawDataRefs, Data.RotateAni.BeginRotationTimes);
            Data.RotateAni.ConditionInfo.UseRepeat = PropertySetFunc.TransFunc_BoolCheck(ANIMATION_ROTATE_REPEAT, DrawDataRefs, Data.RotateAni.ConditionInfo.UseRepeat);
            Data.RotateAni.ConditionInfo.DeviceType = (AnimationConditionAddressType)PropertySetFunc.TransFunc_EnumCheck(ANIMATION_ROTATE_DEVICETYPES, DrawDataRefs, Data.RotateAni.ConditionInfo.DeviceType.ToInteger());
            // The rotate direction key may be null; in that case Word_Condition keeps its current
            // value.
            if (ANIMATION_ROTATE_DIRECTTYPE != null)
            {
                var newAniRotateRef = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ANIMATION_ROTATE_DIRECTTYPE);
                Data.RotateAni.ConditionInfo.Word_Condition = (AnimationConditionWordType)PropertySetFunc.TransFunc_EnumCheck(ANIMATION_ROTATE_DIRECTTYPE, DrawDataRefs, Data.RotateAni.ConditionInfo.Word_Condition.ToInteger());

            }
            // Same trimming as for the move points, applied to RotateValues with the rotate
            // max-count key. For example, 4 values and a Default of "1" leave only the first
            // value.
            if (Data.RotateAni.RotateValues.Count != 0)
            {
                var rotateRef = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ANIMATION_ROTATE_MAXCOUNT);
                if (rotateRef != null)
                {
                    if (rotateRef.Default.IsNullOrEmpty() == false)
                    {
                        var NewDefaultToInteger = rotateRef.Default.ToInteger();
                        if (NewDefaultToInteger < Data.RotateAni.RotateValues.Count)
                        {
                            var Count = Data.RotateAni.RotateValues.Count - NewDefaultToInteger;
                            for (var d = 0; d < Count; d++)
                            {
                                if (Data.RotateAni.RotateValues.Count == 0) break;
                                Data.RotateAni.RotateValues.RemoveAt(Data.RotateAni.RotateValues.Count - 1);
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// 눈금자 레퍼런스 초기화
        /// </summary>
        public static void RullerSettingRef(ProjectData Pdata, RulerSetting Data, SortedList<string, ReferenceStruct> DrawDataRefs, NameValue SET_RULER_BASE_DIRECT, NameValue SET_RULER_BASE_RULLERDIRECT, NameValue SET_RULER_BASE_COLOR, NameValue SET_RULER_BASE_THICKNESS, NameValue SET_RULER_BASE_RANGE, NameValue SET_RULER_BASE_LENGTH, NameValue SET_RULER_BASE_LARGECOUNT, NameValue SET_RULER_BASE_SMALLCOUNT, NameValue SET_RULER_BASE_USEMIDDLE)
        {
            // Each ruler setting is read only when its key is given. GetRefDefalut supplies the
            // reference's Default string, and a null or empty string leaves the setting unchanged.
            if (SET_RULER_BASE_DIRECT != null)
            {
                var ret = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, SET_RULER_BASE_DIRECT);
                // The Default string is parsed as an integer and cast to MarkingDirection, so the
                // stored number must match a MarkingDirection value.
                if (ret.IsNullOrEmpty() == false) Data.LineDirection = (MarkingDirection)ret.ToInteger();
            }
            if (SET_RULER_BASE_COLOR != null)
            {
                var ret = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, SET_RULER_BASE_COLOR);
                // Unlike the other settings, the color string is not checked for emptiness. Any
                // exception thrown while converting it as an ARGB string is swallowed, and
                // LineColor then keeps its previous value.
                try
                {
                    Data.LineColor = ret.ToStringARGBToColor();
                }
                catch { }
            }
            if (SET_RULER_BASE_THICKNESS != null)
            {
                var ret = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, SET_RULER_BASE_THICKNESS);
                // Thickness, range, length and the large and small counts are all parsed as
                // unsigned integers from their Default strings.
                if (ret.IsNullOrEmpty() == false) Data.LineThickness = ret.ToUInteger();
            }
            if (SET_RULER_BASE_RANGE != null)
            {
                var ret = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, SET_RULER_BASE_RANGE);
                if (ret.IsNullOrEmpty() == false) Data.SpaceRate = ret.ToUInteger();
            }
            if (SET_RULER_BASE_LENGTH != null)
            {
                var ret = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, SET_RULER_BASE_LENGTH);
                if (ret.IsNullOrEmpty() == false) Data.LengthRate = ret.ToUInteger();
            }
            if (SET_RULER_BASE_LARGECOUNT != null)
            {
                var ret = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, SET_RULER_BASE_LARGECOUNT);
                if (ret.IsNullOrEmpty() == false) Data.LargeNum = ret.ToUInteger();
            }
            if (SET_RULER_BASE_SMALLCOUNT != null)
            {
                var ret = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, SET_RULER_BASE_SMALLCOUNT);
                if (ret.IsNullOrEmpty() == false) Data.SmallNum = ret.ToUInteger();
            }
        }


        /// <summary>
        /// Mirrors RullerSettingRef, but it parses no Default string. It requires the key's
        /// reference entry to exist and then lets PropertySetFunc transform the current value. When
        /// GetRefInfo finds nothing, the setting is not touched.
        /// </summary>
        public static void RullerSettingTrans(ProjectData Pdata, RulerSetting Data, SortedList<string, ReferenceStruct> DrawDataRefs, NameValue SET_RULER_BASE_DIRECT, NameValue SET_RULER_BASE_RULLERDIRECT, NameValue SET_RULER_BASE_COLOR, NameValue SET_RULER_BASE_THICKNESS, NameValue SET_RULER_BASE_RANGE, NameValue SET_RULER_BASE_LENGTH, NameValue SET_RULER_BASE_LARGECOUNT, NameValue SET_RULER_BASE_SMALLCOUNT, NameValue SET_RULER_BASE_USEMIDDLE)
        {
            if (SET_RULER_BASE_DIRECT != null)
            {
                var ret = ReferenceFileFunc.GetRefInfo(DrawDataRefs, SET_RULER_BASE_DIRECT);
                // The direction goes through TransFunc_EnumCheck as an integer and is cast back to
                // MarkingDirection.
                if (ret != null) Data.LineDirection = (MarkingDirection)PropertySetFunc.TransFunc_EnumCheck(SET_RULER_BASE_DIRECT, DrawDataRefs, Data.LineDirection.ToInteger());
            }
            if (SET_RULER_BASE_COLOR != null)
            {
                var ret = ReferenceFileFunc.GetRefInfo(DrawDataRefs, SET_RULER_BASE_COLOR);
                if (ret != null)
                {
                    // Color goes through TransFunc_ColorCheck, which also receives the project
                    // data and takes the key after the reference list, unlike the number and enum
                    // helpers.
                    Data.LineColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, SET_RULER_BASE_COLOR, Data.LineColor);
                }
            }
            if (SET_RULER_BASE_THICKNESS != null)
            {
                var ret = ReferenceFileFunc.GetRefInfo(DrawDataRefs, SET_RULER_BASE_THICKNESS);
                // The numeric results are cast to uint before they are stored in the ruler's
                // unsigned fields.
                if (ret != null) Data.LineThickness = (uint)PropertySetFunc.TransFunc_NumberCheck(SET_RULER_BASE_THICKNESS, DrawDataRefs, Data.LineThickness);
            }
            if (SET_RULER_BASE_RANGE != null)
            {
                var ret = ReferenceFileFunc.GetRefInfo(DrawDataRefs, SET_RULER_BASE_RANGE);
                if (ret != null) Data.SpaceRate = (uint)PropertySetFunc.TransFunc_NumberCheck(SET_RULER_BASE_RANGE, DrawDataRefs, Data.SpaceRate);
            }
            if (SET_RULER_BASE_LENGTH != null)
            {
                var ret = ReferenceFileFunc.GetRefInfo(DrawDataRefs, SET_RULER_BASE_LENGTH);
                if (ret != null) Data.LengthRate = (uint)PropertySetFunc.TransFunc_NumberCheck(SET_RULER_BASE_LENGTH, DrawDataRefs, Data.LengthRate);
            }
            if (SET_RULER_BASE_LARGECOUNT != null)
            {
                var ret = ReferenceFileFunc.GetRefInfo(DrawDataRefs, SET_RULER_BASE_LARGECOUNT);
                if (ret != null) Data.LargeNum = (uint)PropertySetFunc.TransFunc_NumberCheck(SET_RULER_BASE_LARGECOUNT, DrawDataRefs, Data.LargeNum);
            }
            if (SET_RULER_BASE_SMALLCOUNT != null)
            {
                var ret = ReferenceFileFunc.GetRefInfo(DrawDataRefs, SET_RULER_BASE_SMALLCOUNT);
                if (ret != null) Data.SmallNum = (uint)PropertySetFunc.TransFunc_NumberCheck(SET_RULER_BASE_SMALLCOUNT, DrawDataRefs, Data.SmallNum);
            }
        }

        #region [ Shape ]

        /// <summary>
        /// Each part of the graphic layer is created and initialized only when it is empty, or null
        /// in the case of effects and animation. Parts already set on the line survive, and a
        /// second call finds every part filled and changes nothing.
        /// </summary>
        public static void init_DrawLine(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref DrawLine DrawData)
        {
            // LineSetting
            if (DrawData.GraphicLayer == null) DrawData.GraphicLayer = new GraphicsLayer();
            // GraphicLayer and its Angle are created first because every region below reads
            // through GraphicLayer.
            if (DrawData.GraphicLayer.Angle == null) DrawData.GraphicLayer.Angle = new AngleInfo();

            #region [ 선 ]

            // An empty line list is replaced, not appended to.
            if (DrawData.GraphicLayer.FigureLine.Count == 0)
            {
                DrawData.GraphicLayer.FigureLine = new HwCommList<LineSetting>(null) { new LineSetting() };
                // The single LineSetting is switched on before Init_LineSetting runs. That call
                // gets null in the position where the outline further down passes its use key.
                DrawData.GraphicLayer.FigureLine[0].LineUse = true; // 기본으로 라인을 사용

                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.FigureLine[0], DrawDataRefs,
                 null,
                 ReferenceFileFunc.LINE_BASE_LINE_COLOR,
                 ReferenceFileFunc.LINE_BASE_LINE_THICKNESS,
                 ReferenceFileFunc.LINE_BASE_LINE_DASH,
                 ReferenceFileFunc.LINE_BASE_LINE_LINESTYLE,
                 ReferenceFileFunc.LINE_BASE_LINE_BLINK_GROUPBOX,
                 ReferenceFileFunc.LINE_BASE_LINE_BLINK_USEED,
                 ReferenceFileFunc.LINE_BASE_LINE_BLINK_SPEED);
            }
            if (DrawData.GraphicLayer.PointShape.Count == 0)
            {
                // Two point settings are made: index 0 is the start point and index 1 the end
                // point.
                DrawData.GraphicLayer.PointShape = new HwCommList<PointSetting>(null) { new PointSetting(), new PointSetting() };
                // The start point takes its color and shape from the start keys; the end point
                // below uses the end keys.
                PointSettingRef(Pdata, DrawData.GraphicLayer.PointShape[0], DrawDataRefs,
                    ReferenceFileFunc.LINE_BASE_POINT_STARTCOLOR,
                    ReferenceFileFunc.LINE_BASE_POINT_STARTSHAPE);
                PointSettingRef(Pdata, DrawData.GraphicLayer.PointShape[1], DrawDataRefs,
                    ReferenceFileFunc.LINE_BASE_POINT_ENDCOLOR,
                    ReferenceFileFunc.LINE_BASE_POINT_ENDSHAPE);
            }
            #endregion

            #region [ 배경 ]
            if (DrawData.GraphicLayer.Background.Count == 0)
            {
                // A one-element fill list is created and then initialized from the line's
                // background fill keys.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>(null) { new FillSetting() };
                // Init_FillSetting takes its keys by position, so each key must stay in its slot.
                // The three nulls stand for the data, slice-tree and button-drawing inputs, which
                // a line does not use.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                ReferenceFileFunc.LINE_BACK_FILL_GROUPBOX,
                ReferenceFileFunc.LINE_BACK_FILL_TYPE,
                ReferenceFileFunc.LINE_BACK_FILL_SOLIDFILL,
                ReferenceFileFunc.LINE_BACK_FILL_GRADIENT,
                ReferenceFileFunc.LINE_BACK_FILL_PATTERN,
                ReferenceFileFunc.LINE_BACK_FILL_PATTERNFORECOLOR,
                ReferenceFileFunc.LINE_BACK_FILL_PATTERNBACKCOLOR,
                ReferenceFileFunc.LINE_BACK_FILL_DEFAULTLIBRARY,
                ReferenceFileFunc.LINE_BACK_FILL_IMAGEIMAGESTRECH,
                ReferenceFileFunc.LINE_BACK_FILL_VECTORIMAGESTRECH,
                ReferenceFileFunc.LINE_BACK_FILL_DEFAULTLIBESTRECH,


                ReferenceFileFunc.LINE_BACK_FILL_IMAGE_PROJECTFIND,
                ReferenceFileFunc.LINE_BACK_FILL_IMAGE_FIND,
                ReferenceFileFunc.LINE_BACK_FILL_VECTOR_PROJECTFIND,
                ReferenceFileFunc.LINE_BACK_FILL_VECTOR_FIND,
                ReferenceFileFunc.LINE_BACK_FILL_GIF_PROJECTFIND,
                ReferenceFileFunc.LINE_BACK_FILL_GIF_FIND,
                ReferenceFileFunc.LINE_BACK_FILL_GIF_EDIT,
                ReferenceFileFunc.LINE_BACK_FILL_DEFALUTLIB,
                ReferenceFileFunc.LINE_BACK_FILL_PART_PROJECTFIND,
                ReferenceFileFunc.LINE_BACK_FILL_PART_FIND,

                null,   //data
                null,   //slicetree
                null, // 버튼 드로잉 속성 위치 투명도 , 기존 피규어의 객체에서는 사용하지 않으므로 null 값으로 넣는다
                ReferenceFileFunc.LINE_BACK_FILL_MASK_GROUPBOX,
                ReferenceFileFunc.LINE_BACK_FILL_MASK_TYPE,
                ReferenceFileFunc.LINE_BACK_FILL_MASK_PATTERN,
                ReferenceFileFunc.LINE_BACK_FILL_BLINK_GROUPBOX,
                ReferenceFileFunc.LINE_BACK_FILL_BLINK_USEED,
                ReferenceFileFunc.LINE_BACK_FILL_BLINK_SPEED);
            }
            #endregion

            #region [ 외곡선 ]

            if (DrawData.GraphicLayer.OutLine.Count == 0)
            {
                // The outline gets its own LineSetting and, unlike the figure line, passes its use
                // key, so whether it is drawn comes from the reference.
                DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting>(null) { new LineSetting() };
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs,
                    ReferenceFileFunc.LINE_BACK_FREAME_USELINE,
                    ReferenceFileFunc.LINE_BACK_FREAME_COLOR,
                    ReferenceFileFunc.LINE_BACK_FREAME_THICKNESS,
                    ReferenceFileFunc.LINE_BACK_FREAME_DASH,
                    ReferenceFileFunc.LINE_BACK_FREAME_LINESTYLE,
                    ReferenceFileFunc.LINE_BACK_FREAME_BLINK_GROUPBOX,
                    ReferenceFileFunc.LINE_BACK_FREAME_BLINK_USEED,
                    ReferenceFileFunc.LINE_BACK_FREAME_BLINK_SPEED);

            }
            #endregion


            #region [ 글자 ]
            if (DrawData.GraphicLayer.Char.Count == 0)
            {
                // The character setting is first built by CoreCharSettingFontType with false and
                // ModelFontKinds.ALL. It is then initialized from the line's vector-font,
                // bitmap-font and blink keys.
                DrawData.GraphicLayer.Char = new HwCommList<CharSetting>(null) { PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL) };
                PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs,
                ReferenceFileFunc.LINE_CHAR_BASE_USEED,
                ReferenceFileFunc.LINE_CHAR_BASE_FONTTYPE,

                ReferenceFileFunc.LINE_CHAR_BASE_VETOR_DATATYPE,
                ReferenceFileFunc.LINE_CHAR_BASE_VETOR_FONTNAME,
                ReferenceFileFunc.LINE_CHAR_BASE_VETOR_FONTSIZE,
                ReferenceFileFunc.LINE_CHAR_BASE_VETOR_FONTHSTRECH,
                ReferenceFileFunc.LINE_CHAR_BASE_VETOR_FONTFORECOLOR,
                ReferenceFileFunc.LINE_CHAR_BASE_VETOR_FONTBACKCOLOR,
                ReferenceFileFunc.LINE_CHAR_BASE_VETOR_HORI,
                ReferenceFileFunc.LINE_CHAR_BASE_VETOR_VERTI,
                ReferenceFileFunc.LINE_CHAR_BASE_VETOR_BOLD,
                ReferenceFileFunc.LINE_CHAR_BASE_VETOR_FONTITALIC,
                ReferenceFileFunc.LINE_CHAR_BASE_VETOR_STRIKETHOUGHT,
                ReferenceFileFunc.LINE_CHAR_BASE_VETOR_UNDERLINE,
                ReferenceFileFunc.LINE_CHAR_BASE_VETOR_MARGIN,

                ReferenceFileFunc.LINE_CHAR_BASE_BITMAP_DATATYPE,
                ReferenceFileFunc.LINE_CHAR_BASE_BITMAP_FONTNAME,
                ReferenceFileFunc.LINE_CHAR_BASE_BITMAP_FONTSIZEX,
                ReferenceFileFunc.LINE_CHAR_BASE_BITMAP_FONTSIZEY,
                ReferenceFileFunc.LINE_CHAR_BASE_BITMAP_FONTFORECOLOR,
                ReferenceFileFunc.LINE_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                ReferenceFileFunc.LINE_CHAR_BASE_BITMAP_HORI,
                ReferenceFileFunc.LINE_CHAR_BASE_BITMAP_VERTI,
                ReferenceFileFunc.LINE_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                ReferenceFileFunc.LINE_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                ReferenceFileFunc.LINE_CHAR_BASE_BITMAP_MARGIN,
                ReferenceFileFunc.LINE_CHAR_BASE_BLINK_GROUPBOX,
                ReferenceFileFunc.LINE_CHAR_BASE_BLINK_USEED,
                ReferenceFileFunc.LINE_CHAR_BASE_BLINK_SPEED);
            }
            #endregion

            #region [ 효과 ]
            // Effects are checked for null rather than for an empty count, because CommonEffect is
            // a single object, not a list.
            if (DrawData.GraphicLayer.FigureEffects == null)
            {
                // A new CommonEffect is initialized from the line's shadow and blink keys.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                ReferenceFileFunc.LINE_COMMEFFECT_SHADOW_USED,
                ReferenceFileFunc.LINE_COMMEFFECT_SHADOW_GROUPBOX,
                ReferenceFileFunc.LINE_COMMEFFECT_SHADOW_COLOR,
                ReferenceFileFunc.LINE_COMMEFFECT_SHADOW_DISTANCE,
                ReferenceFileFunc.LINE_COMMEFFECT_SHADOW_DIRECT,
                ReferenceFileFunc.LINE_COMMEFFECT_BLINK_GROUPBOX,
                ReferenceFileFunc.LINE_COMMEFFECT_BLINK_USEED,
                ReferenceFileFunc.LINE_COMMEFFECT_BLINK_SPEED);
            }

            #endregion

            #region [ 애니 ]

            // A new animation layer is only built when none exists, so existing move points and
            // rotate values are not reset here.
            if (DrawData.Animation == null)
            {
                DrawData.Animation = new AnimaionLayer();
                // AnimationSettingRef receives the line's move and rotate keys in the same order
                // as the parameters of AnimationSettingTrans. AnimationSettingTrans itself is not
                // called here.
                AnimationSettingRef(Pdata, DrawData.Animation, DrawDataRefs, ReferenceFileFunc.LINE_ANIMATION_MOVE_GROUP,
                    ReferenceFileFunc.LINE_ANIMATION_MOVE_USEED,
                    ReferenceFileFunc.LINE_ANIMATION_MOVE_SPEED,
                    ReferenceFileFunc.LINE_ANIMATION_MOVE_REPEAT,
                    ReferenceFileFunc.LINE_ANIMATION_MOVE_DEVICETYPES,
                    ReferenceFileFunc.LINE_ANIMATION_MOVE_DIRECTTYPE,
                    ReferenceFileFunc.LINE_ANIMATION_MOVE_MAXCOUNT,
                    ReferenceFileFunc.LINE_ANIMATION_ROTATE_GROUP,
                    ReferenceFileFunc.LINE_ANIMATION_ROTATE_USEED,
                    ReferenceFileFunc.LINE_ANIMATION_ROTATE_SPEED,
                    ReferenceFileFunc.LINE_ANIMATION_ROTATE_REPEAT,
                    ReferenceFileFunc.LINE_ANIMATION_ROTATE_DEVICETYPES,
                    ReferenceFileFunc.LINE_ANIMATION_ROTATE_DIRECTTYPE,
                    ReferenceFileFunc.LINE_ANIMATION_ROTATE_MAXCOUNT);
            }
            #endregion

        }

        #endregion


    }
}
