/*
 * Fills in any missing display and behaviour settings of a GraphicMultiSwitch, taking default
 * values from the reference table passed in as DrawDataRefs. Each section is guarded by a null or
 * empty check, so only parts that are absent get built, and parts already present keep their
 * current values untouched. The work runs in a fixed order: layer and angle, lamp condition,
 * background fills, text, outlines, shadow effect, then the shared security, interlock and script
 * settings. Background, text and outline each get a two-entry list, with entry 0 filled from the
 * constants named ON and entry 1 from those named OFF. The PropertySetFunc helpers do the
 * per-property reading, and this method only creates the containers and passes each one its
 * matching set of reference keys.
 */
using System.Runtime.CompilerServices;
using sydetro;
using System.Collections.Generic;
using System;
using sydetro.Type;

namespace LibrarySolution
{
	public static partial class ObjectInitFunc
	{

        #region GraphicMultiSwitch初始化

        /// <summary>
        /// 初始化圖形資料(限定用在共用時會用到的函數)
        /// </summary>
		public static void init_GraphicMultiSwitch(ProjectData Pdata ,SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicMultiSwitch DrawData)
		{

            #region 圖形設定

            #region 投影與轉角設定

            // The layer has to exist before anything below, because every later section except the
            // lamp and shared settings reads or writes through DrawData.GraphicLayer.
            if (DrawData.GraphicLayer == null)
				DrawData.GraphicLayer = new GraphicsLayer();
			// The angle is checked separately from the layer, so an existing layer that lacks an
			// angle still gets one without its other parts being replaced.
			if (DrawData.GraphicLayer.Angle == null)
				DrawData.GraphicLayer.Angle = new AngleInfo();

            #endregion

            #region 元件燈號要顯示的條件與類型
            // Lamp defaults are read only when the condition object is created here, so a switch
            // that already has a LampCondition keeps its current UseLamp and TransType, even if
            // the reference table holds different values.
            if (DrawData.LampCondition == null)
            {

                // The condition is created before the reference lookups, so it stays non-null even
                // when neither key yields a value, leaving BoolCondition's own defaults in place.
                DrawData.LampCondition = new BoolCondition();
               


                // The lookup result is a string, and an empty or null result means no default is
                // stored, in which case UseLamp keeps whatever value it already had.
                string _useLamp = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTISWITCH_BASE_LAMPCONDITION_USED);
                // The string is converted only when it has content, so a missing key never
                // overwrites UseLamp with a converted empty value.
                if (!_useLamp.IsNullOrEmpty())
                    DrawData.UseLamp = _useLamp.ToBool();


                // The transform type is stored as text in the reference table and only becomes an
                // enum value after the numeric check below.
                string _tranType = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTISWITCH_BASE_LAMPCONDITION_TRANSTYPE);
                if (!_tranType.IsNullOrEmpty())
                {
                    // A numeric text such as "2" is converted to the integer 2 and cast to
                    // TranslateType 2, while text like "abc" fails the check and leaves TransType
                    // unchanged. A C# enum cast does no range checking, so an integer with no
                    // named member is stored as it is.
                    if (_tranType.isNumber())
                        DrawData.LampCondition.TransType = (TranslateType)_tranType.ToInteger();
                }
               
            }
            #endregion



            #region 底色設定

            // Reading Count here requires Background to already hold a list object. Only an empty
            // list triggers the rebuild, so a list holding one or more entries is left exactly as
            // it is.
            if (DrawData.GraphicLayer.Background.Count == 0)
			{
				
				// The explicit cast fixes the null argument to the HwCommStruct parameter type of
				// the HwCommList constructor. Both entries are added before either Init call,
				// because those calls index positions 0 and 1 directly.
				DrawData.GraphicLayer.Background = new HwCommList<FillSetting>((HwCommStruct)null)
                {
                    new FillSetting(),
                    new FillSetting()
                };

                // Entry 0 is filled from the ON group of background keys. The key order must match
                // the parameter order of Init_FillSetting, because every argument is a plain key
                // and a swapped pair would read the wrong default without any error.
                PropertySetFunc.Init_FillSetting(Pdata , DrawData.GraphicLayer.Background[0],
                    DrawDataRefs,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_GROUPBOX,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_TYPE, 
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_SOLIDFILL,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_GRADIENT,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_PATTERN,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_PATTERNFORECOLOR,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_PATTERNBACKCOLOR,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_DEFAULTLIBRARY,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_IMAGEIMAGESTRECH,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_VECTORIMAGESTRECH,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_DEFAULTLIBESTRECH,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_PROJECTFIND,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_FIND,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_VECTOR_PROJECTFIND,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_VECTOR_FIND,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_GIF_PROJECTFIND,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_GIF_FIND,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_GIF_EDIT,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_DEFALUTLIB,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_PART_PROJECTFIND,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_PART_FIND,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_BASESHAPEFRAMECOLOR,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_BASESHAPEFLATECOLOR,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_BASESHAPETYPE,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_MASK_GROUPBOX,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_MASK_TYPE,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_MASK_PATTERN,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_BLINK_GROUPBOX,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_BLINK_USEED,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_BLINK_SPEED
                    
                    );

                // Entry 1 receives the same sequence of fill keys, but taken from the OFF group,
                // so the two entries differ only in where their defaults come from.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[1],
                   DrawDataRefs,
                    ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_GROUPBOX,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_TYPE,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_SOLIDFILL,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_GRADIENT,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_PATTERN,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_PATTERNFORECOLOR,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_PATTERNBACKCOLOR,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_DEFAULTLIBRARY,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_IMAGEIMAGESTRECH,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_VECTORIMAGESTRECH,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_DEFAULTLIBESTRECH,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_PROJECTFIND,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_FIND,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_VECTOR_PROJECTFIND,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_VECTOR_FIND,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_GIF_PROJECTFIND,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_GIF_FIND,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_GIF_EDIT,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_DEFALUTLIB,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_PART_PROJECTFIND,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_PART_FIND,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_BASESHAPEFRAMECOLOR,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_BASESHAPEFLATECOLOR,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_BASESHAPETYPE,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_MASK_GROUPBOX,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_MASK_TYPE,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_MASK_PATTERN, 
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_BLINK_GROUPBOX, 
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_BLINK_USEED, 
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_BLINK_SPEED
                   
                   );
            }
			#endregion

			#region 文字設定

			// Text settings follow the same empty-list rule as the background: only a list with
			// zero entries is rebuilt and given defaults.
			if (DrawData.GraphicLayer.Char.Count == 0) {
				// Both text entries start from CoreCharSettingFontType with identical arguments,
				// so they begin the same, and the Init_CharSetting calls below then apply the
				// separate ON and OFF reference values to them.
				DrawData.GraphicLayer.Char = new HwCommList<CharSetting>((HwCommStruct)null) {
											PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL),
											PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL)
										};

                // Entry 0 takes the ON text keys, covering the vector-font group, the bitmap-font
                // group and the blink settings. As with the fills, the position of each key must
                // line up with the matching parameter of Init_CharSetting.
                PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[0],
                   DrawDataRefs,
                    ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_USEED,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_FONTTYPE,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_DATATYPE,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_FONTNAME,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_FONTSIZE,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_FONTHSTRECH,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_FONTFORECOLOR,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_FONTBACKCOLOR,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_HORI,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_VERTI,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_BOLD,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_FONTITALIC,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_STRIKETHOUGHT,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_UNDERLINE,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_MARGIN,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_DATATYPE,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_FONTNAME,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_FONTSIZEX,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_FONTSIZEY,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_FONTFORECOLOR,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_HORI,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_VERTI,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_MARGIN,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BLINK_GROUPBOX, 
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BLINK_USEED, 
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BLINK_SPEED
                   );

				// Entry 1 is configured with the OFF text keys, in the same order as those passed
				// for entry 0.
				PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[1],
                   DrawDataRefs,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_USEED,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_FONTTYPE,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_DATATYPE,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_FONTNAME,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_FONTSIZE,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_FONTHSTRECH,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_FONTFORECOLOR,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_HORI,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_VERTI,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_BOLD,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_FONTITALIC,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_UNDERLINE,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_MARGIN,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_DATATYPE,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_FONTNAME,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_FONTSIZEX,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_FONTSIZEY,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_HORI,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_VERTI,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_MARGIN,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BLINK_GROUPBOX, 
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BLINK_USEED, 
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BLINK_SPEED
                   );
            }

			#endregion

			#region 邊框設定

			// Outlines are rebuilt only when the list is empty, which matches the rule used for
			// the background and text lists.
			if (DrawData.GraphicLayer.OutLine.Count == 0) {
				// Two plain LineSetting entries are created here so that the indexes 0 and 1 used
				// by the calls below both exist.
				DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting>((HwCommStruct)null) {
											new LineSetting(),
											new LineSetting()
										};

                // Entry 0 takes the ON frame keys for use, colour, thickness, dash, line style and
                // blink, in the parameter order that Init_LineSetting expects.
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0],
                   DrawDataRefs,
                    ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FREAME_USELINE,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FREAME_COLOR,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FREAME_THICKNESS,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FREAME_DASH,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FREAME_LINESTYLE,
                    ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FREAME_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FREAME_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FREAME_BLINK_SPEED
                        );

                // Entry 1 takes the OFF frame keys, in the same order as the keys given to entry
                // 0.
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[1],
                 DrawDataRefs,
                    ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FREAME_USELINE,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FREAME_COLOR,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FREAME_THICKNESS,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FREAME_DASH,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FREAME_LINESTYLE,
                ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FREAME_BLINK_GROUPBOX, 
                ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FREAME_BLINK_USEED, 
                ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FREAME_BLINK_SPEED);
            }
			#endregion

			#region 陰影設定

			// Unlike the three lists above, the figure effect is a single object that is not split
			// into ON and OFF, and it is built only when it is null.
			if (DrawData.GraphicLayer.FigureEffects == null) {
				// The effect object is assigned to the layer before it is initialised, so
				// Init_CommonEffect fills the same instance that the layer holds.
				DrawData.GraphicLayer.FigureEffects = new CommonEffect();

                // The shadow keys (use, group box, colour, distance, direction) and the blink keys
                // are read into this one effect. No separate effect is kept for each state.
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects,
                  DrawDataRefs,
                   ReferenceFileFunc.GRAPHICMULTISWITCH_COMMEFFECT_SHADOW_USED,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_COMMEFFECT_SHADOW_GROUPBOX,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_COMMEFFECT_SHADOW_COLOR,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_COMMEFFECT_SHADOW_DISTANCE,
                     ReferenceFileFunc.GRAPHICMULTISWITCH_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.GRAPHICMULTISWITCH_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICMULTISWITCH_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICMULTISWITCH_COMMEFFECT_BLINK_SPEED);

            }
            #endregion
            #endregion


            #region 鎖住物件

            #region 共用設定
            // All shared security, interlock and script defaults are applied only when Common is
            // created here. An existing CommonSetting keeps its values, even if some of its
            // sub-settings were never set.
            if (DrawData.Common == null)
            {
                // Each of the six calls below receives this same CommonSetting instance and the
                // reference table. None of them takes Pdata, so these defaults come only from
                // DrawDataRefs and the key constants passed to each call.
                DrawData.Common = new CommonSetting();

                //物件權限
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICMULTISWITCH_OBJECTAUTH_GROUPBOX,
                    ReferenceFileFunc.GRAPHICMULTISWITCH_OBJECTAUTH_RANK,
                    ReferenceFileFunc.GRAPHICMULTISWITCH_OBJECTAUTH_ONLYONECHECK,
                    ReferenceFileFunc.GRAPHICMULTISWITCH_OBJECTAUTH_USESAVEHIDE,
                    ReferenceFileFunc.GRAPHICMULTISWITCH_OBJECTAUTH_USENOAUTHWINDOW,
                    ReferenceFileFunc.GRAPHICMULTISWITCH_OBJECTAUTH_NOAUTHWINDOWID,
                    ReferenceFileFunc.GRAPHICMULTISWITCH_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                //點擊設定
                PropertySetFunc.Init_Security_ClickOption(DrawDataRefs, DrawData.Common, 
                    ReferenceFileFunc.GRAPHICMULTISWITCH_CLICKOPTIONGROUPBOX,
                    ReferenceFileFunc.GRAPHICMULTISWITCH_CLICKOPTION_USEMINCLICKTIME,
                    ReferenceFileFunc.GRAPHICMULTISWITCH_CLICKOPTION_MINCLICKTIME,
                    ReferenceFileFunc.GRAPHICMULTISWITCH_CLICKOPTION_CONFIRMWINDOW,
                    ReferenceFileFunc.GRAPHICMULTISWITCH_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);

                //聯鎖顯示
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_DISPLAY_GROUPBOX, 
                    ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_DISPLAY_USECONDITION,
                    ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_DISPLAY_TRANSTYPE,
                    ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_DISPLAY_BITNUMBER,
                    ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_DISPLAY_AREANUMBER);

                //聯鎖控制
                PropertySetFunc.Init_InterLock_Control(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_CONTROL_GROUPBOX, 
                    ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_CONTROL_USECONDITION,
                    ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_CONTROL_TRANSTYPE,
                    ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_CONTROL_BITNUMBER,
                    ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_CONTROL_AREANUMBER);

                //腳本-輸入設定
                PropertySetFunc.Init_Script_Input(DrawDataRefs , DrawData.Common,
                    ReferenceFileFunc.GRAPHICMULTISWITCH_SCRIPT_INPUT_GROUPBOX,ReferenceFileFunc.GRAPHICMULTISWITCH_SCRIPT_INPUT_USE);


                //腳本-輸出設定
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICMULTISWITCH_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICMULTISWITCH_SCRIPT_OUTPUT_USE);
            }
            #endregion 
            #endregion

        }

        #endregion
    }
}
