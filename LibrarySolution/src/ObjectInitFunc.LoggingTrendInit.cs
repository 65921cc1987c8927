/*
 * Fills in the settings of a logging trend graphic from a sorted list of reference entries keyed
 * by string. The one method walks the object's properties in a fixed order. Enum, bool, number and
 * color fields are handed to PropertySetFunc helpers along with their current value, and the
 * helper's return value replaces them. Nested objects (number data, fill settings, axis info,
 * effects and common settings) are built and seeded only when they are null. The ReferenceFileFunc
 * constants pick which entry of DrawDataRefs each helper reads, and Pdata goes only to the helpers
 * that handle fills, colors and effects.
 */
namespace LibrarySolution
{
	public static partial class ObjectInitFunc
	{
		/// <summary>
		/// Works on the caller's instance through the ref parameter. Scalar fields are recomputed
		/// on every call, so a second call feeds the first call's results back in as current
		/// values. Nested objects that already exist are left alone, so anything set inside them
		/// survives. The only state the steps share is DrawData itself, and GraphicLayer must be
		/// non-null before the background and effect steps near the end read it, which the first
		/// line ensures.
		/// </summary>
		public static void init_GraphicLoggingTrend(ProjectData Pdata, System.Collections.Generic.SortedList<string, ReferenceStruct> DrawDataRefs ,ref GraphicLoggingTrend DrawData)
		{
			// Creating the layer first lets the later steps dereference DrawData.GraphicLayer
			// without their own null checks; Angle is created here but is not seeded from the
			// references.
			if(DrawData.GraphicLayer == null) DrawData.GraphicLayer = new GraphicsLayer();
			if(DrawData.GraphicLayer.Angle == null) DrawData.GraphicLayer.Angle = new AngleInfo();
			// Each enum is round-tripped through int: the current value is cast to int for the
			// helper, and the int result is cast back to the enum type. Nothing here range-checks
			// the cast back, so the field takes whatever number the helper returns.
			DrawData.AddressDataType = (NumberDataType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_ADDRESS_DATATYPE, DrawDataRefs ,(int)DrawData.AddressDataType);
			DrawData.DataDisplayOrder = (LoggingTrendDisplayOrder)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_DATADISPLAYORDER, DrawDataRefs ,(int)DrawData.DataDisplayOrder);
			DrawData.DisplayCondition = (LoggingTrendDisplayCondition)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_DISPLAYCONDITION, DrawDataRefs ,(int)DrawData.DisplayCondition);
            // The value type passed to the number-data helper is fixed at TUShort here rather than
            // read from the references; MaxData, WarningUp, WarningDown and DataDisplayCount
            // repeat the same pattern.
            ByteDataType ld_GRAPHICLOGGINGTREND_MINDATA_VALUETYPE = ByteDataType.TUShort;
            // Only a missing MinData is built and seeded; an existing one keeps its contents,
            // including its own value type.
            if(DrawData.MinData == null)
            {
                DrawData.MinData = new NumberData();
                // The seeding call receives the fallback type plus two keys, one for the value
                // type and one for its static value. Its result is not assigned, so it works on
                // the new NumberData in place.
                PropertySetFunc.Init_NumberData(DrawData.MinData, ld_GRAPHICLOGGINGTREND_MINDATA_VALUETYPE , ReferenceFileFunc.GRAPHICLOGGINGTREND_MINDATA_VALUETYPE, ReferenceFileFunc.GRAPHICLOGGINGTREND_MINDATA_VALUETYPE_STATICVALUE,DrawDataRefs);
            }
			ByteDataType ld_GRAPHICLOGGINGTREND_MAXDATA_VALUETYPE = ByteDataType.TUShort;
            if(DrawData.MaxData == null)
            {
                DrawData.MaxData = new NumberData();
                PropertySetFunc.Init_NumberData(DrawData.MaxData, ld_GRAPHICLOGGINGTREND_MAXDATA_VALUETYPE , ReferenceFileFunc.GRAPHICLOGGINGTREND_MAXDATA_VALUETYPE, ReferenceFileFunc.GRAPHICLOGGINGTREND_MAXDATA_VALUETYPE_STATICVALUE,DrawDataRefs);
            }
			// The warning flag is recomputed on every call, unlike the two warning limits below,
			// which are seeded only when absent.
			DrawData.UseWarring = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_WARRING_USEWARRING, DrawDataRefs ,DrawData.UseWarring);
			ByteDataType ld_GRAPHICLOGGINGTREND_WARRING_WARNINGUP_VALUETYPE = ByteDataType.TUShort;
            if(DrawData.WarningUp == null)
            {
                DrawData.WarningUp = new NumberData();
                PropertySetFunc.Init_NumberData(DrawData.WarningUp, ld_GRAPHICLOGGINGTREND_WARRING_WARNINGUP_VALUETYPE , ReferenceFileFunc.GRAPHICLOGGINGTREND_WARRING_WARNINGUP_VALUETYPE, ReferenceFileFunc.GRAPHICLOGGINGTREND_WARRING_WARNINGUP_VALUETYPE_STATICVALUE,DrawDataRefs);
            }
			// WarningDown follows the same pattern as WarningUp with its own key pair; both sit
			// under the WARRING_ key prefix alongside UseWarring.
			ByteDataType ld_GRAPHICLOGGINGTREND_WARRING_WARNINGDOWN_VALUETYPE = ByteDataType.TUShort;
            if(DrawData.WarningDown == null)
            {
                DrawData.WarningDown = new NumberData();
                PropertySetFunc.Init_NumberData(DrawData.WarningDown, ld_GRAPHICLOGGINGTREND_WARRING_WARNINGDOWN_VALUETYPE , ReferenceFileFunc.GRAPHICLOGGINGTREND_WARRING_WARNINGDOWN_VALUETYPE, ReferenceFileFunc.GRAPHICLOGGINGTREND_WARRING_WARNINGDOWN_VALUETYPE_STATICVALUE,DrawDataRefs);
            }
			DrawData.DataStartLocation = (TrendStartLocation)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_DATASTARTLOCATION, DrawDataRefs ,(int)DrawData.DataStartLocation);
			// The helper result is cast to uint to fit the counter field.
			DrawData.DataMoveCounter = (uint)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_DATAMOVECOUNTER, DrawDataRefs ,DrawData.DataMoveCounter);
            // GraphBackColor reads the BACK_FILL_FILL_ key family, separate from the BACK_FILL_
            // keys that seed the layer background further down, so the two fills can be seeded
            // with different values.
            if(DrawData.GraphBackColor == null)
            {
                DrawData.GraphBackColor = new FillSetting();
                // The fill helper is handed one key per fill option (type, solid, gradient,
                // pattern, image and library sources, base shape, mask and blink), in the order
                // its parameter list expects. Swapping two keys would compile and quietly seed the
                // wrong option.
                PropertySetFunc.Init_FillSetting(Pdata,DrawData.GraphBackColor, DrawDataRefs ,ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_GROUPBOX , ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_TYPE, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_GRADIENT, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_PATTERN, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_FIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_PART_FIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_BLINK_SPEED);
            }
			// DataDisplayCount uses the same fixed TUShort value type as the min, max and warning
			// data.
			ByteDataType ld_GRAPHICLOGGINGTREND_DATADISPLAYCOUNT_VALUETYPE = ByteDataType.TUShort;
            if(DrawData.DataDisplayCount == null)
            {
                DrawData.DataDisplayCount = new NumberData();
                PropertySetFunc.Init_NumberData(DrawData.DataDisplayCount, ld_GRAPHICLOGGINGTREND_DATADISPLAYCOUNT_VALUETYPE , ReferenceFileFunc.GRAPHICLOGGINGTREND_DATADISPLAYCOUNT_VALUETYPE, ReferenceFileFunc.GRAPHICLOGGINGTREND_DATADISPLAYCOUNT_VALUETYPE_STATICVALUE,DrawDataRefs);
            }
            // The whole X-axis block runs only when the axis object is absent, so the ruler fields
            // start from the new TrendAxisInfo's own defaults. AxisTop is stored on DrawData
            // itself but is updated only in this case.
            if(DrawData.GraphInfoXaxis == null)
            {
                DrawData.GraphInfoXaxis = new TrendAxisInfo();
                DrawData.GraphInfoXaxis.RullerAxis_UseRuller = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_RULLERAXIS_USERULLER, DrawDataRefs ,DrawData.GraphInfoXaxis.RullerAxis_UseRuller);
				// Rate, margin, count and thickness are held as bytes, so the cast narrows the
				// helper result to the 0–255 range a byte holds; in an unchecked context, for
				// example, 300 would be stored as 44.
				DrawData.GraphInfoXaxis.RullerAxis_Rate = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_RULLERAXIS_RATE, DrawDataRefs ,DrawData.GraphInfoXaxis.RullerAxis_Rate);
				DrawData.GraphInfoXaxis.RullerAxis_Margin = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_RULLERAXIS_MARGIN, DrawDataRefs ,DrawData.GraphInfoXaxis.RullerAxis_Margin);
				DrawData.AxisTop = (TrendXaxisDirect)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_AXISTOP, DrawDataRefs ,(int)DrawData.AxisTop);
				DrawData.GraphInfoXaxis.RullerAxis_Count = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_RULLERAXIS_COUNT, DrawDataRefs ,DrawData.GraphInfoXaxis.RullerAxis_Count);
				DrawData.GraphInfoXaxis.RullerAxis_Thickness = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_RULLERAXIS_THICKNESS, DrawDataRefs ,DrawData.GraphInfoXaxis.RullerAxis_Thickness);
			    // The ruler color goes through the color helper, which, unlike the enum and number
			    // helpers, receives Pdata as well as the references.
			    DrawData.GraphInfoXaxis.RullerAxis_RullerColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_RULLERAXIS_RULLERCOLOR, DrawData.GraphInfoXaxis.RullerAxis_RullerColor);
                // Whether this branch runs depends on what the TrendAxisInfo constructor leaves in
                // RullerAxis_Background; when it is null, the ruler background is built from the
                // XASIS_FILL_ keys.
                if(DrawData.GraphInfoXaxis.RullerAxis_Background == null)
                {
                    DrawData.GraphInfoXaxis.RullerAxis_Background = new FillSetting();
                    PropertySetFunc.Init_FillSetting(Pdata,DrawData.GraphInfoXaxis.RullerAxis_Background, DrawDataRefs ,ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_GROUPBOX , ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_TYPE, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_GRADIENT, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_PATTERN, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_FIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_PART_FIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_BLINK_SPEED);
                }
            }
            // Mirrors the X-axis block with the YASIS_ keys. AxisLeft plays the role that AxisTop
            // plays there, and likewise changes only when the Y axis is newly created.
            if(DrawData.GraphInfoYaxis == null)
            {
                DrawData.GraphInfoYaxis = new TrendAxisInfo();
                DrawData.GraphInfoYaxis.RullerAxis_UseRuller = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_RULLERAXIS_USERULLER, DrawDataRefs ,DrawData.GraphInfoYaxis.RullerAxis_UseRuller);
				DrawData.GraphInfoYaxis.RullerAxis_Rate = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_RULLERAXIS_RATE, DrawDataRefs ,DrawData.GraphInfoYaxis.RullerAxis_Rate);
				DrawData.GraphInfoYaxis.RullerAxis_Margin = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_RULLERAXIS_MARGIN, DrawDataRefs ,DrawData.GraphInfoYaxis.RullerAxis_Margin);
				DrawData.AxisLeft = (TrendYaxisDirect)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_AXISLEFT, DrawDataRefs ,(int)DrawData.AxisLeft);
				DrawData.GraphInfoYaxis.RullerAxis_Count = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_RULLERAXIS_COUNT, DrawDataRefs ,DrawData.GraphInfoYaxis.RullerAxis_Count);
				DrawData.GraphInfoYaxis.RullerAxis_Thickness = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_RULLERAXIS_THICKNESS, DrawDataRefs ,DrawData.GraphInfoYaxis.RullerAxis_Thickness);
			    DrawData.GraphInfoYaxis.RullerAxis_RullerColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_RULLERAXIS_RULLERCOLOR, DrawData.GraphInfoYaxis.RullerAxis_RullerColor);
                if(DrawData.GraphInfoYaxis.RullerAxis_Background == null)
                {
                    DrawData.GraphInfoYaxis.RullerAxis_Background = new FillSetting();
                    PropertySetFunc.Init_FillSetting(Pdata,DrawData.GraphInfoYaxis.RullerAxis_Background, DrawDataRefs ,ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_GROUPBOX , ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_TYPE, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_GRADIENT, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_PATTERN, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_FIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_PART_FIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_BLINK_SPEED);
                }
            }
			// The reference-line and cursor settings are recomputed on every call, like the other
			// scalar fields.
			DrawData.UseRefLine = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_USEREFLINE, DrawDataRefs ,DrawData.UseRefLine);
			DrawData.UseCursor = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_CURSOR_USECURSOR, DrawDataRefs ,DrawData.UseCursor);
		    DrawData.CursorColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_CURSOR_CURSORCOLOR, DrawData.CursorColor);
			// The cursor dash is typed with the GraphicRealTrendLineType enum and round-tripped
			// through int like the other enums.
			DrawData.CursorDash = (GraphicRealTrendLineType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_CURSOR_CURSORDASH, DrawDataRefs ,(int)DrawData.CursorDash);
            // An empty background list is the signal to seed; a list that already holds entries
            // keeps them. The check reads Background directly, so it relies on the list being
            // non-null on both a new and an existing GraphicsLayer.
            if(DrawData.GraphicLayer.Background.Count == 0)
            {
                // The empty list is replaced with a new one holding a single FillSetting, so index
                // 0 exists for the seeding call that follows.
                DrawData.GraphicLayer.Background = new sydetro.Type.HwCommList<FillSetting>() { new FillSetting() };
                PropertySetFunc.Init_FillSetting(Pdata,DrawData.GraphicLayer.Background[0], DrawDataRefs ,ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_GROUPBOX , ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_TYPE, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_GRADIENT, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_PATTERN, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_PART_FIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_BLINK_SPEED);
            }
            // Figure effects get shadow settings (used flag, color, distance, direction) and blink
            // settings, each group addressed by its own group box key.
            if(DrawData.GraphicLayer.FigureEffects == null)
            {
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                PropertySetFunc.Init_CommonEffect(Pdata,DrawData.GraphicLayer.FigureEffects, DrawDataRefs ,ReferenceFileFunc.GRAPHICLOGGINGTREND_COMMEFFECT_SHADOW_USED , ReferenceFileFunc.GRAPHICLOGGINGTREND_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICLOGGINGTREND_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICLOGGINGTREND_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICLOGGINGTREND_COMMEFFECT_SHADOW_DIRECT, ReferenceFileFunc.GRAPHICLOGGINGTREND_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICLOGGINGTREND_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICLOGGINGTREND_COMMEFFECT_BLINK_SPEED);
            }
            // The six common-setting helpers all write into the same new CommonSetting: object
            // authorization, click options, display and control interlocks, then script input and
            // output. None of them runs when Common already exists, so an existing object's
            // security, interlock and script settings are left untouched.
            if(DrawData.Common == null)
            {
                DrawData.Common = new CommonSetting();
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICLOGGINGTREND_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICLOGGINGTREND_OBJECTAUTH_RANK, ReferenceFileFunc.GRAPHICLOGGINGTREND_OBJECTAUTH_ONLYONECHECK, ReferenceFileFunc.GRAPHICLOGGINGTREND_OBJECTAUTH_USESAVEHIDE, ReferenceFileFunc.GRAPHICLOGGINGTREND_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICLOGGINGTREND_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICLOGGINGTREND_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                // Click options cover the minimum click time and whether it is used, plus the
                // confirm window and its auto-hide.
                PropertySetFunc.Init_Security_ClickOption(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICLOGGINGTREND_CLICKOPTIONGROUPBOX, ReferenceFileFunc.GRAPHICLOGGINGTREND_CLICKOPTION_USEMINCLICKTIME, ReferenceFileFunc.GRAPHICLOGGINGTREND_CLICKOPTION_MINCLICKTIME, ReferenceFileFunc.GRAPHICLOGGINGTREND_CLICKOPTION_CONFIRMWINDOW, ReferenceFileFunc.GRAPHICLOGGINGTREND_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);
                // The display and control interlocks take matching key sets (group box, use
                // condition, transfer type, bit number, area number), each drawn from its own
                // prefix.
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_DISPLAY_AREANUMBER);
                PropertySetFunc.Init_InterLock_Control(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_CONTROL_GROUPBOX, ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_CONTROL_USECONDITION, ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_CONTROL_TRANSTYPE, ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_CONTROL_BITNUMBER, ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_CONTROL_AREANUMBER);
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICLOGGINGTREND_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICLOGGINGTREND_SCRIPT_INPUT_USE);
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICLOGGINGTREND_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICLOGGINGTREND_SCRIPT_OUTPUT_USE);
            }
		}
	}
}
