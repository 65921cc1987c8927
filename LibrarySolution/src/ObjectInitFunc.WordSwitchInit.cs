/*
 * Fills in any missing parts of a GraphicWordSwitch drawing object so that later code can rely on
 * them being present. The single method works top-down: first the function setting and its word
 * function, then the graphics layer with its angle, two background fills, two character settings,
 * two outlines and one shared effect, and last the common security and script settings. Each part
 * is built only when it is null or its list is empty, so parts that already exist are kept as they
 * are and only gaps are filled. Every newly built part goes to a PropertySetFunc helper along with
 * the shared DrawDataRefs list and its own group of ReferenceFileFunc constants. The order of
 * steps matters because later checks read through objects that earlier steps create. DrawData is
 * passed by ref, but the method only writes to its members and never replaces DrawData itself.
 */
using System;
using System.Collections.Generic;
using sydetro.Type;

namespace LibrarySolution
{
    /// <summary>
    /// 物件初始化function
    /// </summary>
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// GraphicWordSwitch物件初始化
        /// </summary>
        /// <param name="Pdata">專案ProjectData</param>
        /// <param name="DrawDataRefs">DrawData關聯(Secruity)</param>
        /// <param name="DrawData">DrawData</param>
        public static void init_GraphicWordSwitch(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicWordSwitch DrawData)
        {
            // FunctionSetting must exist before the Word check further down, which reads
            // DrawData.FunctionSetting.Word with no null guard of its own. Creating it here stops
            // that check from throwing on a freshly constructed object. For example, a brand-new
            // object with a null FunctionSetting and empty layer lists passes through every guard
            // in this method, so each part is created and initialised in one call.
            if (DrawData.FunctionSetting == null)
            {
                DrawData.FunctionSetting = new FunctionObjectSetting();
                // FunctionType is set to WordAction only when the setting object is new. An
                // existing FunctionSetting keeps whatever type it already has, and its word
                // function may still be filled in below if Word is null.
                DrawData.FunctionSetting.FunctionType = FunctionObjectType.WordAction;
            }

            // The graphics layer is created before any of its members are read. The Angle,
            // Background, Char, OutLine and FigureEffects checks that follow all go through
            // DrawData.GraphicLayer, so moving them above this step would make them dereference
            // null on a new object.
            if (DrawData.GraphicLayer == null)
                DrawData.GraphicLayer = new GraphicsLayer();

            // Angle only gets a default AngleInfo. Unlike the other layer parts it is not passed
            // to any PropertySetFunc helper, so no reference keys are applied to it here.
            if (DrawData.GraphicLayer.Angle == null)
                DrawData.GraphicLayer.Angle = new AngleInfo();

            //function判定
            if (DrawData.FunctionSetting.Word == null)
            {
                // Word is created and initialised inside the same guard, so an existing
                // WordFunction is never initialised again from the reference keys.
                DrawData.FunctionSetting.Word = new WordFunction();
                // The word function is set up from the GRAPHICWORDSWITCH_BASE_ constants for
                // device type, function type, data kinds, static data and numeric data type. This
                // call receives DrawDataRefs but not Pdata, while the fill, char, line and effect
                // helpers further down also receive the project data.
                PropertySetFunc.Init_WordFunction(DrawData.FunctionSetting.Word,
                                                  DrawDataRefs,
                                                  ReferenceFileFunc.GRAPHICWORDSWITCH_BASE_DEVICETYPE,
                                                  ReferenceFileFunc.GRAPHICWORDSWITCH_BASE_FUNTIONTYPE,
                                                  ReferenceFileFunc.GRAPHICWORDSWITCH_BASE_DATA_KINDS,
                                                  ReferenceFileFunc.GRAPHICWORDSWITCH_BASE_DATA_STATIC,
                                                  ReferenceFileFunc.GRAPHICWORDSWITCH_BASE_NUMERUP_DATATYPE
                                                     );
            }

            //back 圖層設定背景
            if (DrawData.GraphicLayer.Background.Count == 0)
            {
                // A new list is built only when the current background list has no entries, so a
                // list with any entries, even just one, is left untouched. The replacement always
                // holds exactly two FillSetting objects, which makes indexes 0 and 1 valid for the
                // two calls below.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>()
                                                   {
                                                       new FillSetting(),
                                                       new FillSetting()
                                                   };
                // Slot 0 is initialised from the ON_BACK_FILL constants. The groups cover fill
                // type with solid, gradient and pattern colours, image sources from the default
                // library, the project or a file (plain, vector, GIF and part images), base shape
                // colours and type, mask, and blink. Keep this argument order in step with the
                // Init_FillSetting parameter list, because the constants are passed by position.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0],
                                                 DrawDataRefs,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_GROUPBOX,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_TYPE,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_SOLIDFILL,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_GRADIENT,

                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_PATTERN,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_PATTERNFORECOLOR,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_PATTERNBACKCOLOR,

                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_DEFAULTLIBRARY,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_IMAGEIMAGESTRECH,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_VECTORIMAGESTRECH,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_DEFAULTLIBESTRECH,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_PROJECTFIND,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_FIND,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_VECTOR_PROJECTFIND,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_VECTOR_FIND,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_GIF_PROJECTFIND,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_GIF_FIND,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_GIF_EDIT,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_DEFALUTLIB,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_PART_PROJECTFIND,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_PART_FIND,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_BASESHAPEFRAMECOLOR,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_BASESHAPEFLATECOLOR,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_BASESHAPETYPE,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_MASK_GROUPBOX,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_MASK_TYPE,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_MASK_PATTERN,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_BLINK_GROUPBOX,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_BLINK_USEED,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_BLINK_SPEED
                                                );
                // Slot 1 takes the matching OFF_BACK_FILL constants in the same order as slot 0,
                // so the two background entries differ only in the key set they were filled from.
                // Swapping the list order or the indexes would swap which key set each slot is
                // tied to.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[1],
                                                 DrawDataRefs,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_GROUPBOX,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_TYPE,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_SOLIDFILL,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_GRADIENT,

                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_PATTERN,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_PATTERNFORECOLOR,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_PATTERNBACKCOLOR,

                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_DEFAULTLIBRARY,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_IMAGEIMAGESTRECH,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_VECTORIMAGESTRECH,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_DEFAULTLIBESTRECH,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_PROJECTFIND,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_FIND,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_VECTOR_PROJECTFIND,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_VECTOR_FIND,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_GIF_PROJECTFIND,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_GIF_FIND,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_GIF_EDIT,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_DEFALUTLIB,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_PART_PROJECTFIND,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_PART_FIND,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_BASESHAPEFRAMECOLOR,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_BASESHAPEFLATECOLOR,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_BASESHAPETYPE,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_MASK_GROUPBOX,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_MASK_TYPE,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_MASK_PATTERN,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_BLINK_GROUPBOX,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_BLINK_USEED,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_BLINK_SPEED
                                                );

            }

            // Character settings follow the same rule as the background and are rebuilt only when
            // the Char list is empty. For example, if a loaded object already has two background
            // entries but an empty Char list, only this block and the later ones with unmet guards
            // run: the backgrounds keep their loaded values, and Char is replaced by two new
            // entries.
            if (DrawData.GraphicLayer.Char.Count == 0)
            {
                // Unlike the background and outline lists, these entries are not bare
                // constructors. Each is the result of its own call to
                // PropertySetFunc.CoreCharSettingFontType with Pdata, false and
                // ModelFontKinds.ALL, and the Init_CharSetting calls below work on whatever those
                // calls return.
                DrawData.GraphicLayer.Char = new HwCommList<CharSetting>()
                                                   {
                                                       PropertySetFunc.CoreCharSettingFontType(Pdata,false,ModelFontKinds.ALL),
                                                       PropertySetFunc.CoreCharSettingFontType(Pdata,false,ModelFontKinds.ALL)
                                                   };

                // Slot 0 receives the ON_CHAR_BASE constants: a use flag and font type, then a
                // block for vector fonts (data type, name, size, stretch, colours, alignment,
                // bold, italic, strikethrough, underline, margin), then a block for bitmap fonts
                // (data type, name, X and Y size, colours, alignment, small and large size,
                // margin), and last the blink keys.
                PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[0],
                                                 DrawDataRefs,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_USEED,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_FONTTYPE,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_DATATYPE,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_FONTNAME,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_FONTSIZE,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_FONTHSTRECH,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_FONTFORECOLOR,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_HORI,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_VERTI,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_BOLD,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_FONTITALIC,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_UNDERLINE,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_MARGIN,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_DATATYPE,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_FONTNAME,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_FONTSIZEX,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_FONTSIZEY,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_HORI,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_VERTI,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_MARGIN,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_BLINK_GROUPBOX,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_BLINK_USEED,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_BLINK_SPEED
                                                );
                // Slot 1 is set up the same way from the OFF_CHAR_BASE constants. Both calls share
                // Pdata and DrawDataRefs, so only the key set decides how the two entries differ.
                PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[1],
                                                 DrawDataRefs,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_USEED,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_FONTTYPE,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_DATATYPE,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_FONTNAME,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_FONTSIZE,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_FONTHSTRECH,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_FONTFORECOLOR,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_HORI,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_VERTI,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_BOLD,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_FONTITALIC,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_UNDERLINE,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_MARGIN,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_DATATYPE,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_FONTNAME,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_FONTSIZEX,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_FONTSIZEY,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_HORI,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_VERTI,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_MARGIN,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_BLINK_GROUPBOX,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_BLINK_USEED,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_BLINK_SPEED
                                                );
            }

            // Outlines follow the same empty-list rule, so an existing OutLine list with any
            // entries is left as it is.
            if (DrawData.GraphicLayer.OutLine.Count == 0)
            {
                // Exactly two LineSetting objects are created so that OutLine[0] and OutLine[1]
                // exist for the two calls below.
                DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting>()
                                                {
                                                       new LineSetting(),
                                                       new LineSetting()
                                                };
                // Slot 0 uses the ON_BACK_FREAME constants for line use, colour, thickness, dash,
                // line style and the blink group.
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0],
                                                 DrawDataRefs,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FREAME_USELINE,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FREAME_COLOR,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FREAME_THICKNESS,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FREAME_DASH,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FREAME_LINESTYLE,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FREAME_BLINK_GROUPBOX,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FREAME_BLINK_USEED,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FREAME_BLINK_SPEED
                                                );
                // Slot 1 uses the OFF_BACK_FREAME constants in the same order. This keeps index 1
                // of the outline list tied to OFF keys, just as index 1 is in the background and
                // char lists.
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[1],
                                                 DrawDataRefs,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FREAME_USELINE,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FREAME_COLOR,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FREAME_THICKNESS,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FREAME_DASH,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FREAME_LINESTYLE,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FREAME_BLINK_GROUPBOX,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FREAME_BLINK_USEED,
                                                 ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FREAME_BLINK_SPEED
                                        
                                                );
            }

            // Effects are a single object rather than a two-entry list. One set of COMMEFFECT
            // constants (shadow use, colour, distance and direction, plus blink) is applied with
            // no ON or OFF split.
            if (DrawData.GraphicLayer.FigureEffects == null)
            {
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                // Init_CommonEffect is only ever given the object created just above. An effect
                // object that already exists is never passed through this helper again.
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects,
                                                  DrawDataRefs,
                                                  ReferenceFileFunc.GRAPHICWORDSWITCH_COMMEFFECT_SHADOW_USED,
                                                  ReferenceFileFunc.GRAPHICWORDSWITCH_COMMEFFECT_SHADOW_GROUPBOX,
                                                  ReferenceFileFunc.GRAPHICWORDSWITCH_COMMEFFECT_SHADOW_COLOR,
                                                  ReferenceFileFunc.GRAPHICWORDSWITCH_COMMEFFECT_SHADOW_DISTANCE,
                                                  ReferenceFileFunc.GRAPHICWORDSWITCH_COMMEFFECT_SHADOW_DIRECT,
                                                  ReferenceFileFunc.GRAPHICWORDSWITCH_COMMEFFECT_BLINK_GROUPBOX,
                                                  ReferenceFileFunc.GRAPHICWORDSWITCH_COMMEFFECT_BLINK_USEED,
                                                  ReferenceFileFunc.GRAPHICWORDSWITCH_COMMEFFECT_BLINK_SPEED
                                                 );
            }


            // Common is the last part filled in and is not read through GraphicLayer or
            // FunctionSetting. All seven security, interlock, offset and script helpers run only
            // when Common is null, so an object that already has a CommonSetting keeps every one
            // of those settings unchanged.
            if (DrawData.Common == null)
            {
                // Each helper below writes into this same CommonSetting instance. Each one
                // receives DrawDataRefs plus its own ReferenceFileFunc group-box and option
                // constants, and none of them takes Pdata, unlike the layer helpers above.
                DrawData.Common = new CommonSetting();
                // Security - Base 設定(權限等級、驗證登入驗證、權限不足畫面)
                PropertySetFunc.Init_Security_Auth(DrawDataRefs,
                                                   DrawData.Common,
                                                   ReferenceFileFunc.GRAPHICWORDSWITCH_OBJECTAUTH_GROUPBOX,
                                                   ReferenceFileFunc.GRAPHICWORDSWITCH_OBJECTAUTH_RANK,
                                                   ReferenceFileFunc.GRAPHICWORDSWITCH_OBJECTAUTH_ONLYONECHECK,
                                                   ReferenceFileFunc.GRAPHICWORDSWITCH_OBJECTAUTH_USESAVEHIDE,
                                                   ReferenceFileFunc.GRAPHICWORDSWITCH_OBJECTAUTH_USENOAUTHWINDOW,
                                                   ReferenceFileFunc.GRAPHICWORDSWITCH_OBJECTAUTH_NOAUTHWINDOWID,
                                                   ReferenceFileFunc.GRAPHICWORDSWITCH_OBJECTAUTH_NOAUTHWINDOWIDBUTTON
                                                  );

                // Security - Click option 設定(連續按壓間隔、按壓執行確認畫面)
                PropertySetFunc.Init_Security_ClickOption(DrawDataRefs,
                                                          DrawData.Common,
                                                          ReferenceFileFunc.GRAPHICWORDSWITCH_CLICKOPTIONGROUPBOX,
                                                          ReferenceFileFunc.GRAPHICWORDSWITCH_CLICKOPTION_USEMINCLICKTIME,
                                                          ReferenceFileFunc.GRAPHICWORDSWITCH_CLICKOPTION_MINCLICKTIME,
                                                          ReferenceFileFunc.GRAPHICWORDSWITCH_CLICKOPTION_CONFIRMWINDOW,
                                                          ReferenceFileFunc.GRAPHICWORDSWITCH_CLICKOPTION_CONFIRMWINDOWAUTOHIDE
                                                         );

                // Security - Interlock display 顯示連動設定(執行條件、反向結果、位元或鍵盤區號)
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs,
                                                       DrawData.Common,
                                                       ReferenceFileFunc.GRAPHICWORDSWITCH_INTERLOCK_DISPLAY_GROUPBOX,
                                                       ReferenceFileFunc.GRAPHICWORDSWITCH_INTERLOCK_DISPLAY_USECONDITION,
                                                       ReferenceFileFunc.GRAPHICWORDSWITCH_INTERLOCK_DISPLAY_TRANSTYPE,
                                                       ReferenceFileFunc.GRAPHICWORDSWITCH_INTERLOCK_DISPLAY_BITNUMBER,
                                                       ReferenceFileFunc.GRAPHICWORDSWITCH_INTERLOCK_DISPLAY_AREANUMBER
                                                      );

                // Security - Interlock control 執行連動設定(執行條件、位元或鍵盤區號)
                PropertySetFunc.Init_InterLock_Control(DrawDataRefs,
                                                       DrawData.Common,
                                                       ReferenceFileFunc.GRAPHICWORDSWITCH_INTERLOCK_CONTROL_GROUPBOX,
                                                       ReferenceFileFunc.GRAPHICWORDSWITCH_INTERLOCK_CONTROL_USECONDITION,
                                                       ReferenceFileFunc.GRAPHICWORDSWITCH_INTERLOCK_CONTROL_TRANSTYPE,
                                                       ReferenceFileFunc.GRAPHICWORDSWITCH_INTERLOCK_CONTROL_BITNUMBER,
                                                       ReferenceFileFunc.GRAPHICWORDSWITCH_INTERLOCK_CONTROL_AREANUMBER
                                                      );

                // Security - Offset setting 執行偏移設定(執行條件、是否使用)
                PropertySetFunc.Init_Offset_Setting(DrawDataRefs,
                                                    DrawData.Common,
                                                    ReferenceFileFunc.GRAPHICWORDSWITCH_OFFSET_GROUPBOX,
                                                    ReferenceFileFunc.GRAPHICWORDSWITCH_OFFSET_USEOFFSET
                                                   );
                
                // Script - Input setting 執行Script input區塊事件(是否使用)
                PropertySetFunc.Init_Script_Input(DrawDataRefs,
                                                  DrawData.Common,
                                                  ReferenceFileFunc.GRAPHICWORDSWITCH_SCRIPT_INPUT_GROUPBOX,
                                                  ReferenceFileFunc.GRAPHICWORDSWITCH_SCRIPT_INPUT_USE
                                                 );

                // Script - Output setting 執行Script output區塊事件(是否使用)
                PropertySetFunc.Init_Script_Output(DrawDataRefs,
                                                   DrawData.Common,
                                                   ReferenceFileFunc.GRAPHICWORDSWITCH_SCRIPT_OUTPUT_GROUPBOX,
                                                   ReferenceFileFunc.GRAPHICWORDSWITCH_SCRIPT_OUTPUT_USE
                                                  );
            }
        }
    }
}
