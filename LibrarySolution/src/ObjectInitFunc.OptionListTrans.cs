/*
 * Copies a table of string-keyed reference entries onto one graphic option list, changing it in
 * place. Scalar settings come first, then the static data list is resized, then each group of
 * sub-settings is handled. Each group follows the same pattern: if the object already exists, a
 * PropertySetFunc Trans call updates it from the entries under that group's keys; otherwise a new
 * object is created and the matching Init call fills it from the same keys. The reference table
 * and project data are only passed through to PropertySetFunc helpers, and all changed state lives
 * on DrawData.
 */
using sydetro;
using sydetro.Security;
using sydetro.Type;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.AccessControl;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// Updates DrawData from the entries in DrawDataRefs; Pdata goes only to the helpers that
        /// take it. DrawData itself is never reassigned, only its members. DrawData.GraphicLayer
        /// and DrawData.StaticDataList are dereferenced without a null check, so both must be
        /// present on entry. The sections run in a fixed order: enum, number and bool properties,
        /// list resize, background fill, character display, figure effects, then the common
        /// settings group.
        /// </summary>
        public static void Trans_GraphicOptionList(ProjectData Pdata, SortedList<string , ReferenceStruct> DrawDataRefs, ref GraphicOptionList DrawData)
        {
            //옵션 리스트 
            DrawData.DisplayDataType = (OptionListDataTypes)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICOPTIONLIST_DISPLAYDATATYPE,
                DrawDataRefs, DrawData.DisplayDataType.ToInteger());
            // Each enum property is passed to TransFunc_EnumCheck as an integer (via ToInteger)
            // together with its reference key, and the integer result is cast back to the enum
            // type. An integer-to-enum cast does no range check, so whatever integer the helper
            // returns is stored.
            DrawData.DisplayType = (OptionListDisplayTypes)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICOPTIONLIST_DISPLAYTYPE,
                DrawDataRefs, DrawData.DisplayType.ToInteger());
            // ListCounter is updated here, before the resize below, so the list is sized to the
            // count from the reference entries rather than the count DrawData arrived with. Moving
            // this line after the resize would size the list to the old count.
            DrawData.ListCounter = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICOPTIONLIST_LISTCOUNTER,
                DrawDataRefs, DrawData.ListCounter);

            // Color is the only scalar check here that also takes Pdata, and its argument order
            // differs from the other checks: project data and the reference table come before the
            // key.
            DrawData.SelectedColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICOPTIONLIST_SELECTEDCOLOR, DrawData.SelectedColor);
            // Bool settings use the same key, table, current value pattern as the number and enum
            // checks, and each result replaces the property.
            DrawData.UseSigned = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICOPTIONLIST_USESIGNED, DrawDataRefs, DrawData.UseSigned);
            DrawData.UserAdminOrderBy = (OptionListOrderBy)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICOPTIONLIST_USERADMINORDERBY,
                DrawDataRefs, DrawData.UserAdminOrderBy.ToInteger());
            DrawData.UserRankDisplay = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICOPTIONLIST_USERRANKDISPLAY, DrawDataRefs, DrawData.UserRankDisplay);
            DrawData.UserAdmin = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICOPTIONLIST_USERADMIN, DrawDataRefs, DrawData.UserAdmin);

            // Keeps StaticDataList.Count equal to ListCounter by adding or trimming entries at the
            // end only, so existing entries at lower indexes keep their data. When the two already
            // match, nothing changes.
            if (DrawData.ListCounter != DrawData.StaticDataList.Count)
            {
                // A positive diff means entries are missing, and a negative one means there are
                // too many. For example, ListCounter 5 with 3 entries gives diff 2, and
                // ListCounter 2 with 5 entries gives diff -3.
                int diff =DrawData.ListCounter - DrawData.StaticDataList.Count;

                if(diff > 0)
                {
                    // With diff 2, this appends two new entries, so a list of 3 becomes 5, and the
                    // new ones sit after every existing entry.
                    for(int q = 0; q < diff; q ++)
                    {
                        // New entries are created with DataSw set to the string "0" and every
                        // other member left at its default.
                        DrawData.StaticDataList.Add(new OptionListDataListInfo()
                        {
                            DataSw = "0"
                        });
                    }
                }
                else
                {
                    // Removal runs Math.Abs(diff) times and takes the last entry on each pass, so
                    // with diff -3 a list of 5 keeps only its first 2 entries.
                    for(int i = 0; i < Math.Abs(diff); i++)
                    {
                        // This guard matters only when ListCounter is below zero. For example,
                        // ListCounter -1 with 2 entries gives diff -3: the loop removes both
                        // entries, then stops here on the third pass instead of calling RemoveAt
                        // with index -1, leaving the list empty.
                        if (DrawData.StaticDataList.Count == 0)
                        {
                            break;
                        }
                        DrawData.StaticDataList.RemoveAt(DrawData.StaticDataList.Count - 1);
                    }
                }
            }

            // Only the first background fill is updated, and any further entries in Background are
            // left as they are.
            if (DrawData.GraphicLayer.Background.Count != 0)
            {
                // The long run of keys names, in one fixed order, every reference entry the fill
                // helper reads. The Init call in the else branch takes the same keys in the same
                // order, so adding or reordering a key means changing both calls.
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_GROUPBOX,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_TYPE,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_SOLIDFILL,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_GRADIENT,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_PATTERN,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_PATTERNBACKCOLOR,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_IMAGEIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_DEFAULTLIBESTRECH,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_FIND,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_VECTOR_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_VECTOR_FIND,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_GIF_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_GIF_FIND,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_GIF_EDIT,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_DEFALUTLIB,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_PART_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_PART_FIND,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_BASESHAPEFRAMECOLOR,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_BASESHAPEFLATECOLOR,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_BASESHAPETYPE,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_MASK_TYPE,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_MASK_PATTERN,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_BLINK_SPEED
                    );
            }
            else
            {
                // An empty Background is replaced with a new list holding one FillSetting, so
                // after this branch there is an entry at index 0 for the Init call below to fill.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>(null)
                {
                    new FillSetting()
                };
                // A newly made fill goes through Init_FillSetting rather than
                // TransFunc_FillSetting, with the identical key list. The same pairing, Trans for
                // existing objects and Init for new ones, repeats in each section below.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_GROUPBOX,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_TYPE,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_SOLIDFILL,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_GRADIENT,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_PATTERN,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_PATTERNBACKCOLOR,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_IMAGEIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_DEFAULTLIBESTRECH,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_FIND,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_VECTOR_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_VECTOR_FIND,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_GIF_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_GIF_FIND,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_GIF_EDIT,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_DEFALUTLIB,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_PART_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_PART_FIND,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_BASESHAPEFRAMECOLOR,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_BASESHAPEFLATECOLOR,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_BASESHAPETYPE,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_MASK_TYPE,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_MASK_PATTERN,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_BLINK_SPEED
                    );
            }

            // Character display is a single object, so it is checked for null rather than for an
            // empty list.
            if (DrawData.CharDisplay != null)
            {
                // The last three keys are the character blink group, blink use and blink speed
                // entries.
                PropertySetFunc.TransFunc_CharDisplay(Pdata, DrawData.CharDisplay, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_FONTTYPE ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_FONTNAME ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_FONTSIZE ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_FONTHSTRECH ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_FONTFORECOLOR ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_FONTBACKCOLOR ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_HORI ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_VERTI ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_BOLD ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_FONTITALIC ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_STRIKETHOUGHT ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_UNDERLINE ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_MARGIN, 
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_BITMAP_FONTNAME ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_BITMAP_FONTSIZEX ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_BITMAP_FONTSIZEY ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_BITMAP_FONTFORECOLOR ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_BITMAP_FONTBACKCOLOR ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_BITMAP_HORI ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_BITMAP_VERTI ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_BITMAP_SAMLLFONTSIZE ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_BITMAP_LARGEFONTSIZE ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_BITMAP_MARGIN ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BLINK_GROUPBOX , 
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BLINK_USEED , 
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BLINK_SPEED 
                    );
            }
            else
            {
                // A missing character display is taken from the Display of the object that
                // CoreCharSettingFontType returns for this project, called with false and
                // ModelFontKinds.ALL, and is then filled below.
                DrawData.CharDisplay = PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL).Display;
                // Unlike the Trans call above, Init_CharDisplay gets null in place of the three
                // blink keys, so on this path the blink settings are given no reference keys.
                PropertySetFunc.Init_CharDisplay(Pdata, DrawData.CharDisplay, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_FONTTYPE ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_FONTNAME ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_FONTSIZE ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_FONTHSTRECH ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_FONTFORECOLOR ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_FONTBACKCOLOR ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_HORI ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_VERTI ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_BOLD ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_FONTITALIC ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_STRIKETHOUGHT ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_UNDERLINE ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_MARGIN, 
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_BITMAP_FONTNAME ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_BITMAP_FONTSIZEX ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_BITMAP_FONTSIZEY ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_BITMAP_FONTFORECOLOR ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_BITMAP_FONTBACKCOLOR ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_BITMAP_HORI ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_BITMAP_VERTI ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_BITMAP_SAMLLFONTSIZE ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_BITMAP_LARGEFONTSIZE ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_BITMAP_MARGIN ,
                    null ,
                    null ,
                    null
                    );
            }
            // Shadow and blink effects live on GraphicLayer next to Background, and the same
            // exists-or-create pattern applies.
            if (DrawData.GraphicLayer.FigureEffects != null)
            {
                // The shadow keys come first, then the blink group, use and speed keys;
                // Init_CommonEffect below takes the same eight keys in the same order.
                PropertySetFunc.TransFunc_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects , DrawDataRefs ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_COMMEFFECT_SHADOW_USED,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_COMMEFFECT_SHADOW_GROUPBOX,
                	ReferenceFileFunc.GRAPHICOPTIONLIST_COMMEFFECT_SHADOW_COLOR,
                	ReferenceFileFunc.GRAPHICOPTIONLIST_COMMEFFECT_SHADOW_DISTANCE,
                	ReferenceFileFunc.GRAPHICOPTIONLIST_COMMEFFECT_SHADOW_DIRECT,
                	ReferenceFileFunc.GRAPHICOPTIONLIST_COMMEFFECT_BLINK_GROUPBOX,
                	ReferenceFileFunc.GRAPHICOPTIONLIST_COMMEFFECT_BLINK_USEED,
                	ReferenceFileFunc.GRAPHICOPTIONLIST_COMMEFFECT_BLINK_SPEED
                    );
            }
            else
            {
                // The new CommonEffect is assigned to GraphicLayer before Init runs, so the
                // initialized object is the one DrawData keeps.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects , DrawDataRefs ,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_COMMEFFECT_SHADOW_USED,
                    ReferenceFileFunc.GRAPHICOPTIONLIST_COMMEFFECT_SHADOW_GROUPBOX,
                	ReferenceFileFunc.GRAPHICOPTIONLIST_COMMEFFECT_SHADOW_COLOR,
                	ReferenceFileFunc.GRAPHICOPTIONLIST_COMMEFFECT_SHADOW_DISTANCE,
                	ReferenceFileFunc.GRAPHICOPTIONLIST_COMMEFFECT_SHADOW_DIRECT,
                	ReferenceFileFunc.GRAPHICOPTIONLIST_COMMEFFECT_BLINK_GROUPBOX,
                	ReferenceFileFunc.GRAPHICOPTIONLIST_COMMEFFECT_BLINK_USEED,
                	ReferenceFileFunc.GRAPHICOPTIONLIST_COMMEFFECT_BLINK_SPEED
                    );
            }

            // Common carries four setting groups, handled in this order: object authorization,
            // interlock display, script input and script output, each from its own keys.
            if(DrawData.Common != null)
            {
                // These four helpers take the reference table first and no project data, unlike
                // the fill, character and effect helpers above.
                PropertySetFunc.TransFunc_Security_Auth(DrawDataRefs ,DrawData.Common, 
                    ReferenceFileFunc.GRAPHICOPTIONLIST_OBJECTAUTH_GROUPBOX,
                	ReferenceFileFunc.GRAPHICOPTIONLIST_OBJECTAUTH_RANK,
                	ReferenceFileFunc.GRAPHICOPTIONLIST_OBJECTAUTH_ONLYONECHECK,
                	ReferenceFileFunc.GRAPHICOPTIONLIST_OBJECTAUTH_USESAVEHIDE,
                	ReferenceFileFunc.GRAPHICOPTIONLIST_OBJECTAUTH_USENOAUTHWINDOW,
                	ReferenceFileFunc.GRAPHICOPTIONLIST_OBJECTAUTH_NOAUTHWINDOWID,
                	ReferenceFileFunc.GRAPHICOPTIONLIST_OBJECTAUTH_NOAUTHWINDOWIDBUTTON
                    );
                PropertySetFunc.TransFunc_InterLock_Display(DrawDataRefs, DrawData.Common, 
                    ReferenceFileFunc.GRAPHICOPTIONLIST_INTERLOCK_DISPLAY_GROUPBOX,
                	ReferenceFileFunc.GRAPHICOPTIONLIST_INTERLOCK_DISPLAY_USECONDITION,
                	ReferenceFileFunc.GRAPHICOPTIONLIST_INTERLOCK_DISPLAY_TRANSTYPE,
                	ReferenceFileFunc.GRAPHICOPTIONLIST_INTERLOCK_DISPLAY_BITNUMBER,
                	ReferenceFileFunc.GRAPHICOPTIONLIST_INTERLOCK_DISPLAY_AREANUMBER
                    );
                // Script input and script output each take only a group key and a use key.
                PropertySetFunc.TransFunc_Script_Input(DrawDataRefs, DrawData.Common, 
                    ReferenceFileFunc.GRAPHICOPTIONLIST_SCRIPT_INPUT_GROUPBOX,
                	ReferenceFileFunc.GRAPHICOPTIONLIST_SCRIPT_INPUT_USE
                    );
                PropertySetFunc.TransFunc_Script_Output(DrawDataRefs, DrawData.Common, 
                    ReferenceFileFunc.GRAPHICOPTIONLIST_SCRIPT_OUTPUT_GROUPBOX,
                	ReferenceFileFunc.GRAPHICOPTIONLIST_SCRIPT_OUTPUT_USE
                    );
            }
            else
            {
                // A new CommonSetting is assigned first so that all four Init calls below write
                // into the same object, the one DrawData keeps.
                DrawData.Common = new CommonSetting();
                // The Init calls take the same keys as their Trans counterparts in the if branch,
                // in the same order.
                PropertySetFunc.Init_Security_Auth(DrawDataRefs ,DrawData.Common, 
                    ReferenceFileFunc.GRAPHICOPTIONLIST_OBJECTAUTH_GROUPBOX,
                	ReferenceFileFunc.GRAPHICOPTIONLIST_OBJECTAUTH_RANK,
                	ReferenceFileFunc.GRAPHICOPTIONLIST_OBJECTAUTH_ONLYONECHECK,
                	ReferenceFileFunc.GRAPHICOPTIONLIST_OBJECTAUTH_USESAVEHIDE,
                	ReferenceFileFunc.GRAPHICOPTIONLIST_OBJECTAUTH_USENOAUTHWINDOW,
                	ReferenceFileFunc.GRAPHICOPTIONLIST_OBJECTAUTH_NOAUTHWINDOWID,
                	ReferenceFileFunc.GRAPHICOPTIONLIST_OBJECTAUTH_NOAUTHWINDOWIDBUTTON
                    );
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common, 
                    ReferenceFileFunc.GRAPHICOPTIONLIST_INTERLOCK_DISPLAY_GROUPBOX,
                	ReferenceFileFunc.GRAPHICOPTIONLIST_INTERLOCK_DISPLAY_USECONDITION,
                	ReferenceFileFunc.GRAPHICOPTIONLIST_INTERLOCK_DISPLAY_TRANSTYPE,
                	ReferenceFileFunc.GRAPHICOPTIONLIST_INTERLOCK_DISPLAY_BITNUMBER,
                	ReferenceFileFunc.GRAPHICOPTIONLIST_INTERLOCK_DISPLAY_AREANUMBER
                    );
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common, 
                    ReferenceFileFunc.GRAPHICOPTIONLIST_SCRIPT_INPUT_GROUPBOX,
                	ReferenceFileFunc.GRAPHICOPTIONLIST_SCRIPT_INPUT_USE
                    );
                // This is the last step: after it, on every path, Background holds at least one
                // entry and FigureEffects and Common are non-null.
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common, 
                    ReferenceFileFunc.GRAPHICOPTIONLIST_SCRIPT_OUTPUT_GROUPBOX,
                	ReferenceFileFunc.GRAPHICOPTIONLIST_SCRIPT_OUTPUT_USE
                    );
            }
        }
    }
}
