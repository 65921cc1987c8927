/*
 * Fills in default settings for a real-time trend drawing object before it is used. The object may
 * be partly filled already: each sub-object that is still null (or, for the layer background, an
 * empty list) is created and then seeded from the reference table through PropertySetFunc helpers,
 * each called with ReferenceFileFunc keys. Sub-objects that already exist are left alone. Scalar
 * settings outside those null checks are run through a check helper on every call, with their
 * current value passed in. GraphicLayer is set up first because later steps read and write through
 * it.
 */
using System;
using System.Collections.Generic;
using sydetro;
using sydetro.Type;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// Works only on the object passed by reference, so the caller's DrawData holds every
        /// change when this returns. DrawDataRefs is the lookup that every helper receives
        /// alongside a key. Pdata goes only to the helpers that set colours, fills and effects.
        /// Calling this twice is harmless for the nullable parts, because the second call finds
        /// them already set and skips them. It does re-run all scalar checks that are not nested
        /// inside a null check.
        /// </summary>
        public static void init_GraphicRealTrend(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicRealTrend DrawData)
        {
            // Must run before the Angle, Background and FigureEffects steps, which dereference
            // GraphicLayer and would throw if it were still null.
            if (DrawData.GraphicLayer == null) DrawData.GraphicLayer = new GraphicsLayer();
            // The angle object is only created, not seeded from the reference table.
            if (DrawData.GraphicLayer.Angle == null) DrawData.GraphicLayer.Angle = new AngleInfo();
            // Enum settings are converted to an integer with ToInteger, checked against their key,
            // and cast back to the enum type. The same round trip is used for DataStartLocation,
            // AxisTop and AxisLeft.
            DrawData.AddressSize = (RealTrend_AddressSize)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICREALTREND_ADDRESS_SIZE, DrawDataRefs, DrawData.AddressSize.ToInteger());
            DrawData.AddressDataType = (NumberDataType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICREALTREND_ADDRESS_DATATYPE, DrawDataRefs, DrawData.AddressDataType.ToInteger());
            // Min and max bounds share one helper that is given TUShort as the static value type
            // and two keys, one for the value type and one for the fixed value. A bound that
            // already exists keeps all of its values.
            if (DrawData.MinData == null) { DrawData.MinData = new NumberData(); PropertySetFunc.Init_NumberData(DrawData.MinData, ByteDataType.TUShort, ReferenceFileFunc.GRAPHICREALTREND_MINDATA_VALUETYPE, ReferenceFileFunc.GRAPHICREALTREND_MINDATA_VALUETYPE_STATICVALUE, DrawDataRefs); }
            if (DrawData.MaxData == null) { DrawData.MaxData = new NumberData(); PropertySetFunc.Init_NumberData(DrawData.MaxData, ByteDataType.TUShort, ReferenceFileFunc.GRAPHICREALTREND_MAXDATA_VALUETYPE, ReferenceFileFunc.GRAPHICREALTREND_MAXDATA_VALUETYPE_STATICVALUE, DrawDataRefs); }
            // Runs on every call, whether or not the warning bounds below are being created. The
            // flag is therefore re-checked even for an object whose WarningUp and WarningDown are
            // already set.
            DrawData.UseWarring = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICREALTREND_WARRING_USEWARRING, DrawDataRefs, DrawData.UseWarring);
            if (DrawData.WarningUp == null) { DrawData.WarningUp = new NumberData(); PropertySetFunc.Init_NumberData(DrawData.WarningUp, ByteDataType.TUShort, ReferenceFileFunc.GRAPHICREALTREND_WARRING_WARNINGUP_VALUETYPE, ReferenceFileFunc.GRAPHICREALTREND_WARRING_WARNINGUP_VALUETYPE_STATICVALUE, DrawDataRefs); }
            if (DrawData.WarningDown == null) { DrawData.WarningDown = new NumberData(); PropertySetFunc.Init_NumberData(DrawData.WarningDown, ByteDataType.TUShort, ReferenceFileFunc.GRAPHICREALTREND_WARRING_WARNINGDOWN_VALUETYPE, ReferenceFileFunc.GRAPHICREALTREND_WARRING_WARNINGDOWN_VALUETYPE_STATICVALUE, DrawDataRefs); }
            // Runs on every call, like the other top-level scalars, not only when a sub-object is
            // new.
            DrawData.DataStartLocation = (TrendStartLocation)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICREALTREND_DATASTARTLOCATION, DrawDataRefs, DrawData.DataStartLocation.ToInteger());
            // The helper's result is cast to uint to fit the counter field. The current counter is
            // passed in as well, so an existing value takes part in the check.
            DrawData.DataMoveCounter = (uint)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICREALTREND_DATAMOVECOUNTER, DrawDataRefs, DrawData.DataMoveCounter);
            // This fill for the graph area uses the BACK_FILL_FILL_* keys. The layer background
            // further down uses the BACK_FILL_* keys, so the two fills are seeded from different
            // entries even though both names say back fill.
            if (DrawData.GraphBackColor == null) { DrawData.GraphBackColor = new FillSetting(); PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphBackColor, DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_TYPE, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_GRADIENT, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_PATTERN, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_FIND, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_PART_FIND, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_BLINK_SPEED); }
            // Unlike the min and max bounds, this setting is built inline. StaticValueType is set
            // to TUShort first because it is passed to Init_NumberCheckBytes when the static bytes
            // are read. StaticValue is only looked up when the checked ValueType is Fixed. For any
            // other value type the new NumberData keeps its default StaticValue.
            if (DrawData.DataDisplayCount == null) { DrawData.DataDisplayCount = new NumberData(); DrawData.DataDisplayCount.StaticValueType = ByteDataType.TUShort; DrawData.DataDisplayCount.ValueType = (NumberValueType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICREALTREND_DATADISPLAYCOUNT_VALUETYPE, DrawDataRefs, DrawData.DataDisplayCount.ValueType.ToInteger()); if (DrawData.DataDisplayCount.ValueType == NumberValueType.Fixed) DrawData.DataDisplayCount.StaticValue = PropertySetFunc.Init_NumberCheckBytes(ReferenceFileFunc.GRAPHICREALTREND_DATADISPLAYCOUNT_VALUETYPE_STATICVALUE, DrawDataRefs, DrawData.DataDisplayCount.StaticValue, DrawData.DataDisplayCount.StaticValueType); }
            // Follows the same sequence as DataDisplayCount, with its own pair of keys: static
            // type first, then the value type check, then static bytes only for Fixed.
            if (DrawData.DataGetDelay == null) { DrawData.DataGetDelay = new NumberData(); DrawData.DataGetDelay.StaticValueType = ByteDataType.TUShort; DrawData.DataGetDelay.ValueType = (NumberValueType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICREALTREND_DATAGETDELAY_VALUETYPE, DrawDataRefs, DrawData.DataGetDelay.ValueType.ToInteger()); if (DrawData.DataGetDelay.ValueType == NumberValueType.Fixed) DrawData.DataGetDelay.StaticValue = PropertySetFunc.Init_NumberCheckBytes(ReferenceFileFunc.GRAPHICREALTREND_DATAGETDELAY_VALUETYPE_STATICVALUE, DrawDataRefs, DrawData.DataGetDelay.StaticValue, DrawData.DataGetDelay.StaticValueType); }
            // Every X-axis setting, including the ruler fill, is seeded only when the axis object
            // itself is new. An existing axis with a null RullerAxis_Background gets no fill here.
            if (DrawData.GraphInfoXaxis == null)
            {
                DrawData.GraphInfoXaxis = new TrendAxisInfo();
                // Each ruler field is checked with its current value on a freshly created
                // TrendAxisInfo, so the value passed in is whatever that constructor set.
                DrawData.GraphInfoXaxis.RullerAxis_UseRuller = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICREALTREND_XASIS_RULLERAXIS_USERULLER, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_UseRuller);
                // Rate, margin, count and thickness are all cast to byte to fit the axis fields.
                DrawData.GraphInfoXaxis.RullerAxis_Rate = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICREALTREND_XASIS_RULLERAXIS_RATE, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Rate);
                DrawData.GraphInfoXaxis.RullerAxis_Margin = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICREALTREND_XASIS_RULLERAXIS_MARGIN, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Margin);
                // AxisTop belongs to DrawData, not to the axis object, yet it is checked only
                // inside this block. It is reinitialised only when GraphInfoXaxis had to be
                // created.
                DrawData.AxisTop = (TrendXaxisDirect)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICREALTREND_XASIS_AXISTOP, DrawDataRefs, DrawData.AxisTop.ToInteger());
                DrawData.GraphInfoXaxis.RullerAxis_Count = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICREALTREND_XASIS_RULLERAXIS_COUNT, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Count);
                DrawData.GraphInfoXaxis.RullerAxis_Thickness = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICREALTREND_XASIS_RULLERAXIS_THICKNESS, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Thickness);
                // Colour checks take Pdata and put the key before the current value, an argument
                // order different from the number and bool checks.
                DrawData.GraphInfoXaxis.RullerAxis_RullerColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_XASIS_RULLERAXIS_RULLERCOLOR, DrawData.GraphInfoXaxis.RullerAxis_RullerColor);
                // On a new axis object this null test passes unless the TrendAxisInfo constructor
                // already creates a background. The fill is then seeded from the XASIS_FILL_*
                // keys.
                if (DrawData.GraphInfoXaxis.RullerAxis_Background == null) { DrawData.GraphInfoXaxis.RullerAxis_Background = new FillSetting(); PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphInfoXaxis.RullerAxis_Background, DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_TYPE, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_GRADIENT, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_PATTERN, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_FIND, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_PART_FIND, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_BLINK_SPEED); }
            }
            // Mirrors the X-axis block with YASIS_* keys. Again, nothing inside runs when
            // GraphInfoYaxis already exists.
            if (DrawData.GraphInfoYaxis == null)
            {
                DrawData.GraphInfoYaxis = new TrendAxisInfo();
                DrawData.GraphInfoYaxis.RullerAxis_UseRuller = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICREALTREND_YASIS_RULLERAXIS_USERULLER, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_UseRuller);
                DrawData.GraphInfoYaxis.RullerAxis_Rate = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICREALTREND_YASIS_RULLERAXIS_RATE, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Rate);
                DrawData.GraphInfoYaxis.RullerAxis_Margin = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICREALTREND_YASIS_RULLERAXIS_MARGIN, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Margin);
                // As with AxisTop, AxisLeft is a DrawData field checked only when the Y-axis
                // object is new.
                DrawData.AxisLeft = (TrendYaxisDirect)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICREALTREND_YASIS_AXISLEFT, DrawDataRefs, DrawData.AxisLeft.ToInteger());
                DrawData.GraphInfoYaxis.RullerAxis_Count = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICREALTREND_YASIS_RULLERAXIS_COUNT, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Count);
                DrawData.GraphInfoYaxis.RullerAxis_Thickness = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICREALTREND_YASIS_RULLERAXIS_THICKNESS, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Thickness);
                DrawData.GraphInfoYaxis.RullerAxis_RullerColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_YASIS_RULLERAXIS_RULLERCOLOR, DrawData.GraphInfoYaxis.RullerAxis_RullerColor);
                // The Y-axis ruler background gets its own FillSetting seeded from the
                // YASIS_FILL_* keys. It is never shared with the X-axis fill.
                if (DrawData.GraphInfoYaxis.RullerAxis_Background == null) { DrawData.GraphInfoYaxis.RullerAxis_Background = new FillSetting(); PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphInfoYaxis.RullerAxis_Background, DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_TYPE, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_GRADIENT, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_PATTERN, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_FIND, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_PART_FIND, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_BLINK_SPEED); }
            }
            // The reference-line flag sits outside every null check, so it is re-checked on each
            // call.
            DrawData.UseRefLine = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICREALTREND_USEREFLINE, DrawDataRefs, DrawData.UseRefLine);
            // The test is on the count, not on null, so Background must already be a list here.
            // When it is empty, it is replaced by a new one-element list with no owner passed.
            // Element 0 is then seeded from the BACK_FILL_* keys. A list with one or more fills is
            // left untouched.
            if (DrawData.GraphicLayer.Background.Count == 0) { DrawData.GraphicLayer.Background = new HwCommList<FillSetting>((HwCommStruct)null) { new FillSetting() }; PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_TYPE, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_GRADIENT, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_PATTERN, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FIND, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_PART_FIND, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_BLINK_SPEED); }
            // Shadow and blink effects are seeded together into one CommonEffect from the
            // COMMEFFECT_* keys, and only when the layer has none yet.
            if (DrawData.GraphicLayer.FigureEffects == null) { DrawData.GraphicLayer.FigureEffects = new CommonEffect(); PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICREALTREND_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICREALTREND_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICREALTREND_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICREALTREND_COMMEFFECT_SHADOW_DIRECT, ReferenceFileFunc.GRAPHICREALTREND_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICREALTREND_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICREALTREND_COMMEFFECT_BLINK_SPEED); }
            // All five helpers below write into the same newly created CommonSetting, each with
            // its own group of keys. None of them takes Pdata. An existing Common object is left
            // as is, even if some of its parts were never set.
            if (DrawData.Common == null)
            {
                DrawData.Common = new CommonSetting();
                // Seeds the object-level security settings: the rank, the one-time check, the
                // hide-on-save flag, and the no-authorisation window with its window id and
                // button.
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICREALTREND_OBJECTAUTH_GROUPBOX,
                    ReferenceFileFunc.GRAPHICREALTREND_OBJECTAUTH_RANK,
                    ReferenceFileFunc.GRAPHICREALTREND_OBJECTAUTH_ONLYONECHECK,
                    ReferenceFileFunc.GRAPHICREALTREND_OBJECTAUTH_USESAVEHIDE,
                    ReferenceFileFunc.GRAPHICREALTREND_OBJECTAUTH_USENOAUTHWINDOW,
                    ReferenceFileFunc.GRAPHICREALTREND_OBJECTAUTH_NOAUTHWINDOWID,
                    ReferenceFileFunc.GRAPHICREALTREND_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                // Seeds the display interlock: whether a condition is used, its transfer type, a
                // bit number and an area number.
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICREALTREND_INTERLOCK_DISPLAY_GROUPBOX,
                    ReferenceFileFunc.GRAPHICREALTREND_INTERLOCK_DISPLAY_USECONDITION,
                    ReferenceFileFunc.GRAPHICREALTREND_INTERLOCK_DISPLAY_TRANSTYPE,
                    ReferenceFileFunc.GRAPHICREALTREND_INTERLOCK_DISPLAY_BITNUMBER,
                    ReferenceFileFunc.GRAPHICREALTREND_INTERLOCK_DISPLAY_AREANUMBER);
                // Seeds only the offset group and its use flag.
                PropertySetFunc.Init_Offset_Setting(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICREALTREND_OFFSET_GROUPBOX,
                    ReferenceFileFunc.GRAPHICREALTREND_OFFSET_USEOFFSET);
                // Seeds the input script group and its use flag. The output script step after it
                // follows the same pattern with its own keys.
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICREALTREND_SCRIPT_INPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICREALTREND_SCRIPT_INPUT_USE);
                // The last step of the method. When Common already existed, the method ends right
                // after the Background and FigureEffects checks.
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICREALTREND_SCRIPT_OUTPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICREALTREND_SCRIPT_OUTPUT_USE);
            }
        }
    }
}
