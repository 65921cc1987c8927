/*
 * Fills in missing parts of a GraphicWordMeg drawing object, taking default values from the
 * reference entries in DrawDataRefs under the GRAPHICWORDMEG keys of ReferenceFileFunc. The order
 * matters. First it makes sure the address and the graphic layer exist. Next it reads the data
 * type, state counter and message selection. Then it builds the per-state background, character
 * and outline lists, whose length depends on the state counter just read. Last come the shared
 * effects and common settings. Parts that are already present are left alone, except for the three
 * scalar values, which are overwritten whenever their reference entry holds a number.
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
        /// 漢字設定初期化関数
        /// </summary>
        /// <param name="Pdata">プロジェクトデータ</param>
        /// <param name="DrawDataRefs">表示器参照データ</param>
        /// <param name="DrawData">初期化物件データ</param>
        public static void init_GraphicWordMeg(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicWordMeg DrawData)
        {
            // Only a null outer Address triggers creation. An existing AddressExtend keeps its
            // inner AddressData and AddressType as they are, even if the inner AddressData is
            // null.
            if (DrawData.Address == null)
            {
                // Address must exist before the data type lookup below, because that lookup writes
                // into DrawData.Address.NumberDataType.
                DrawData.Address = new AddressExtend();
                DrawData.Address.Address = new AddressData();
                // A newly created address starts out targeting a device address. Nothing later in
                // this method changes that.
                DrawData.Address.Address.AddressType = AddressTargetType.DeviceAddress;
            }

            // Every later step reaches through GraphicLayer, so it has to exist before the
            // per-state lists and effects are touched.
            if (DrawData.GraphicLayer == null) DrawData.GraphicLayer = new GraphicsLayer();
            // Angle is only made non-null here. No angle values are taken from the reference data.
            if (DrawData.GraphicLayer.Angle == null) DrawData.GraphicLayer.Angle = new AngleInfo();
            //漢字アナログデータ表示_データ種別
            ReferenceStruct itemp = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDMEG_DATATYPE);
            // Each of the three scalar lookups is guarded the same way: the entry must exist, its
            // Default must be non-empty, and it must pass isNumber. If any check fails, the
            // current value of the field stays as it is.
            if (itemp != null)
            {
                if (!itemp.Default.IsNullOrEmpty())
                {
                    if (itemp.Default.isNumber())
                    {
                        // A C# enum cast accepts any integer, so a number that matches no
                        // NumberDataType member is stored unchanged.
                        DrawData.Address.NumberDataType = (NumberDataType)itemp.Default.ToInteger();
                    }
                }
            }

            //漢字アナログデータ表示_ステートカウンター
            ReferenceStruct jtemp = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDMEG_STATECOUNTER);
            // The state counter has to be read before the list-building loops below, because each
            // loop uses it to decide how many entries to create.
            if (jtemp != null)
            {
                if (!jtemp.Default.IsNullOrEmpty())
                {
                    if (jtemp.Default.isNumber())
                    {
                        // This overwrites any StateCounter the object already had. The value is
                        // also read by each of the three list loops that follow.
                        DrawData.StateCounter = jtemp.Default.ToInteger();
                    }
                }
            }

            //漢字アナログデータ表示_メッセージ選択
            ReferenceStruct ktemp = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDMEG_MEGSELECTED);
            // The same guard applies to the message selection: it is overwritten only when the
            // entry holds a number.
            if (ktemp != null)
            {
                if (!ktemp.Default.IsNullOrEmpty())
                {
                    if (ktemp.Default.isNumber())
                    {
                        // As with the data type, the integer is cast straight to
                        // WordMessageSelected without being checked against the enum's members.
                        DrawData.MegSelected = (WordMessageSelected)ktemp.Default.ToInteger();
                    }
                }
            }


            // Background is dereferenced here without a null check, so it must already be a list
            // when this line runs. A list that already has entries is kept unchanged, even if its
            // length no longer equals StateCounter + 1.
            if (DrawData.GraphicLayer.Background.Count == 0)
            {
                // Only the background list is swapped for a fresh HwCommList before filling; Char
                // and OutLine are appended to in place. The list is built with a null
                // HwCommStruct, cast explicitly so the call resolves to that overload.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>((HwCommStruct)null);
                // The loop makes one entry per state, from 0 up to and including StateCounter. For
                // example, StateCounter = 3 gives 4 fills at indices 0 to 3. A StateCounter below
                // 0 makes the loop run zero times, which leaves the list empty.
                for (int krsno = 0; krsno < DrawData.StateCounter + 1; krsno++)
                {
                    // A new FillSetting is created on each pass. Every state therefore owns its
                    // own object, all starting from the same reference defaults, and editing one
                    // state does not affect the others.
                    FillSetting fillset = new FillSetting();
                    //漢字アナログデータ表示_背景設定_背景フィル
                    PropertySetFunc.Init_FillSetting(Pdata,
                                                fillset,
                                                DrawDataRefs,
                                                ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_GROUPBOX,
                                                ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_TYPE,
                                                ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_SOLIDFILL,
                                                ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_GRADIENT,
                                                ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PATTERN,
                                                ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PATTERNFORECOLOR,
                                                ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PATTERNBACKCOLOR,
                                                ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_DEFAULTLIBRARY,
                                                ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_IMAGEIMAGESTRECH,
                                                ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_VECTORIMAGESTRECH,
                                                ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_DEFAULTLIBESTRECH,
                                                ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PROJECTFIND,
                                                ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_FIND,
                                                ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_VECTOR_PROJECTFIND,
                                                ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_VECTOR_FIND,
                                                ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_GIF_PROJECTFIND,
                                                ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_GIF_FIND,
                                                ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_GIF_EDIT,
                                                ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_DEFALUTLIB,
                                                ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PART_PROJECTFIND,
                                                ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PART_FIND,
                                                ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BASESHAPEFRAMECOLOR,
                                                ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BASESHAPEFLATECOLOR,
                                                ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BASESHAPETYPE,
                                                ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_MASK_GROUPBOX,
                                                ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_MASK_TYPE,
                                                ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_MASK_PATTERN,
                                                ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BLINK_GROUPBOX,
                                                ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BLINK_USEED,
                                                ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BLINK_SPEED);
                    // The index in the list matches the state number, so Background[i] holds the
                    // fill used for state i.
                    DrawData.GraphicLayer.Background.Add(fillset);
                }
            }

            // Char, like Background, is read without a null check and is filled only when it is
            // empty. Its length follows the same StateCounter + 1 rule, so the states line up with
            // the background entries.
            if (DrawData.GraphicLayer.Char.Count == 0)
            {
                for (int krsno = 0; krsno < DrawData.StateCounter + 1; krsno++)
                {
                    // Each state starts from a CharSetting produced by CoreCharSettingFontType for
                    // ModelFontKinds.ALL. Init_CharSetting then applies the vector-font,
                    // bitmap-font and blink defaults from the reference keys on top of that base.
                    CharSetting charset = PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL);
                    PropertySetFunc.Init_CharSetting(Pdata,
                                                charset,
                                                DrawDataRefs,
                                                ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_USEED,
                                                ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_FONTTYPE,
                                                ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_DATATYPE,
                                                ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTNAME,
                                                ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTSIZE,
                                                ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTHSTRECH,
                                                ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTFORECOLOR,
                                                ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                                ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_HORI,
                                                ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_VERTI,
                                                ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_BOLD,
                                                ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTITALIC,
                                                ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                                ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_UNDERLINE,
                                                ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_MARGIN,
                                                ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_DATATYPE,
                                                ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_FONTNAME,
                                                ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_FONTSIZEX,
                                                ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_FONTSIZEY,
                                                ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                                ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_HORI,
                                                ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_VERTI,
                                                ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                                ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                                ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_MARGIN,
                                                ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BLINK_GROUPBOX,
                                                ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BLINK_USEED,
                                                ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BLINK_SPEED);
                    // Entry i in Char belongs to state i, which matches the background list built
                    // above.
                    DrawData.GraphicLayer.Char.Add(charset);
                }
            }

            // OutLine follows the same pattern as the other two lists. It is filled only when
            // empty, with StateCounter + 1 frame settings, one for each state.
            if (DrawData.GraphicLayer.OutLine.Count == 0)
            {
                for (int krsno = 0; krsno < DrawData.StateCounter + 1; krsno++)
                {
                    // A separate LineSetting is made for each state, and each gets the frame line,
                    // color, thickness, dash, style and blink defaults.
                    LineSetting normalc = new LineSetting();
                    PropertySetFunc.Init_LineSetting(Pdata,
                                                normalc,
                                                DrawDataRefs,
                                                ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_USELINE,
                                                ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_COLOR,
                                                ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_THICKNESS,
                                                ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_DASH,
                                                ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_LINESTYLE,
                                                ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_BLINK_GROUPBOX,
                                                ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_BLINK_USEED,
                                                ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_BLINK_SPEED);
                    // Entry i in OutLine is the frame used for state i.
                    DrawData.GraphicLayer.OutLine.Add(normalc);
                }
            }

            // FigureEffects is a single object shared by all states rather than one per state. It
            // is created and filled from the shadow and blink defaults only when it is missing, so
            // an existing one is never reset.
            if (DrawData.GraphicLayer.FigureEffects == null)
            {
                // The new CommonEffect must be assigned before Init_CommonEffect runs, because
                // that call receives this instance to fill in.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                //漢字アナログデータ表示_共通効果
                PropertySetFunc.Init_CommonEffect(Pdata,
                                            DrawData.GraphicLayer.FigureEffects,
                                            DrawDataRefs,
                                            ReferenceFileFunc.GRAPHICWORDMEG_COMMEFFECT_SHADOW_USED,
                                            ReferenceFileFunc.GRAPHICWORDMEG_COMMEFFECT_SHADOW_GROUPBOX,
                                            ReferenceFileFunc.GRAPHICWORDMEG_COMMEFFECT_SHADOW_COLOR,
                                            ReferenceFileFunc.GRAPHICWORDMEG_COMMEFFECT_SHADOW_DISTANCE,
                                            ReferenceFileFunc.GRAPHICWORDMEG_COMMEFFECT_SHADOW_DIRECT,
                                            ReferenceFileFunc.GRAPHICWORDMEG_COMMEFFECT_BLINK_GROUPBOX,
                                            ReferenceFileFunc.GRAPHICWORDMEG_COMMEFFECT_BLINK_USEED,
                                            ReferenceFileFunc.GRAPHICWORDMEG_COMMEFFECT_BLINK_SPEED);
            }

            // Common gathers the object-wide settings: access rank, display interlock, offset and
            // the two script entries. All five initializers fill the same CommonSetting instance,
            // and they run only when Common is null, so an object that already has common settings
            // keeps all of them.
            if (DrawData.Common == null)
            {
                // Each Init_ call that follows takes DrawDataRefs, this CommonSetting and its own
                // group of reference keys. None of them receives Pdata, unlike the layer
                // initializers above.
                DrawData.Common = new CommonSetting();
                //漢字アナログデータ表示_物件情報_オブジェクト権限設定
                PropertySetFunc.Init_Security_Auth(DrawDataRefs,
                                                    DrawData.Common,
                                                    ReferenceFileFunc.GRAPHICWORDMEG_OBJECTAUTH_GROUPBOX,
                                                    ReferenceFileFunc.GRAPHICWORDMEG_OBJECTAUTH_RANK,
                                                    ReferenceFileFunc.GRAPHICWORDMEG_OBJECTAUTH_ONLYONECHECK,
                                                    ReferenceFileFunc.GRAPHICWORDMEG_OBJECTAUTH_USESAVEHIDE,
                                                    ReferenceFileFunc.GRAPHICWORDMEG_OBJECTAUTH_USENOAUTHWINDOW,
                                                    ReferenceFileFunc.GRAPHICWORDMEG_OBJECTAUTH_NOAUTHWINDOWID,
                                                    ReferenceFileFunc.GRAPHICWORDMEG_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                //漢字アナログデータ表示_物件情報_表示インターロック
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs,
                                                        DrawData.Common,
                                                        ReferenceFileFunc.GRAPHICWORDMEG_INTERLOCK_DISPLAY_GROUPBOX,
                                                        ReferenceFileFunc.GRAPHICWORDMEG_INTERLOCK_DISPLAY_USECONDITION,
                                                        ReferenceFileFunc.GRAPHICWORDMEG_INTERLOCK_DISPLAY_TRANSTYPE,
                                                        ReferenceFileFunc.GRAPHICWORDMEG_INTERLOCK_DISPLAY_BITNUMBER,
                                                        ReferenceFileFunc.GRAPHICWORDMEG_INTERLOCK_DISPLAY_AREANUMBER);
                //漢字アナログデータ表示_物件情報_オフセット設定
                PropertySetFunc.Init_Offset_Setting(DrawDataRefs,
                                                DrawData.Common,
                                                ReferenceFileFunc.GRAPHICWORDMEG_OFFSET_GROUPBOX,
                                                ReferenceFileFunc.GRAPHICWORDMEG_OFFSET_USEOFFSET);
                //漢字アナログデータ表示_物件情報_スクリプト(ON)
                PropertySetFunc.Init_Script_Input(DrawDataRefs,
                                                    DrawData.Common,
                                                    ReferenceFileFunc.GRAPHICWORDMEG_SCRIPT_INPUT_GROUPBOX,
                                                    ReferenceFileFunc.GRAPHICWORDMEG_SCRIPT_INPUT_USE);
                //漢字アナログデータ表示_物件情報_スクリプト(OFF)
                PropertySetFunc.Init_Script_Output(DrawDataRefs,
                                                    DrawData.Common,
                                                    ReferenceFileFunc.GRAPHICWORDMEG_SCRIPT_OUTPUT_GROUPBOX,
                                                    ReferenceFileFunc.GRAPHICWORDMEG_SCRIPT_OUTPUT_USE);
            }
        }
    }
}
