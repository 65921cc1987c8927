/*
 * Fills in the missing parts of a logging distribution graph's drawing data, taking default values
 * from a reference table keyed by ReferenceFileFunc constants. The method works on nested objects
 * in a fixed order: graphic layer, graph and data-start enums, graph back fill, display count,
 * fetch delay, X and Y axes, layer background, figure effects, and finally the common settings.
 * Each nested object is created and seeded only when it is null, or when the background list is
 * empty; objects that are already present are left as they are. The PropertySetFunc helpers do the
 * actual lookups, each receiving the same DrawDataRefs table, and the color, fill and effect
 * helpers also receive Pdata.
 */
using sydetro.Type;
using LibrarySolution;
using System.Collections.Generic;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// DrawData is passed by ref so the caller's reference is updated, but every change below
        /// is made through DrawData's members and never replaces DrawData itself. DrawDataRefs maps
        /// reference keys to ReferenceStruct entries, and each helper reads the entries its keys
        /// point to. Because the method only fills gaps, calling it again on data it has already
        /// completed changes only GraphType and DataStartLocation, which are rechecked on every
        /// call.
        /// </summary>
        public static void init_GraphicLoggingDistribution(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicLoggingDistribution DrawData)
        {
            
            // GraphicLayer must exist before this line is reached, because the next line and the
            // background and effect blocks near the end all dereference it without another check.
            if (DrawData.GraphicLayer == null) DrawData.GraphicLayer = new GraphicsLayer();
            // Angle gets only a bare AngleInfo, with no reference lookup, unlike the other nested
            // objects.
            if (DrawData.GraphicLayer.Angle == null) DrawData.GraphicLayer.Angle = new AngleInfo();
            // Unlike the nested objects, this enum is rechecked on every call, whether or not it
            // was already set. The current value goes in as an int, and the int that comes back is
            // cast back to DistributeGraphType.
            DrawData.GraphType = (DistributeGraphType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_GRAPHTYPE, DrawDataRefs, (int)DrawData.GraphType);
            // Handled in the same way as GraphType: it always runs through the enum check and is
            // cast back to TrendStartLocation.
            DrawData.DataStartLocation = (TrendStartLocation)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_DATASTARTLOCATION, DrawDataRefs, (int)DrawData.DataStartLocation);
            // Seeds the graph's back fill using the BACK_FILL_FILL_* key set. These keys are kept
            // apart from the BACK_FILL_* keys used for the layer background below, so the two
            // fills can have different defaults.
            if (DrawData.GraphBackColor == null)
            {
                DrawData.GraphBackColor = new FillSetting();
                // Init_FillSetting fills the FillSetting object it is given in place, so the new
                // object has to be assigned to GraphBackColor before the call. The keys cover fill
                // type, solid, gradient and pattern colors, image and vector lookups, base-shape
                // settings, mask and blink, in the order that parameter list expects.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphBackColor, DrawDataRefs,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_GROUPBOX,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_TYPE,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_SOLIDFILL,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_GRADIENT,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_PATTERN,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_PATTERNFORECOLOR,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_PATTERNBACKCOLOR,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_DEFAULTLIBRARY,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_IMAGEIMAGESTRECH,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_VECTORIMAGESTRECH,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_DEFAULTLIBESTRECH,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_PROJECTFIND,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_FIND,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_VECTOR_PROJECTFIND,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_VECTOR_FIND,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_GIF_PROJECTFIND,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_GIF_FIND,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_GIF_EDIT,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_DEFALUTLIB,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_PART_PROJECTFIND,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_PART_FIND,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_BASESHAPEFRAMECOLOR,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_BASESHAPEFLATECOLOR,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_BASESHAPETYPE,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_MASK_GROUPBOX,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_MASK_TYPE,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_MASK_PATTERN,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_BLINK_GROUPBOX,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_BLINK_USEED,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_BLINK_SPEED);
            }
            // Seeds the display count only when it is missing, so any count already stored on the
            // object is never rechecked here.
            if (DrawData.DataDisplayCount == null)
            {
                DrawData.DataDisplayCount = new NumberData();
                // The value width must be set before the number check below, because that check
                // receives StaticValueType and uses it to read and write StaticValue in TUShort
                // form.
                DrawData.DataDisplayCount.StaticValueType = ByteDataType.TUShort;
                // The value type passed in is the one a new NumberData starts with, so the
                // reference table decides whether the count is fixed or comes from somewhere else.
                DrawData.DataDisplayCount.ValueType = (NumberValueType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_DATADISPLAYCOUNT_VALUETYPE, DrawDataRefs, (int)DrawData.DataDisplayCount.ValueType);
                // A static value is looked up only when the value type is Fixed. For any other
                // type, StaticValue keeps whatever the new NumberData started with.
                if (DrawData.DataDisplayCount.ValueType == NumberValueType.Fixed)
                DrawData.DataDisplayCount.StaticValue = PropertySetFunc.Init_NumberCheckBytes(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_DATADISPLAYCOUNT_VALUETYPE_STATICVALUE, DrawDataRefs, DrawData.DataDisplayCount.StaticValue, DrawData.DataDisplayCount.StaticValueType);
            }
            // The fetch delay follows the same pattern as the display count and is seeded only
            // when it is missing.
            if (DrawData.DataGetDelay == null)
            {
                DrawData.DataGetDelay = new NumberData();
                // As with the display count, the value type comes from the reference table,
                // starting from a new NumberData's default.
                DrawData.DataGetDelay.ValueType = (NumberValueType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_DATAGETDELAY_VALUETYPE, DrawDataRefs, (int)DrawData.DataGetDelay.ValueType);
                // Here StaticValueType is not assigned. Instead the Tint width is passed straight
                // to the bytes check, so the static value is handled in that width no matter what
                // StaticValueType holds.
                if (DrawData.DataGetDelay.ValueType == NumberValueType.Fixed)
                DrawData.DataGetDelay.StaticValue = PropertySetFunc.Init_NumberCheckBytes(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_DATAGETDELAY_VALUETYPE_STATICVALUE, DrawDataRefs, DrawData.DataGetDelay.StaticValue, ByteDataType.Tint);
            }
            // The X axis block seeds ruler settings on a new TrendAxisInfo. It also sets AxisTop,
            // which belongs to DrawData itself, so AxisTop is rechecked only when the X axis info
            // was missing.
            if (DrawData.GraphInfoXaxis == null)
            {
                DrawData.GraphInfoXaxis = new TrendAxisInfo();
                // Each ruler property is sent to a check helper together with its current value,
                // which is the new object's default, and the result is stored back in the same
                // property.
                DrawData.GraphInfoXaxis.RullerAxis_UseRuller = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_RULLERAXIS_USERULLER, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_UseRuller);
                // Init_NumberCheck's result is narrowed with a byte cast. In C#'s default
                // unchecked context a result of 300 would be stored as 44, so table values for
                // rate, margin, count and thickness only keep their meaning within 0 to 255.
                DrawData.GraphInfoXaxis.RullerAxis_Rate = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_RULLERAXIS_RATE, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Rate);
                DrawData.GraphInfoXaxis.RullerAxis_Margin = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_RULLERAXIS_MARGIN, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Margin);
                // AxisTop is cast back to TrendXaxisDirect, using the same int round trip as the
                // other enum checks.
                DrawData.AxisTop = (TrendXaxisDirect)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_AXISTOP, DrawDataRefs, (int)DrawData.AxisTop);
                DrawData.GraphInfoXaxis.RullerAxis_Count = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_RULLERAXIS_COUNT, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Count);
                DrawData.GraphInfoXaxis.RullerAxis_Thickness = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_RULLERAXIS_THICKNESS, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Thickness);
                // The color check takes Pdata as well as the table, and its argument order differs
                // from the number checks: the table comes before the key.
                DrawData.GraphInfoXaxis.RullerAxis_RullerColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_RULLERAXIS_RULLERCOLOR, DrawData.GraphInfoXaxis.RullerAxis_RullerColor);
                // This check sits inside the X axis block. If the axis info already exists but its
                // background is null, the background stays null.
                if (DrawData.GraphInfoXaxis.RullerAxis_Background == null)
                {
                    DrawData.GraphInfoXaxis.RullerAxis_Background = new FillSetting();
                    PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphInfoXaxis.RullerAxis_Background, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_GROUPBOX,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_TYPE,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_SOLIDFILL,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_GRADIENT,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_PATTERN,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_PATTERNBACKCOLOR,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_IMAGEIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_DEFAULTLIBESTRECH,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_FIND,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_VECTOR_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_VECTOR_FIND,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_GIF_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_GIF_FIND,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_GIF_EDIT,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_DEFALUTLIB,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_PART_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_PART_FIND,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_BASESHAPEFRAMECOLOR,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_BASESHAPEFLATECOLOR,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_BASESHAPETYPE,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_MASK_TYPE,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_MASK_PATTERN,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_BLINK_SPEED);
                }
            }
            // The Y axis block mirrors the X axis block using the YASIS_* keys, including the byte
            // narrowing of its numeric ruler values.
            if (DrawData.GraphInfoYaxis == null)
            {
                DrawData.GraphInfoYaxis = new TrendAxisInfo();
                DrawData.GraphInfoYaxis.RullerAxis_UseRuller = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_RULLERAXIS_USERULLER, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_UseRuller);
                DrawData.GraphInfoYaxis.RullerAxis_Rate = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_RULLERAXIS_RATE, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Rate);
                DrawData.GraphInfoYaxis.RullerAxis_Margin = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_RULLERAXIS_MARGIN, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Margin);
                // AxisLeft is a field of DrawData set inside the Y axis block, so, like AxisTop,
                // it is rechecked only when the Y axis info was missing.
                DrawData.AxisLeft = (TrendYaxisDirect)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_AXISLEFT, DrawDataRefs, (int)DrawData.AxisLeft);
                DrawData.GraphInfoYaxis.RullerAxis_Count = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_RULLERAXIS_COUNT, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Count);
                DrawData.GraphInfoYaxis.RullerAxis_Thickness = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_RULLERAXIS_THICKNESS, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Thickness);
                DrawData.GraphInfoYaxis.RullerAxis_RullerColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_RULLERAXIS_RULLERCOLOR, DrawData.GraphInfoYaxis.RullerAxis_RullerColor);
                // As on the X axis, the ruler background is seeded only when the whole Y axis info
                // was newly created in this call.
                if (DrawData.GraphInfoYaxis.RullerAxis_Background == null)
                {
                    DrawData.GraphInfoYaxis.RullerAxis_Background = new FillSetting();
                    PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphInfoYaxis.RullerAxis_Background, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_GROUPBOX,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_TYPE,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_SOLIDFILL,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_GRADIENT,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_PATTERN,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_PATTERNBACKCOLOR,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_IMAGEIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_DEFAULTLIBESTRECH,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_FIND,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_VECTOR_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_VECTOR_FIND,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_GIF_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_GIF_FIND,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_GIF_EDIT,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_DEFALUTLIB,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_PART_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_PART_FIND,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_BASESHAPEFRAMECOLOR,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_BASESHAPEFLATECOLOR,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_BASESHAPETYPE,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_MASK_TYPE,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_MASK_PATTERN,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_BLINK_SPEED);
                }
            }
            // This reads Background.Count directly, so it relies on GraphicLayer.Background
            // already being non-null. An empty list is treated as missing and is rebuilt.
            if (DrawData.GraphicLayer.Background.Count == 0)
            {
                // The empty list is replaced with a new HwCommList holding exactly one
                // FillSetting, so index 0 exists for the call below.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>()
                {
                    new FillSetting()
                };
                // Seeds the single layer background from the BACK_FILL_* keys, which are a
                // different key set from the graph back fill above.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_GROUPBOX,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_TYPE,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_SOLIDFILL,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_GRADIENT,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_PATTERN,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_PATTERNFORECOLOR,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_PATTERNBACKCOLOR,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_DEFAULTLIBRARY,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_IMAGEIMAGESTRECH,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_VECTORIMAGESTRECH,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_DEFAULTLIBESTRECH,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_PROJECTFIND,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FIND,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_VECTOR_PROJECTFIND,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_VECTOR_FIND,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_GIF_PROJECTFIND,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_GIF_FIND,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_GIF_EDIT,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_DEFALUTLIB,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_PART_PROJECTFIND,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_PART_FIND,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_BASESHAPEFRAMECOLOR,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_BASESHAPEFLATECOLOR,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_BASESHAPETYPE,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_MASK_GROUPBOX,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_MASK_TYPE,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_MASK_PATTERN,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_BLINK_GROUPBOX,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_BLINK_USEED,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_BLINK_SPEED);
            }
            // Figure effects are seeded only when missing, with keys for shadow on or off, color,
            // distance and direction, followed by blink on or off and speed.
            if (DrawData.GraphicLayer.FigureEffects == null)
            {
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                // Like the fill helper, Init_CommonEffect writes into the object it is given, so
                // the new CommonEffect is attached to the layer first.
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_COMMEFFECT_SHADOW_USED,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_COMMEFFECT_SHADOW_GROUPBOX,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_COMMEFFECT_SHADOW_COLOR,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_COMMEFFECT_SHADOW_DISTANCE,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_COMMEFFECT_SHADOW_DIRECT,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_COMMEFFECT_BLINK_GROUPBOX,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_COMMEFFECT_BLINK_USEED,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_COMMEFFECT_BLINK_SPEED);
            }


            // The four helpers below all write into the same new CommonSetting. Each one takes its
            // own group of keys, so they can run in any order without overwriting each other's
            // keys.
            if (DrawData.Common == null)
            {
                DrawData.Common = new CommonSetting();
                // Fills the object's access settings: rank, single-check, hide on save, and the
                // window and button shown when access is denied. Unlike the fill and color
                // helpers, this one takes no Pdata.
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_OBJECTAUTH_GROUPBOX,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_OBJECTAUTH_RANK,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_OBJECTAUTH_ONLYONECHECK,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_OBJECTAUTH_USESAVEHIDE,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_OBJECTAUTH_USENOAUTHWINDOW,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_OBJECTAUTH_NOAUTHWINDOWID,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                // Fills the display interlock: whether a condition is used, its transfer type, and
                // the bit and area numbers it refers to.
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_INTERLOCK_DISPLAY_GROUPBOX,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_INTERLOCK_DISPLAY_USECONDITION,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_INTERLOCK_DISPLAY_TRANSTYPE,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_INTERLOCK_DISPLAY_BITNUMBER,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_INTERLOCK_DISPLAY_AREANUMBER);
                // Script input and output each get only a group key and a use flag from the table.
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_SCRIPT_INPUT_GROUPBOX,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_SCRIPT_INPUT_USE);
                // This is the last step. When Common was already present, none of the four helpers
                // runs and its settings are kept as they are.
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_SCRIPT_OUTPUT_GROUPBOX,
                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_SCRIPT_OUTPUT_USE);
            }
        }
    }
}
