/*
 * Fills in a GraphicPanelCircle's settings from DrawDataRefs, a sorted list of reference entries
 * keyed by string. Sub-objects such as the graphic layer, angle, address, fills, outline, effects
 * and common settings are created and initialized only when they are null. The layer's background
 * and outline lists are rebuilt only when they are empty, so anything already present is kept.
 * Scalar properties (enums, numbers, colors and flags) are reassigned on every call from a
 * PropertySetFunc check helper, which receives the reference key, DrawDataRefs and the field's
 * current value. The panel shape is settled before the start location, because the shape decides
 * which key the location is checked against.
 */
using System;
using System.Collections.Generic;
using sydetro;
using sydetro.Type;

namespace LibrarySolution
{
	static public partial class ObjectInitFunc
	{
		#region GraphicPanelCircle
		/// <summary>
		/// DrawData is taken by ref and every change goes through its members. The method returns
		/// nothing and never assigns DrawData itself. Pdata is only passed on to the fill, color,
		/// line and effect helpers.
		/// </summary>
		static public void init_GraphicPanelCircle(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicPanelCircle DrawData)
		{
			#region basic definition

            // GraphicLayer must exist first, because the Angle check below and the Background,
            // OutLine and FigureEffects blocks all dereference it.
            if (DrawData.GraphicLayer == null)
                DrawData.GraphicLayer = new GraphicsLayer();

            // Angle is only created when missing, and no reference keys are applied to it in this
            // method.
            if (DrawData.GraphicLayer.Angle == null)
                DrawData.GraphicLayer.Angle = new AngleInfo();

			// Address is built only when absent. An existing NumberTranser is left as is and is
			// not passed through Init_NumberTranser again.
			if (DrawData.Address == null)
			{
				DrawData.Address = new NumberTranser();
				// The fresh object is filled in place from the number data type key and the start
				// and end kinds/static keys, with no Pdata involved.
				PropertySetFunc.Init_NumberTranser(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_NUMBERDATATYPE, ReferenceFileFunc.GRAPHICPANELCIRCLE_START_DATA_KINDS, ReferenceFileFunc.GRAPHICPANELCIRCLE_START_DATA_STATIC, ReferenceFileFunc.GRAPHICPANELCIRCLE_END_DATA_KINDS, ReferenceFileFunc.GRAPHICPANELCIRCLE_END_DATA_STATIC, DrawData.Address);
			}

            // Enum fields go through Init_EnumCheck as integers: the current value is turned into
            // an int with ToInteger, and the returned int is cast back to the enum type.
            DrawData.ValueStartLocationDirect = (GraphStartLocation)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICPANELCIRCLE_VALUESTARTLOCATIONDIRECT, DrawDataRefs, DrawData.ValueStartLocationDirect.ToInteger());
            // PannelShape is resolved here, before the switch, because the switch reads the result
            // of this call rather than the value stored before the method ran.
            DrawData.PannelShape = (PiePannelShape)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICPANELCIRCLE_PIESHAPE, DrawDataRefs, DrawData.PannelShape.ToInteger());
            // Each shape checks PannelStartLocation against its own key. For example, if the call
            // above leaves PannelShape as Half, GRAPHICPANELCIRCLE_PIESHAPE_HALF is used. A shape
            // value with no case here leaves PannelStartLocation unchanged.
            switch (DrawData.PannelShape)
            {
                case PiePannelShape.Ellipse:
                    DrawData.PannelStartLocation = (PiePannelShapeLoaction)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICPANELCIRCLE_PIESHAPE_ELLIPSE, DrawDataRefs, DrawData.PannelStartLocation.ToInteger());
                    break;
                case PiePannelShape.Half:
                    DrawData.PannelStartLocation = (PiePannelShapeLoaction)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICPANELCIRCLE_PIESHAPE_HALF, DrawDataRefs, DrawData.PannelStartLocation.ToInteger());
                    break;
                case PiePannelShape.Quarter:
                    DrawData.PannelStartLocation = (PiePannelShapeLoaction)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICPANELCIRCLE_PIESHAPE_QUARTER, DrawDataRefs, DrawData.PannelStartLocation.ToInteger());
                    break;
                case PiePannelShape.QuarterThree:
                    DrawData.PannelStartLocation = (PiePannelShapeLoaction)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICPANELCIRCLE_PIESHAPE_QUARTERTHREE, DrawDataRefs, DrawData.PannelStartLocation.ToInteger());
                    break;
            }

			// BackFillColor uses the BACK_FILL_FILL_ key set, which is separate from the
			// BACK_FILL_ keys used for the layer background further down, so the two fills can
			// come out different.
			if (DrawData.BackFillColor == null)
			{
				DrawData.BackFillColor = new FillSetting();
				// The keys are positional and follow the same order as in the background call
				// below. Swapping two of them would feed one entry's data into a different part of
				// the fill.
				PropertySetFunc.Init_FillSetting(Pdata, DrawData.BackFillColor, DrawDataRefs
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_GROUPBOX
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_TYPE
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_SOLIDFILL
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_GRADIENT
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_PATTERN
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_PATTERNFORECOLOR
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_PATTERNBACKCOLOR
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_DEFAULTLIBRARY
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_IMAGEIMAGESTRECH
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_VECTORIMAGESTRECH
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_DEFAULTLIBESTRECH
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_PROJECTFIND
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_FIND
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_VECTOR_PROJECTFIND
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_VECTOR_FIND
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_GIF_PROJECTFIND
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_GIF_FIND
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_GIF_EDIT
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_DEFALUTLIB
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_PART_PROJECTFIND
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_PART_FIND
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_BASESHAPEFRAMECOLOR
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_BASESHAPEFLATECOLOR
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_BASESHAPETYPE
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_MASK_GROUPBOX
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_MASK_TYPE
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_MASK_PATTERN
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_BLINK_GROUPBOX
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_BLINK_USEED
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_BLINK_SPEED
                    );
        }

            // Ruler settings are re-checked on every call, whether or not other members already
            // existed. The color goes through Init_ColorCheck with Pdata, while thickness, lengths
            // and counts use Init_NumberCheck.
            DrawData.Ruller_Color = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_RULLER_COLOR, DrawData.Ruller_Color);
            // Thickness is cast to float, so a fractional result is kept.
            DrawData.Ruller_Thickness = (float)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICPANELCIRCLE_RULLER_THICKNESS, DrawDataRefs, DrawData.Ruller_Thickness);
            // Lengths and counts are cast to int. If the checked number carries a fraction, the
            // cast drops it toward zero, so 7.9 becomes 7.
            DrawData.Ruller_Length = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICPANELCIRCLE_RULLER_LENGTH, DrawDataRefs, DrawData.Ruller_Length);
            DrawData.SmallRuller_Length = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICPANELCIRCLE_RULLER_SMALLLENGTH, DrawDataRefs, DrawData.SmallRuller_Length);
            // The large and small tick counts are checked independently, so neither value is
            // limited by the other here.
            DrawData.Ruller_LargeCount = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICPANELCIRCLE_RULLER_LARGECOUNT, DrawDataRefs, DrawData.Ruller_LargeCount);
            DrawData.Ruller_SmallCount = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICPANELCIRCLE_RULLER_SMALLCOUNT, DrawDataRefs, DrawData.Ruller_SmallCount);

            // The blink settings are checked only when the object is created here, so their inputs
            // are the defaults of a new BlinkSetting. An existing RullerAxis_Blink is not
            // re-checked.
            if (DrawData.RullerAxis_Blink == null)
			{
				DrawData.RullerAxis_Blink = new BlinkSetting();
                // Init_BoolCheck gets the key, the reference list and the new object's current
                // UseBlink value, and its result replaces that value.
                DrawData.RullerAxis_Blink.UseBlink = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICPANELCIRCLE_RULLERAXIS_FILL_BLINK_USEED, DrawDataRefs, DrawData.RullerAxis_Blink.UseBlink);
                // The speed makes the same int round trip as the other enums, via ToInteger and a
                // cast back to SetBlinkSpeed.
                DrawData.RullerAxis_Blink.BlinkSpeed = (SetBlinkSpeed)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICPANELCIRCLE_RULLERAXIS_FILL_BLINK_SPEED, DrawDataRefs, DrawData.RullerAxis_Blink.BlinkSpeed.ToInteger());
			}

            // The pie outline flag and color are reassigned on every call, independently of the
            // GraphicLayer.OutLine list set up below.
            DrawData.UseOutLine = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICPANELCIRCLE_USEPIEOUTLINE, DrawDataRefs, DrawData.UseOutLine);
            DrawData.OutLineColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_PIEOUTLINECOLOR, DrawData.OutLineColor);

            // Needle shape, thickness, length and colors are re-checked on every call. The
            // thickness keeps fractions through the float cast, while the length is truncated by
            // the int cast.
            DrawData.NiddleShapeType = (NiddleShape)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICPANELCIRCLE_NIDDLESHAPETYPE, DrawDataRefs, DrawData.NiddleShapeType.ToInteger());
            DrawData.NiddleShapeThickness = (float)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICPANELCIRCLE_NIDDLESHAPETHICKNESS, DrawDataRefs, DrawData.NiddleShapeThickness);
            DrawData.NiddleShapeLength = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICPANELCIRCLE_NIDDLESHAPELENGTH, DrawDataRefs, DrawData.NiddleShapeLength);
            DrawData.NiddleShapeColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_NIDDLESHAPECOLOR, DrawData.NiddleShapeColor);
            DrawData.NiddleShapeBorderColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_NIDDLESHAPEBORDERCOLOR, DrawData.NiddleShapeBorderColor);
            // The pin fill and border colors pass through the same color check as the needle
            // colors, each with its own key.
            DrawData.PinFillColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_PINFILLCOLOR, DrawData.PinFillColor);
            DrawData.PinBorderColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_PINBORDERCOLOR, DrawData.PinBorderColor);
            // PinSize is cast to float, so a fractional size survives.
            DrawData.PinSize = (float)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICPANELCIRCLE_PINSIZE, DrawDataRefs, DrawData.PinSize);

            // An empty Background list is replaced with a new list rather than appended to.
            if (DrawData.GraphicLayer.Background.Count == 0)
			{
				// Index 0 in the call below is valid only because this list was just built with
				// exactly one FillSetting.
				DrawData.GraphicLayer.Background = new HwCommList<FillSetting>(null) { new FillSetting() };
                // The background fill is seeded from the BACK_FILL_ keys, in the same parameter
                // order as the BackFillColor call above.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_GROUPBOX
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_TYPE
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_SOLIDFILL
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_GRADIENT
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_PATTERN
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_PATTERNFORECOLOR
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_PATTERNBACKCOLOR
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_DEFAULTLIBRARY
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_IMAGEIMAGESTRECH
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_VECTORIMAGESTRECH
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_DEFAULTLIBESTRECH
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_PROJECTFIND
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FIND
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_VECTOR_PROJECTFIND
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_VECTOR_FIND
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_GIF_PROJECTFIND
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_GIF_FIND
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_GIF_EDIT
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_DEFALUTLIB
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_PART_PROJECTFIND
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_PART_FIND
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_BASESHAPEFRAMECOLOR
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_BASESHAPEFLATECOLOR
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_BASESHAPETYPE
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_MASK_GROUPBOX
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_MASK_TYPE
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_MASK_PATTERN
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_BLINK_GROUPBOX
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_BLINK_USEED
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_BLINK_SPEED
                    );
            }

            // OutLine follows the same pattern: it is rebuilt only when empty and then holds
            // exactly one LineSetting.
            if (DrawData.GraphicLayer.OutLine.Count == 0)
            {
                DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting>(null) { new LineSetting() };
                // Use flag, color, thickness, dash, style and blink come from the BACK_FREAME
                // keys, in that order.
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FREAME_USELINE
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FREAME_COLOR
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FREAME_THICKNESS
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FREAME_DASH
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FREAME_LINESTYLE
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FREAME_BLINK_GROUPBOX
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FREAME_BLINK_USEED
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FREAME_BLINK_SPEED);
            }

            // Effects are seeded only when null, so an existing CommonEffect keeps its shadow and
            // blink values.
            if (DrawData.GraphicLayer.FigureEffects == null)
            {
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                // The shadow flag, group, color, distance and direction are passed first, then the
                // blink group, flag and speed.
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_COMMEFFECT_SHADOW_USED
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_COMMEFFECT_SHADOW_GROUPBOX
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_COMMEFFECT_SHADOW_COLOR
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_COMMEFFECT_SHADOW_DISTANCE
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_COMMEFFECT_SHADOW_DIRECT
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_COMMEFFECT_BLINK_GROUPBOX
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_COMMEFFECT_BLINK_USEED
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_COMMEFFECT_BLINK_SPEED
                    );
            }

            // If Common already exists, none of the five initializers below runs. Security,
            // interlock, offset and script settings are therefore either all seeded together or
            // all kept.
            if (DrawData.Common == null)
            {
                DrawData.Common = new CommonSetting();
                // All five initializers write into this same new CommonSetting, each with its own
                // group of keys, and none of them receives Pdata.
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICPANELCIRCLE_OBJECTAUTH_GROUPBOX
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_OBJECTAUTH_RANK
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_OBJECTAUTH_ONLYONECHECK
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_OBJECTAUTH_USESAVEHIDE
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_OBJECTAUTH_USENOAUTHWINDOW
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_OBJECTAUTH_NOAUTHWINDOWID
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_OBJECTAUTH_NOAUTHWINDOWIDBUTTON
                    );
                // The interlock display keys cover the condition flag, transfer type, bit number
                // and area number.
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICPANELCIRCLE_INTERLOCK_DISPLAY_GROUPBOX
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_INTERLOCK_DISPLAY_USECONDITION
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_INTERLOCK_DISPLAY_TRANSTYPE
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_INTERLOCK_DISPLAY_BITNUMBER
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_INTERLOCK_DISPLAY_AREANUMBER
                    );
                // The offset initializer takes only a group key and a use flag.
                PropertySetFunc.Init_Offset_Setting(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICPANELCIRCLE_OFFSET_GROUPBOX
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_OFFSET_USEOFFSET
                    );
                // The script input initializer uses its own group and use-flag keys.
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICPANELCIRCLE_SCRIPT_INPUT_GROUPBOX
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_SCRIPT_INPUT_USE
                    );
                // Script output is set up last with its own group and use-flag keys, completing
                // the shared CommonSetting.
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICPANELCIRCLE_SCRIPT_OUTPUT_GROUPBOX
                    , ReferenceFileFunc.GRAPHICPANELCIRCLE_SCRIPT_OUTPUT_USE
                    );
			}

			#endregion
		}
		#endregion
	}
}
