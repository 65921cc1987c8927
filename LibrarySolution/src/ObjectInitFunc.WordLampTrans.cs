/*
 * Brings one GraphicWordLamp's settings into shape by walking five property groups in a fixed
 * order: background fills, character entries, outlines, figure effects and common settings. Each
 * group goes one of two ways. If it already holds data (a non-empty list, or a non-null object),
 * the matching PropertySetFunc TransFunc_ call is run on what is there. If it is empty or null, a
 * fresh default is created and the matching Init_ call is run on it. Both calls in a pair receive
 * DrawDataRefs and the same ReferenceFileFunc key constants in the same order. Results reach the
 * caller only through members of DrawData, which is never itself reassigned.
 */
using System.Collections.Generic;

namespace LibrarySolution
{
    /// <summary>
    /// 객체 속성 초기화 함수 모음
    /// </summary>
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// GraphicWordLamp 의 속성을 초기화 합니다.
        /// </summary>
        public static void Trans_GraphicWordLamp(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicWordLamp DrawData)
        {
            #region 기반 단계

            #region 배경 리스트
            // Precondition: DrawData.GraphicLayer and its Background list must be non-null, or
            // reading Count throws a NullReferenceException. A count of zero, not null, is what
            // sends the code to the default-creation branch.
            if (DrawData.GraphicLayer.Background.Count != 0)
            {
                // Each existing background entry is handled in place, in index order. For example,
                // three entries lead to three TransFunc_FillSetting calls for indexes 0, 1 and 2,
                // and the list keeps its count of three.
                for (int i = 0; i < DrawData.GraphicLayer.Background.Count; ++i)
                {
                    // This passes the same fill key constants, in the same order, as the
                    // Init_FillSetting call in the else branch. Any key added to or removed from
                    // one call has to be mirrored in the other so that both branches address the
                    // same set of entries in DrawDataRefs.
                    PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.Background[i], DrawDataRefs,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_GROUPBOX,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_TYPE,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_SOLIDFILL,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_GRADIENT,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_PATTERN,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_PATTERNFORECOLOR,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_PATTERNBACKCOLOR,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_DEFAULTLIBRARY,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_IMAGEIMAGESTRECH,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_VECTORIMAGESTRECH,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_DEFAULTLIBESTRECH,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_PROJECTFIND,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_FIND,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_VECTOR_PROJECTFIND,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_VECTOR_FIND,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_GIF_PROJECTFIND,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_GIF_FIND,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_GIF_EDIT,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_DEFALUTLIB,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_PART_PROJECTFIND,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_PART_FIND,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_BASESHAPEFRAMECOLOR,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_BASESHAPEFLATECOLOR,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_BASESHAPETYPE,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_MASK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_MASK_TYPE,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_MASK_PATTERN,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_BLINK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_BLINK_USEED,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_BLINK_SPEED
                        );
                }
            }
            else
            {
                // The empty list is replaced by a new list object holding one default-constructed
                // entry, rather than having an entry added to it. Any other code still holding the
                // old list reference keeps seeing an empty list. After this line, Background
                // always has exactly one element.
                DrawData.GraphicLayer.Background = new()
                {
                    new()
                };

                // Element 0 is the entry created just above, so Init_FillSetting works on the new
                // default rather than on loaded data. Pdata goes in as the first argument here,
                // just as it does in the TransFunc branch.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_GROUPBOX,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_TYPE,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_SOLIDFILL,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_GRADIENT,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_PATTERN,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_PATTERNFORECOLOR,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_PATTERNBACKCOLOR,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_DEFAULTLIBRARY,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_IMAGEIMAGESTRECH,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_VECTORIMAGESTRECH,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_DEFAULTLIBESTRECH,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_PROJECTFIND,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_FIND,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_VECTOR_PROJECTFIND,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_VECTOR_FIND,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_GIF_PROJECTFIND,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_GIF_FIND,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_GIF_EDIT,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_DEFALUTLIB,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_PART_PROJECTFIND,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_PART_FIND,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_BASESHAPEFRAMECOLOR,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_BASESHAPEFLATECOLOR,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_BASESHAPETYPE,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_MASK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_MASK_TYPE,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_MASK_PATTERN,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_BLINK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_BLINK_USEED,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FILL_BLINK_SPEED
                    );
            }
            #endregion

            #region 영문자 리스트
            // Precondition: GraphicLayer.Char must be non-null. As with Background, only an empty
            // list leads to the default path.
            if (DrawData.GraphicLayer.Char.Count != 0)
            {
                // Each character entry gets its own TransFunc_CharSetting call. Entries are
                // neither added nor removed here, so the list length after the call is the length
                // it had on entry.
                for(int i = 0; i < DrawData.GraphicLayer.Char.Count;  ++i)
                {
                    // Both the vector-prefixed and the bitmap-prefixed keys go into every call
                    // whatever the entry holds, along with the base and blink keys. This key list
                    // has to match the one passed to Init_CharSetting in the else branch.
                    PropertySetFunc.TransFunc_CharSetting(Pdata, DrawData.GraphicLayer.Char[i], DrawDataRefs,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_USEED,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_FONTTYPE,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_VETOR_DATATYPE,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_VETOR_FONTNAME,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_VETOR_FONTSIZE,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_VETOR_FONTHSTRECH,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_VETOR_FONTFORECOLOR,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_VETOR_FONTBACKCOLOR,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_VETOR_HORI,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_VETOR_VERTI,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_VETOR_BOLD,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_VETOR_FONTITALIC,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_VETOR_STRIKETHOUGHT,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_VETOR_UNDERLINE,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_VETOR_MARGIN,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BITMAP_DATATYPE,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BITMAP_FONTNAME,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BITMAP_FONTSIZEX,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BITMAP_FONTSIZEY,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BITMAP_FONTFORECOLOR,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BITMAP_HORI,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BITMAP_VERTI,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BITMAP_MARGIN,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BLINK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BLINK_USEED,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BLINK_SPEED
                        );
                }
            }
            else
            {
                // Unlike Background and OutLine, the single default character entry is not built
                // with a parameterless constructor. It comes from
                // PropertySetFunc.CoreCharSettingFontType, called with Pdata, false and
                // ModelFontKinds.ALL. Changing these arguments changes what the default entry
                // looks like before Init_CharSetting runs on it.
                DrawData.GraphicLayer.Char = new()
                {
                    PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL)
                };

                // This works on the entry that CoreCharSettingFontType just produced, which sits
                // at index 0 of the new one-element list.
                PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_USEED,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_FONTTYPE,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_VETOR_DATATYPE,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_VETOR_FONTNAME,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_VETOR_FONTSIZE,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_VETOR_FONTHSTRECH,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_VETOR_FONTFORECOLOR,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_VETOR_FONTBACKCOLOR,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_VETOR_HORI,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_VETOR_VERTI,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_VETOR_BOLD,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_VETOR_FONTITALIC,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_VETOR_STRIKETHOUGHT,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_VETOR_UNDERLINE,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_VETOR_MARGIN,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BITMAP_DATATYPE,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BITMAP_FONTNAME,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BITMAP_FONTSIZEX,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BITMAP_FONTSIZEY,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BITMAP_FONTFORECOLOR,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BITMAP_HORI,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BITMAP_VERTI,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BITMAP_MARGIN,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BLINK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BLINK_USEED,
                        ReferenceFileFunc.GRAPHICWORDLAMP_CHAR_BASE_BLINK_SPEED
                    );
            }
            #endregion

            #region 외곽선 리스트
            // Precondition: GraphicLayer.OutLine must be non-null. A non-empty list is kept as it
            // is, and an empty one is replaced below.
            if (DrawData.GraphicLayer.OutLine.Count != 0)
            {
                // Each outline entry is handled on its own in index order. No entry depends on the
                // result for another.
                for (int i = 0; i < DrawData.GraphicLayer.OutLine.Count; ++i)
                {
                    // The outline settings use the GRAPHICWORDLAMP_BACK_FREAME_* key family, the
                    // same keys passed to Init_LineSetting in the else branch. Pdata is passed as
                    // it is for fills and characters.
                    PropertySetFunc.TransFunc_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[i], DrawDataRefs,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FREAME_USELINE,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FREAME_COLOR,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FREAME_THICKNESS,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FREAME_DASH,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FREAME_LINESTYLE,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FREAME_BLINK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FREAME_BLINK_USEED,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FREAME_BLINK_SPEED
                        );
                }
            }
            else
            {
                // Just as with Background, this assigns a new one-element list with a
                // default-constructed entry, so OutLine is never left empty after this section.
                DrawData.GraphicLayer.OutLine = new()
                {
                    new()
                };

                // Init_LineSetting receives the fresh entry at index 0 together with the same
                // eight frame keys as the TransFunc_LineSetting branch.
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FREAME_USELINE,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FREAME_COLOR,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FREAME_THICKNESS,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FREAME_DASH,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FREAME_LINESTYLE,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FREAME_BLINK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FREAME_BLINK_USEED,
                        ReferenceFileFunc.GRAPHICWORDLAMP_BACK_FREAME_BLINK_SPEED
                    );
            }
            #endregion

            #region 도형 효과
            // Figure effects form a single object rather than a list, so the branch test here is
            // null, not Count. An existing object is kept and handed on. Only a missing one is
            // replaced.
            if (DrawData.GraphicLayer.FigureEffects is not null)            
            {
                // TransFunc_CommonEffect takes the existing FigureEffects object together with the
                // shadow keys and the blink keys. Keep this key list in step with the
                // Init_CommonEffect call below.
                PropertySetFunc.TransFunc_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICWORDLAMP_COMMEFFECT_SHADOW_USED,
                    ReferenceFileFunc.GRAPHICWORDLAMP_COMMEFFECT_SHADOW_GROUPBOX,
                    ReferenceFileFunc.GRAPHICWORDLAMP_COMMEFFECT_SHADOW_COLOR,
                    ReferenceFileFunc.GRAPHICWORDLAMP_COMMEFFECT_SHADOW_DISTANCE,
                    ReferenceFileFunc.GRAPHICWORDLAMP_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.GRAPHICWORDLAMP_COMMEFFECT_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICWORDLAMP_COMMEFFECT_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICWORDLAMP_COMMEFFECT_BLINK_SPEED
                    );
            }
            else
            {
                // The new CommonEffect is stored on GraphicLayer before Init_CommonEffect runs, so
                // the call works on the same instance the lamp now holds.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                // This call receives the same GRAPHICWORDLAMP_COMMEFFECT_* keys in the same order
                // as the TransFunc branch.
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                        ReferenceFileFunc.GRAPHICWORDLAMP_COMMEFFECT_SHADOW_USED,
                        ReferenceFileFunc.GRAPHICWORDLAMP_COMMEFFECT_SHADOW_GROUPBOX,
                        ReferenceFileFunc.GRAPHICWORDLAMP_COMMEFFECT_SHADOW_COLOR,
                        ReferenceFileFunc.GRAPHICWORDLAMP_COMMEFFECT_SHADOW_DISTANCE,
                        ReferenceFileFunc.GRAPHICWORDLAMP_COMMEFFECT_SHADOW_DIRECT,
                        ReferenceFileFunc.GRAPHICWORDLAMP_COMMEFFECT_BLINK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICWORDLAMP_COMMEFFECT_BLINK_USEED,
                        ReferenceFileFunc.GRAPHICWORDLAMP_COMMEFFECT_BLINK_SPEED
                    );
            }
            #endregion

            #region 공통 설정   

            // Common is tested for null in the same way as FigureEffects. Unlike the graphic-layer
            // groups, none of the five calls in either branch of this section takes Pdata. They
            // take only DrawDataRefs and DrawData.Common.
            if (DrawData.Common is not null)
            {
                // The existing Common object is handed to five TransFunc_ calls in a fixed order:
                // security/auth, interlock display, offset, script input and script output. The
                // else branch calls the Init_ counterparts in the same order.
                PropertySetFunc.TransFunc_Security_Auth(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICWORDLAMP_OBJECTAUTH_GROUPBOX,
                    ReferenceFileFunc.GRAPHICWORDLAMP_OBJECTAUTH_RANK,
                    ReferenceFileFunc.GRAPHICWORDLAMP_OBJECTAUTH_ONLYONECHECK,
                    ReferenceFileFunc.GRAPHICWORDLAMP_OBJECTAUTH_USESAVEHIDE,
                    ReferenceFileFunc.GRAPHICWORDLAMP_OBJECTAUTH_USENOAUTHWINDOW,
                    ReferenceFileFunc.GRAPHICWORDLAMP_OBJECTAUTH_NOAUTHWINDOWID,
                    ReferenceFileFunc.GRAPHICWORDLAMP_OBJECTAUTH_NOAUTHWINDOWIDBUTTON
                    );
                // These are the interlock-display keys. The Init_InterLock_Display call in the
                // else branch takes the same five keys in the same order.
                PropertySetFunc.TransFunc_InterLock_Display(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICWORDLAMP_INTERLOCK_DISPLAY_GROUPBOX,
                    ReferenceFileFunc.GRAPHICWORDLAMP_INTERLOCK_DISPLAY_USECONDITION,
                    ReferenceFileFunc.GRAPHICWORDLAMP_INTERLOCK_DISPLAY_TRANSTYPE,
                    ReferenceFileFunc.GRAPHICWORDLAMP_INTERLOCK_DISPLAY_BITNUMBER,
                    ReferenceFileFunc.GRAPHICWORDLAMP_INTERLOCK_DISPLAY_AREANUMBER
                    );
                // Only a group-box key and a use-offset key are passed for the offset setting, and
                // they match the Init_Offset_Setting call below.
                PropertySetFunc.TransFunc_Offset_Setting(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICWORDLAMP_OFFSET_GROUPBOX,
                    ReferenceFileFunc.GRAPHICWORDLAMP_OFFSET_USEOFFSET
                    );
                // Script input passes its group-box key and its use key. The paired
                // Init_Script_Input call below uses the same two keys.
                PropertySetFunc.TransFunc_Script_Input(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICWORDLAMP_SCRIPT_INPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICWORDLAMP_SCRIPT_INPUT_USE
                    );
                // Script output is the last step for an existing Common object. After it, the
                // method returns without touching Common again.
                PropertySetFunc.TransFunc_Script_Output(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICWORDLAMP_SCRIPT_OUTPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICWORDLAMP_SCRIPT_OUTPUT_USE
                    );

            }
            else
            {
                // A new Common object is assigned before any Init_ call, so that all five calls
                // below fill in the same instance that the lamp now references.
                DrawData.Common = new();

                // Security/auth comes first on the default path, which mirrors the order of the
                // TransFunc branch. The seven OBJECTAUTH keys match the ones passed to
                // TransFunc_Security_Auth.
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICWORDLAMP_OBJECTAUTH_GROUPBOX,
                    ReferenceFileFunc.GRAPHICWORDLAMP_OBJECTAUTH_RANK,
                    ReferenceFileFunc.GRAPHICWORDLAMP_OBJECTAUTH_ONLYONECHECK,
                    ReferenceFileFunc.GRAPHICWORDLAMP_OBJECTAUTH_USESAVEHIDE,
                    ReferenceFileFunc.GRAPHICWORDLAMP_OBJECTAUTH_USENOAUTHWINDOW,
                    ReferenceFileFunc.GRAPHICWORDLAMP_OBJECTAUTH_NOAUTHWINDOWID,
                    ReferenceFileFunc.GRAPHICWORDLAMP_OBJECTAUTH_NOAUTHWINDOWIDBUTTON
                    );
                // The interlock display defaults are set second, using the same five keys as the
                // TransFunc_InterLock_Display call.
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICWORDLAMP_INTERLOCK_DISPLAY_GROUPBOX,
                    ReferenceFileFunc.GRAPHICWORDLAMP_INTERLOCK_DISPLAY_USECONDITION,
                    ReferenceFileFunc.GRAPHICWORDLAMP_INTERLOCK_DISPLAY_TRANSTYPE,
                    ReferenceFileFunc.GRAPHICWORDLAMP_INTERLOCK_DISPLAY_BITNUMBER,
                    ReferenceFileFunc.GRAPHICWORDLAMP_INTERLOCK_DISPLAY_AREANUMBER
                    );
                // The offset defaults are set third, with the group-box and use-offset keys.
                PropertySetFunc.Init_Offset_Setting(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICWORDLAMP_OFFSET_GROUPBOX,
                    ReferenceFileFunc.GRAPHICWORDLAMP_OFFSET_USEOFFSET
                    );
                // Script input defaults follow, keyed the same way as in the
                // TransFunc_Script_Input call.
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICWORDLAMP_SCRIPT_INPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICWORDLAMP_SCRIPT_INPUT_USE
                    );
                // Script output defaults are the last step of the method. At this point every
                // group has either been run through its TransFunc_ call or replaced with a default
                // and run through its Init_ call.
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICWORDLAMP_SCRIPT_OUTPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICWORDLAMP_SCRIPT_OUTPUT_USE
                    );
            }
            #endregion

            #endregion
        }

    }
}
