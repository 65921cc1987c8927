/*
 * Sets up a GraphicOptionList from a table of ReferenceStruct entries keyed by ReferenceFileFunc
 * constants, and hands each setting to a PropertySetFunc helper. The scalar properties (data and
 * display type, list counter, selected colour, flags and order) go through a check helper on every
 * call, with their current values passed in. The nested parts (graphics layer, angle, background
 * fill, character display, figure effects and common settings) are created only when they are null
 * or empty. Because of that, a repeat call keeps the nested settings that already exist.
 * ListCounter is settled before it is used to pad StaticDataList.
 */
using sydetro;
using sydetro.Type;
using System.Collections.Generic;

namespace LibrarySolution
{
    /// <summary>
    /// SmartObject 端 ReferenceFile 初始化
    /// </summary>
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// OptionList 端 ReferenceFile 初期設定
        /// </summary>
        public static void init_GraphicOptionList(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicOptionList DrawData)
        {
            // The Angle, Background and FigureEffects steps below all read through GraphicLayer,
            // so it must exist before any of them runs.
            if (DrawData.GraphicLayer == null)
            {
                DrawData.GraphicLayer = new GraphicsLayer();
            }

            // Angle only gets a default instance here; none of the reference keys is applied to it
            // in this method.
            if (DrawData.GraphicLayer.Angle == null)
            {
                DrawData.GraphicLayer.Angle = new AngleInfo();
            }

            // Each enum property is turned into an integer with ToInteger, sent through
            // Init_EnumCheck with its reference key, and cast back to its own enum type. The
            // current value is passed in, and whatever comes back replaces it.
            DrawData.DisplayDataType = (OptionListDataTypes)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICOPTIONLIST_DISPLAYDATATYPE, DrawDataRefs, DrawData.DisplayDataType.ToInteger());
            DrawData.DisplayType = (OptionListDisplayTypes)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICOPTIONLIST_DISPLAYTYPE, DrawDataRefs, DrawData.DisplayType.ToInteger());
            // This runs before the data list block, which reads ListCounter to decide how many
            // StaticDataList entries to pad up to. The helper's result is cast to int.
            DrawData.ListCounter = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICOPTIONLIST_LISTCOUNTER, DrawDataRefs, DrawData.ListCounter);
            // Init_ColorCheck is the only scalar check here that takes Pdata, and its argument
            // order is different: the table comes before the key.
            DrawData.SelectedColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICOPTIONLIST_SELECTEDCOLOR, DrawData.SelectedColor);
            // The bool checks follow the same pattern as the enum checks: key, table, current
            // value. The result is assigned back to the same property.
            DrawData.UseSigned = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICOPTIONLIST_USESIGNED, DrawDataRefs, DrawData.UseSigned);
            DrawData.UserAdminOrderBy = (OptionListOrderBy)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICOPTIONLIST_USERADMINORDERBY, DrawDataRefs, DrawData.UserAdminOrderBy.ToInteger());
            DrawData.UserRankDisplay = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICOPTIONLIST_USERRANKDISPLAY, DrawDataRefs, DrawData.UserRankDisplay);
            DrawData.UserAdmin = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICOPTIONLIST_USERADMIN, DrawDataRefs, DrawData.UserAdmin);

            /*　データリスト　*/
            if (DrawData.ListCounter != 0)
            {
                // Appends blank entries only until StaticDataList holds ListCounter items, so
                // entries already present are kept. With ListCounter 3 and a list
                // already holding 3, nothing is added.
                for (int i = DrawData.StaticDataList.Count; i < DrawData.ListCounter; i++)
                {
                    // Each padded entry is a new OptionListDataListInfo with DataSw set to an
                    // empty string, and nothing else is set.
                    DrawData.StaticDataList.Add(new OptionListDataListInfo()
                    {
                        DataSw = ""
                    });
                }
            }

            /*　背景設定　*/
            if (DrawData.GraphicLayer.Background.Count == 0)
            {
                // The background list is replaced by a new list holding one FillSetting, so index
                // 0 exists for the Init_FillSetting call below. This block only runs when the list
                // is empty, so backgrounds already present are not touched.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>(null) { new FillSetting() };

                /*　塗りつぶし設定　*/
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs, ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_TYPE, ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_SOLIDFILL
                                                , ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_GRADIENT, ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_PATTERN, ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_PATTERNFORECOLOR
                                                , ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_IMAGEIMAGESTRECH
                                                , ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_PROJECTFIND
                                                , ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_FIND, ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_VECTOR_FIND
                                                , ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_GIF_EDIT
                                                , ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_PART_FIND
                                                , ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_BASESHAPETYPE
                                                , ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_MASK_GROUPBOX,
                                                  ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_MASK_PATTERN
                                                , ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_BLINK_SPEED);
            }

            /*　文字設定 共通設定　*/
            if (DrawData.CharDisplay == null)
            {
                // The default character display is taken from the Display member of the object
                // that CoreCharSettingFontType returns, called with false and ModelFontKinds.ALL.
                // That default is then adjusted by the next call.
                DrawData.CharDisplay = PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL).Display;
                // Init_CharDisplay applies the vector-font keys, bitmap-font keys, margin keys and
                // blink keys to the CharDisplay instance just assigned. It must run after the
                // assignment on the line above, because it works on that object.
                PropertySetFunc.Init_CharDisplay(Pdata, DrawData.CharDisplay, DrawDataRefs, ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_FONTTYPE, ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_FONTSIZE
                                                , ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_FONTHSTRECH, ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_FONTFORECOLOR, ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_FONTBACKCOLOR
                                                , ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_HORI, ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_VERTI, ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_BOLD
                                                , ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_FONTITALIC, ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_STRIKETHOUGHT, ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_UNDERLINE
                                                , ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_MARGIN, ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_BITMAP_FONTNAME, ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_BITMAP_FONTSIZEX, ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_BITMAP_FONTSIZEY
                                                , ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_BITMAP_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_BITMAP_HORI, ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_BITMAP_VERTI, ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_BITMAP_SAMLLFONTSIZE
                                                , ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_BITMAP_LARGEFONTSIZE, ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_BITMAP_MARGIN, ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BLINK_GROUPBOX
                                                , ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BLINK_USEED, ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BLINK_SPEED);
            }

            /* 共通エフェクト */
            if ((DrawData.GraphicLayer.FigureEffects == null))
            {
                // A fresh CommonEffect is created only when none is set. An existing effect keeps
                // its shadow and blink values on later calls.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                // The shadow keys (used, group box, colour, distance, direction) and the blink
                // keys are applied to the new FigureEffects object.
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs, ReferenceFileFunc.GRAPHICOPTIONLIST_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICOPTIONLIST_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICOPTIONLIST_COMMEFFECT_SHADOW_COLOR
                                                , ReferenceFileFunc.GRAPHICOPTIONLIST_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICOPTIONLIST_COMMEFFECT_SHADOW_DIRECT, ReferenceFileFunc.GRAPHICOPTIONLIST_COMMEFFECT_BLINK_GROUPBOX
                                                , ReferenceFileFunc.GRAPHICOPTIONLIST_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICOPTIONLIST_COMMEFFECT_BLINK_SPEED);
            }

            // Common groups the security, interlock and input/output script settings. These are
            // applied together, and only when Common is null.
            if ((DrawData.Common == null))
            {
                // All four calls that follow write into this one CommonSetting instance. None of
                // them takes Pdata; they read only DrawDataRefs and the key constants.
                DrawData.Common = new CommonSetting();

                /*　オブジェクトセキュリティ　*/
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICOPTIONLIST_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICOPTIONLIST_OBJECTAUTH_RANK, ReferenceFileFunc.GRAPHICOPTIONLIST_OBJECTAUTH_ONLYONECHECK
                                             , ReferenceFileFunc.GRAPHICOPTIONLIST_OBJECTAUTH_USESAVEHIDE, ReferenceFileFunc.GRAPHICOPTIONLIST_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICOPTIONLIST_OBJECTAUTH_NOAUTHWINDOWID
                                             , ReferenceFileFunc.GRAPHICOPTIONLIST_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                // インターロック設定
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICOPTIONLIST_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICOPTIONLIST_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICOPTIONLIST_INTERLOCK_DISPLAY_TRANSTYPE
                                            , ReferenceFileFunc.GRAPHICOPTIONLIST_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICOPTIONLIST_INTERLOCK_DISPLAY_AREANUMBER);

                //　入力イベント設定
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICOPTIONLIST_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICOPTIONLIST_SCRIPT_INPUT_USE);

                //　出力イベント設定
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICOPTIONLIST_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICOPTIONLIST_SCRIPT_OUTPUT_USE);
            }
        }
    }
}
