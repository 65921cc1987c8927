/*
 * Reconciles an already-built circular graphic panel's settings against a sorted list of reference
 * entries, one property at a time, using the GRAPHICPANELCIRCLE key constants of
 * ReferenceFileFunc. Each property's current value goes to a PropertySetFunc TransFunc_ helper
 * together with its key and the reference list, and the helper's return value replaces the
 * property. Where a nested settings object is null or a layer list is empty, a new object is
 * created instead and the matching Init_ helper receives the same keys. The steps run in a fixed
 * order: number address, value start location, pie shape and start location, panel fill, ruler,
 * outline, needle and pin, layer background and frame, effects, then common settings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Windows;
using System.Windows.Controls;

using sydetro;
using sydetro.Type;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        #region GraphicPanelCircle

        //그래픽 패널(원)
        public static void Trans_GraphicPanelCircle(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicPanelCircle DrawData)
        {

            // DrawData is taken by ref, but the method never assigns DrawData itself and only
            // writes its members, so every change is made on the caller's object. The Address
            // check splits on null: an existing NumberTranser is walked part by part, while a
            // missing one is replaced in the else branch below.
            if (DrawData.Address is not null)
            {

                // Each nested part (AddressInfo, NumberArea, StartValue, EndValue) is checked for
                // null on its own and skipped when absent; unlike the top-level Address, no
                // missing nested part is created on this path.
                if (DrawData.Address.AddressInfo is not null)
                {
                    // Enums go through TransFunc_EnumCheck as their int value, and the returned
                    // int is cast back to the enum. C# accepts any int in that cast, so the key
                    // passed has to match the enum the result is cast to. The same pattern repeats
                    // for every enum in this method.
                    DrawData.Address.AddressInfo.NumberDataType = (NumberDataType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICPANELCIRCLE_NUMBERDATATYPE, DrawDataRefs, (int)DrawData.Address.AddressInfo.NumberDataType);
                }


                // NumberArea holds the two bounds, start and end, which are handled below in the
                // same two-step way but with separate key pairs.
                if (DrawData.Address.NumberArea is not null)
                {

                    // The start bound is only reconciled when the StartValue object exists. If it
                    // is null, it stays null on this path.
                    if (DrawData.Address.NumberArea.StartValue is not null)
                    {
                        // The value kind is reconciled first because its new value decides the
                        // next step. StaticValue is only touched when the kind that comes back is
                        // Fixed.
                        DrawData.Address.NumberArea.StartValue.ValueType = (NumberValueType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICPANELCIRCLE_START_DATA_KINDS, DrawDataRefs, (int)DrawData.Address.NumberArea.StartValue.ValueType);
                        // For example, if the kind was Fixed before but the helper returns a
                        // different kind, StaticValue is left as it was. StaticValueType is passed
                        // alongside the bytes, but it is never reassigned here.
                        if (DrawData.Address.NumberArea.StartValue.ValueType == NumberValueType.Fixed)
                            DrawData.Address.NumberArea.StartValue.StaticValue = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICPANELCIRCLE_START_DATA_STATIC, DrawDataRefs, DrawData.Address.NumberArea.StartValue.StaticValue, DrawData.Address.NumberArea.StartValue.StaticValueType);

                    }

                    // EndValue follows the same order as StartValue but uses the END_DATA keys.
                    // Swapping the START and END keys would make each bound read the other's
                    // reference entries.
                    if (DrawData.Address.NumberArea.EndValue is not null)
                    {
                        // The end kind is reconciled before its static value for the same reason
                        // as the start bound: the returned kind decides whether the next step
                        // runs.
                        DrawData.Address.NumberArea.EndValue.ValueType = (NumberValueType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICPANELCIRCLE_END_DATA_KINDS, DrawDataRefs, (int)DrawData.Address.NumberArea.EndValue.ValueType);
                        // As with the start bound, a kind other than Fixed leaves the end
                        // StaticValue unchanged.
                        if (DrawData.Address.NumberArea.EndValue.ValueType == NumberValueType.Fixed)
                            DrawData.Address.NumberArea.EndValue.StaticValue = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICPANELCIRCLE_END_DATA_STATIC, DrawDataRefs, DrawData.Address.NumberArea.EndValue.StaticValue, DrawData.Address.NumberArea.EndValue.StaticValueType);

                    }

                }
            }
            else
            {
                // A missing Address is replaced by a new NumberTranser. Init_NumberTranser then
                // receives all five address keys in one call, in the order data type, start kind,
                // start static, end kind, end static, matching the keys used one by one in the
                // branch above.
                DrawData.Address = new NumberTranser();
                //기본 설정 추가
                PropertySetFunc.Init_NumberTranser(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_NUMBERDATATYPE, ReferenceFileFunc.GRAPHICPANELCIRCLE_START_DATA_KINDS, ReferenceFileFunc.GRAPHICPANELCIRCLE_START_DATA_STATIC, ReferenceFileFunc.GRAPHICPANELCIRCLE_END_DATA_KINDS, ReferenceFileFunc.GRAPHICPANELCIRCLE_END_DATA_STATIC, DrawData.Address);
            }



            // ValueStartLocationDirect is an enum, so it needs no null check. It is reconciled on
            // every call, whichever Address branch ran.
            DrawData.ValueStartLocationDirect = (GraphStartLocation)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICPANELCIRCLE_VALUESTARTLOCATIONDIRECT, DrawDataRefs, (int)DrawData.ValueStartLocationDirect);

            //원형에 따라

            //원형
            DrawData.PannelShape = (PiePannelShape)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICPANELCIRCLE_PIESHAPE, DrawDataRefs, (int)DrawData.PannelShape);
            // The switch reads PannelShape after the line above has reconciled it, so the returned
            // shape, not the one stored before, picks which start-location key is used.
            switch (DrawData.PannelShape)
            {
                case PiePannelShape.Ellipse:
                    // Each of the four shapes has its own start-location key. The same stored
                    // PannelStartLocation is therefore checked against a different reference entry
                    // depending on the shape, and an Ellipse panel uses the ELLIPSE key.
                    DrawData.PannelStartLocation = (PiePannelShapeLoaction)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICPANELCIRCLE_PIESHAPE_ELLIPSE, DrawDataRefs, (int)DrawData.PannelStartLocation);
                    break;
                case PiePannelShape.Half:
                    // A Half panel checks the same PannelStartLocation field against the HALF key
                    // instead.
                    DrawData.PannelStartLocation = (PiePannelShapeLoaction)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICPANELCIRCLE_PIESHAPE_HALF, DrawDataRefs, (int)DrawData.PannelStartLocation);
                    break;
                case PiePannelShape.Quarter:
                    // Quarter and QuarterThree each have their own key as well, so the four shapes
                    // never share a start-location entry.
                    DrawData.PannelStartLocation = (PiePannelShapeLoaction)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICPANELCIRCLE_PIESHAPE_QUARTER, DrawDataRefs, (int)DrawData.PannelStartLocation);
                    break;
                // QuarterThree is the last handled shape. A value outside the four cases matches
                // no case, and because there is no default, PannelStartLocation is left exactly as
                // stored.
                case PiePannelShape.QuarterThree:
                    DrawData.PannelStartLocation = (PiePannelShapeLoaction)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICPANELCIRCLE_PIESHAPE_QUARTERTHREE, DrawDataRefs, (int)DrawData.PannelStartLocation);
                    break;
            }

            // BackFillColor is the panel's own fill and uses the BACK_FILL_FILL_ key family. The
            // layer background further down uses the separate BACK_FILL_ family, so the two fills
            // are reconciled against different reference entries even though both are FillSetting
            // objects.
            if (DrawData.BackFillColor is not null)
            {

                //공용 클래스

                #region 속성 설정

                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.BackFillColor, DrawDataRefs,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_GROUPBOX,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_TYPE,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_SOLIDFILL,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_GRADIENT,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_PATTERN,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_PATTERNFORECOLOR,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_PATTERNBACKCOLOR,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_DEFAULTLIBRARY,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_IMAGEIMAGESTRECH,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_VECTORIMAGESTRECH,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_DEFAULTLIBESTRECH,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_FIND,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_VECTOR_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_VECTOR_FIND,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_GIF_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_GIF_FIND,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_GIF_EDIT,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_DEFALUTLIB,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_PART_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_PART_FIND,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_BASESHAPEFRAMECOLOR,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_BASESHAPEFLATECOLOR,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_BASESHAPETYPE,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_MASK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_MASK_TYPE,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_MASK_PATTERN,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_BLINK_SPEED
                            );



                #endregion
            }
            else
            {
                // The new FillSetting is attached to DrawData before Init_FillSetting runs. The
                // helper receives the object reference rather than the property, so it works on
                // the object that DrawData already holds.
                DrawData.BackFillColor = new FillSetting();
                // This call passes the same 30 keys in the same order as the TransFunc_FillSetting
                // call above. The keys are positional, so adding or moving a key in one list has
                // to be mirrored in the other list and in both helpers' parameter lists.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.BackFillColor, DrawDataRefs,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_GROUPBOX,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_TYPE,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_SOLIDFILL,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_GRADIENT,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_PATTERN,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_PATTERNFORECOLOR,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_PATTERNBACKCOLOR,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_DEFAULTLIBRARY,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_IMAGEIMAGESTRECH,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_VECTORIMAGESTRECH,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_DEFAULTLIBESTRECH,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_PROJECTFIND,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_FIND,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_VECTOR_PROJECTFIND,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_VECTOR_FIND,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_GIF_PROJECTFIND,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_GIF_FIND,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_GIF_EDIT,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_DEFALUTLIB,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_PART_PROJECTFIND,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_PART_FIND,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_BASESHAPEFRAMECOLOR,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_BASESHAPEFLATECOLOR,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_BASESHAPETYPE,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_MASK_GROUPBOX,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_MASK_TYPE,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_MASK_PATTERN,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_BLINK_GROUPBOX,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_BLINK_USEED,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_BLINK_SPEED
            );
            }



            // Color checks are the only single-value checks that also receive Pdata. They also
            // take the reference list before the key, the reverse of the number, enum and bool
            // checks, so the argument order has to be copied exactly for each helper.
            DrawData.Ruller_Color = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_RULLER_COLOR, DrawData.Ruller_Color);
            // The thickness keeps any fractional part through the float cast, while the lengths
            // and counts below are cast to int. If the helper returns a value with a fraction, the
            // int cast drops it toward zero, so 7.9 becomes 7 and -2.5 becomes -2.
            DrawData.Ruller_Thickness = (float)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICPANELCIRCLE_RULLER_THICKNESS, DrawDataRefs, DrawData.Ruller_Thickness);
            DrawData.Ruller_Length = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICPANELCIRCLE_RULLER_LENGTH, DrawDataRefs, DrawData.Ruller_Length);
            // The small tick length has its own key, separate from the main ruler length above, so
            // the two lengths are reconciled independently.
            DrawData.SmallRuller_Length = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICPANELCIRCLE_RULLER_SMALLLENGTH, DrawDataRefs, DrawData.SmallRuller_Length);
            // The large and small tick counts use separate keys and are reconciled independently
            // of each other and of the lengths above.
            DrawData.Ruller_LargeCount = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICPANELCIRCLE_RULLER_LARGECOUNT, DrawDataRefs, DrawData.Ruller_LargeCount);
            DrawData.Ruller_SmallCount = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICPANELCIRCLE_RULLER_SMALLCOUNT, DrawDataRefs, DrawData.Ruller_SmallCount);


            // The ruler blink block uses inline bool and enum checks rather than a bundled helper.
            // Its keys are the RULLERAXIS_FILL_BLINK names, which are separate from the blink keys
            // passed inside the FillSetting calls.
            if (DrawData.RullerAxis_Blink is not null)
            {

                // UseBlink and BlinkSpeed are reconciled independently, so BlinkSpeed is checked
                // even when UseBlink comes back false.
                DrawData.RullerAxis_Blink.UseBlink = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICPANELCIRCLE_RULLERAXIS_FILL_BLINK_USEED, DrawDataRefs, DrawData.RullerAxis_Blink.UseBlink);
                DrawData.RullerAxis_Blink.BlinkSpeed = (SetBlinkSpeed)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICPANELCIRCLE_RULLERAXIS_FILL_BLINK_SPEED, DrawDataRefs, (int)DrawData.RullerAxis_Blink.BlinkSpeed);

            }
            else
            {
                // When no blink setting exists, a new BlinkSetting is attached first, and its
                // constructor values are then passed as the current values to the Init_ checks on
                // the next two lines.
                DrawData.RullerAxis_Blink = new BlinkSetting();
                // The Init_ variants have the same argument order as their TransFunc_ counterparts
                // (key, reference list, current value), and their results are assigned back the
                // same way.
                DrawData.RullerAxis_Blink.UseBlink = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICPANELCIRCLE_RULLERAXIS_FILL_BLINK_USEED, DrawDataRefs, DrawData.RullerAxis_Blink.UseBlink);
                DrawData.RullerAxis_Blink.BlinkSpeed = (SetBlinkSpeed)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICPANELCIRCLE_RULLERAXIS_FILL_BLINK_SPEED, DrawDataRefs, (int)DrawData.RullerAxis_Blink.BlinkSpeed);
            }


            // OutLineColor is reconciled even when UseOutLine comes back false, so the stored
            // color is kept up to date whether or not the outline is in use.
            DrawData.UseOutLine = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICPANELCIRCLE_USEPIEOUTLINE, DrawDataRefs, DrawData.UseOutLine);
            DrawData.OutLineColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_PIEOUTLINECOLOR, DrawData.OutLineColor);


            // The needle shape, thickness, length and colors are independent calls in a fixed
            // sequence. Unlike the pie start location above, none of them depends on the needle
            // shape that comes back.
            DrawData.NiddleShapeType = (NiddleShape)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICPANELCIRCLE_NIDDLESHAPETYPE, DrawDataRefs, (int)DrawData.NiddleShapeType);

            DrawData.NiddleShapeThickness = (float)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICPANELCIRCLE_NIDDLESHAPETHICKNESS, DrawDataRefs, DrawData.NiddleShapeThickness);
            DrawData.NiddleShapeLength = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICPANELCIRCLE_NIDDLESHAPELENGTH, DrawDataRefs, DrawData.NiddleShapeLength);
            // The needle fill and border colors, like the pin colors below, each have their own
            // key and all pass Pdata as color checks do.
            DrawData.NiddleShapeColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_NIDDLESHAPECOLOR, DrawData.NiddleShapeColor);
            DrawData.NiddleShapeBorderColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_NIDDLESHAPEBORDERCOLOR, DrawData.NiddleShapeBorderColor);
            DrawData.PinFillColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_PINFILLCOLOR, DrawData.PinFillColor);
            DrawData.PinBorderColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_PINBORDERCOLOR, DrawData.PinBorderColor);
            // PinSize goes through the float cast like the ruler and needle thickness, so
            // fractional sizes are kept.
            DrawData.PinSize = (float)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICPANELCIRCLE_PINSIZE, DrawDataRefs, DrawData.PinSize);


            // GraphicLayer's lists are tested by Count rather than for null. With one or more
            // entries, only Background[0] is reconciled and any later entries are left untouched;
            // with zero entries, the list is replaced.
            if (DrawData.GraphicLayer.Background.Count is not 0)
            {

                // This call uses the BACK_FILL_ key family with the same 30 keys in the same order
                // as the panel fill call, but without the extra FILL_ segment in each key name.
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_GROUPBOX,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_TYPE,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_SOLIDFILL,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_GRADIENT,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_PATTERN,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_PATTERNFORECOLOR,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_PATTERNBACKCOLOR,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_DEFAULTLIBRARY,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_IMAGEIMAGESTRECH,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_VECTORIMAGESTRECH,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_DEFAULTLIBESTRECH,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FIND,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_VECTOR_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_VECTOR_FIND,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_GIF_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_GIF_FIND,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_GIF_EDIT,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_DEFALUTLIB,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_PART_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_PART_FIND,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_BASESHAPEFRAMECOLOR,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_BASESHAPEFLATECOLOR,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_BASESHAPETYPE,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_MASK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_MASK_TYPE,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_MASK_PATTERN,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_BLINK_SPEED
                            );
            }
            else
            {
                // An empty Background is replaced by a new HwCommList holding one new FillSetting,
                // so Background[0] refers to that new element when it is handed to
                // Init_FillSetting.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>() { new FillSetting() };
                // This call uses the same 30 positional keys of the BACK_FILL_ family as the call
                // above, here to initialize the new first entry.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_GROUPBOX,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_TYPE,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_SOLIDFILL,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_GRADIENT,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_PATTERN,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_PATTERNFORECOLOR,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_PATTERNBACKCOLOR,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_DEFAULTLIBRARY,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_IMAGEIMAGESTRECH,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_VECTORIMAGESTRECH,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_DEFAULTLIBESTRECH,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_PROJECTFIND,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FIND,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_VECTOR_PROJECTFIND,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_VECTOR_FIND,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_GIF_PROJECTFIND,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_GIF_FIND,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_GIF_EDIT,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_DEFALUTLIB,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_PART_PROJECTFIND,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_PART_FIND,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_BASESHAPEFRAMECOLOR,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_BASESHAPEFLATECOLOR,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_BASESHAPETYPE,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_MASK_GROUPBOX,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_MASK_TYPE,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_MASK_PATTERN,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_BLINK_GROUPBOX,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_BLINK_USEED,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_BLINK_SPEED
            );
            }



            //기본 도형 틀 설정 (역시 클래스로 )
            if (DrawData.GraphicLayer.OutLine.Count is not 0)
            {
                // The frame uses eight BACK_FREAME keys: five for the line itself and three for
                // its blink group. As with Background, only OutLine[0] is reconciled.
                PropertySetFunc.TransFunc_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FREAME_USELINE,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FREAME_COLOR,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FREAME_THICKNESS,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FREAME_DASH,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FREAME_LINESTYLE,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FREAME_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FREAME_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FREAME_BLINK_SPEED
                            );
            }
            else
            {
                // An empty OutLine list becomes a one-element list holding a new LineSetting.
                // Init_LineSetting then fills it through OutLine[0] with the same eight keys in
                // the same order.
                DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting>() { new LineSetting() };
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FREAME_USELINE,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FREAME_COLOR,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FREAME_THICKNESS,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FREAME_DASH,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FREAME_LINESTYLE,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FREAME_BLINK_GROUPBOX,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FREAME_BLINK_USEED,
            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FREAME_BLINK_SPEED
            );
            }


            //그림 객체 공용 마무리 효과
            if (DrawData.GraphicLayer.FigureEffects is not null)
            {

                // FigureEffects is a single object, so it is tested for null rather than by Count.
                // Its eight keys are five shadow settings followed by three blink settings, and
                // the TransFunc_ and Init_ calls keep that order.
                PropertySetFunc.TransFunc_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                   ReferenceFileFunc.GRAPHICPANELCIRCLE_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICPANELCIRCLE_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICPANELCIRCLE_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICPANELCIRCLE_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICPANELCIRCLE_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.GRAPHICPANELCIRCLE_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICPANELCIRCLE_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICPANELCIRCLE_COMMEFFECT_BLINK_SPEED
                    );

            }
            else
            {
                // A missing FigureEffects is created and attached first. Init_CommonEffect then
                // receives that new object with the same keys.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                  ReferenceFileFunc.GRAPHICPANELCIRCLE_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICPANELCIRCLE_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICPANELCIRCLE_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICPANELCIRCLE_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICPANELCIRCLE_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.GRAPHICPANELCIRCLE_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICPANELCIRCLE_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICPANELCIRCLE_COMMEFFECT_BLINK_SPEED
                    );
            }


            //공용 속성(보안,디스플레이조건, 효과, 스크립트) 설정하기
            if (DrawData.Common is not null)
            {
                // The five common-setting calls run in a fixed order on the same DrawData.Common
                // object: security, interlock display, offset, script input, script output. None
                // of them receives Pdata, only the reference list, the object and their keys. The
                // security step takes seven keys.
                PropertySetFunc.TransFunc_Security_Auth(DrawDataRefs, DrawData.Common,
                ReferenceFileFunc.GRAPHICPANELCIRCLE_OBJECTAUTH_GROUPBOX,
                        ReferenceFileFunc.GRAPHICPANELCIRCLE_OBJECTAUTH_RANK,
                        ReferenceFileFunc.GRAPHICPANELCIRCLE_OBJECTAUTH_ONLYONECHECK,
                        ReferenceFileFunc.GRAPHICPANELCIRCLE_OBJECTAUTH_USESAVEHIDE,
                        ReferenceFileFunc.GRAPHICPANELCIRCLE_OBJECTAUTH_USENOAUTHWINDOW,
                        ReferenceFileFunc.GRAPHICPANELCIRCLE_OBJECTAUTH_NOAUTHWINDOWID,
                        ReferenceFileFunc.GRAPHICPANELCIRCLE_OBJECTAUTH_NOAUTHWINDOWIDBUTTON
                        );


                // Interlock display takes five keys, from its group box through the bit and area
                // numbers. It works on the same Common object as the security step before it.
                PropertySetFunc.TransFunc_InterLock_Display(DrawDataRefs, DrawData.Common,
                        ReferenceFileFunc.GRAPHICPANELCIRCLE_INTERLOCK_DISPLAY_GROUPBOX,
                        ReferenceFileFunc.GRAPHICPANELCIRCLE_INTERLOCK_DISPLAY_USECONDITION,
                        ReferenceFileFunc.GRAPHICPANELCIRCLE_INTERLOCK_DISPLAY_TRANSTYPE,
                        ReferenceFileFunc.GRAPHICPANELCIRCLE_INTERLOCK_DISPLAY_BITNUMBER,
                        ReferenceFileFunc.GRAPHICPANELCIRCLE_INTERLOCK_DISPLAY_AREANUMBER
                        );

                // Offset and both script steps take two keys each: a group box key followed by a
                // use key.
                PropertySetFunc.TransFunc_Offset_Setting(DrawDataRefs, DrawData.Common,
                        ReferenceFileFunc.GRAPHICPANELCIRCLE_OFFSET_GROUPBOX,
                         ReferenceFileFunc.GRAPHICPANELCIRCLE_OFFSET_USEOFFSET
                        );

                // Script input and output use distinct key pairs. Passing the same pair to both
                // would make them read the same reference entries.
                PropertySetFunc.TransFunc_Script_Input(DrawDataRefs, DrawData.Common,
                        ReferenceFileFunc.GRAPHICPANELCIRCLE_SCRIPT_INPUT_GROUPBOX,
                        ReferenceFileFunc.GRAPHICPANELCIRCLE_SCRIPT_INPUT_USE
                        );

                // Script output is the last step on an existing Common object, and the method
                // returns after it.
                PropertySetFunc.TransFunc_Script_Output(DrawDataRefs, DrawData.Common,
                        ReferenceFileFunc.GRAPHICPANELCIRCLE_SCRIPT_OUTPUT_GROUPBOX,
                        ReferenceFileFunc.GRAPHICPANELCIRCLE_SCRIPT_OUTPUT_USE
                        );
            }
            else
            {
                // A missing Common is replaced by a new CommonSetting before any Init_ call, so
                // all five initializers write into the same new object.
                DrawData.Common = new CommonSetting();
                // The Init_ calls mirror the TransFunc_ calls above one to one, in the same order
                // and with the same keys, so a key changed in one branch needs the same change in
                // the other.
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common,
                ReferenceFileFunc.GRAPHICPANELCIRCLE_OBJECTAUTH_GROUPBOX,
                        ReferenceFileFunc.GRAPHICPANELCIRCLE_OBJECTAUTH_RANK,
                        ReferenceFileFunc.GRAPHICPANELCIRCLE_OBJECTAUTH_ONLYONECHECK,
                        ReferenceFileFunc.GRAPHICPANELCIRCLE_OBJECTAUTH_USESAVEHIDE,
                        ReferenceFileFunc.GRAPHICPANELCIRCLE_OBJECTAUTH_USENOAUTHWINDOW,
                        ReferenceFileFunc.GRAPHICPANELCIRCLE_OBJECTAUTH_NOAUTHWINDOWID,
                        ReferenceFileFunc.GRAPHICPANELCIRCLE_OBJECTAUTH_NOAUTHWINDOWIDBUTTON
                        );


                // Interlock display initialization takes the same five keys, in the same order, as
                // the existing-object path.
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common,
                        ReferenceFileFunc.GRAPHICPANELCIRCLE_INTERLOCK_DISPLAY_GROUPBOX,
                        ReferenceFileFunc.GRAPHICPANELCIRCLE_INTERLOCK_DISPLAY_USECONDITION,
                        ReferenceFileFunc.GRAPHICPANELCIRCLE_INTERLOCK_DISPLAY_TRANSTYPE,
                        ReferenceFileFunc.GRAPHICPANELCIRCLE_INTERLOCK_DISPLAY_BITNUMBER,
                        ReferenceFileFunc.GRAPHICPANELCIRCLE_INTERLOCK_DISPLAY_AREANUMBER
                        );

                // Offset initialization takes the same group box and use keys as the TransFunc_
                // call above.
                PropertySetFunc.Init_Offset_Setting(DrawDataRefs, DrawData.Common,
                        ReferenceFileFunc.GRAPHICPANELCIRCLE_OFFSET_GROUPBOX,
                         ReferenceFileFunc.GRAPHICPANELCIRCLE_OFFSET_USEOFFSET
                        );

                // Script input initialization uses the SCRIPT_INPUT pair, which is kept separate
                // from the output pair below.
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common,
                        ReferenceFileFunc.GRAPHICPANELCIRCLE_SCRIPT_INPUT_GROUPBOX,
                        ReferenceFileFunc.GRAPHICPANELCIRCLE_SCRIPT_INPUT_USE
                        );

                // Script output initialization is the final step, matching the order of the branch
                // for an existing Common object.
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common,
                        ReferenceFileFunc.GRAPHICPANELCIRCLE_SCRIPT_OUTPUT_GROUPBOX,
                        ReferenceFileFunc.GRAPHICPANELCIRCLE_SCRIPT_OUTPUT_USE
                        );
            }

        }
        #endregion
    }
}
