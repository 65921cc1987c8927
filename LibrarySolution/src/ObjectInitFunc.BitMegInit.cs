/*
 * Fills in the unset parts of a bit-message graphic object with defaults and leaves any part that
 * already holds a value in place. Each part is first tested for null or an empty list. Only then
 * is it created and passed to a PropertySetFunc helper, together with DrawDataRefs and that part's
 * GRAPHICBITMEG keys, so the helper can apply the defaults stored under those keys. Background,
 * character and outline each get a pair of settings, one for the bit OFF state and one for ON. The
 * bit condition is the one value read from the references even when the object already holds one.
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
        /// DrawData is passed by ref, so whatever this method assigns to it reaches the caller's
        /// variable. DrawDataRefs maps a reference ID to its ReferenceStruct; every lookup below
        /// goes through it by a GRAPHICBITMEG key. Pdata is passed to the fill, character, line and
        /// effect helpers but not to the five Common helpers at the end. Calling this again on an
        /// object that is already filled changes only Condition, because every other block is
        /// skipped once its part exists.
        /// </summary>
        public static void init_GraphicBitMeg(ProjectData Pdata, SortedList<string /*key :: RefID*/, ReferenceStruct> DrawDataRefs , ref GraphicBitMeg DrawData) 
        {
            // An existing Address is kept as is, including its AddressType. The device-address
            // default applies only to an Address created here.
            if (DrawData.Address == null)
            {
                // The object must exist before AddressType can be set on the next line.
                DrawData.Address = new AddressData();
                /*기본값 :: 비트구분*/
                DrawData.Address.AddressType = AddressTargetType.DeviceAddress;
            }
            // GraphicLayer must be non-null before the next test, which reads GraphicLayer.Angle.
            // It must also exist for the Background, Char and OutLine count checks further down.
            if (DrawData.GraphicLayer == null)
                DrawData.GraphicLayer = new GraphicsLayer();
            // A new AngleInfo carries no values from the references; only its constructor defaults
            // apply.
            if (DrawData.GraphicLayer.Angle == null)
                DrawData.GraphicLayer.Angle = new AngleInfo();

            //신호조건 초기화  정의파일
            ReferenceStruct refInfo = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITMEG_BITCONDITION);
            // GetRefInfo gives null when there is no bit-condition entry. In that case Condition
            // keeps its current value.
            if (refInfo != null)
            {
                // An empty or missing Default also leaves Condition unchanged.
                if (!refInfo.Default.IsNullOrEmpty())
                {
                    // Only a numeric Default is used. For example, "abc" is skipped, while "1"
                    // goes through ToInteger to 1 and is cast to BitCondition 1.
                    if (refInfo.Default.isNumber())
                    {
                        // This assignment is not guarded by any check on the current Condition, so
                        // a numeric default replaces whatever the object held. A C# enum cast
                        // accepts any integer, so a number with no matching BitCondition member is
                        // still stored.
                        DrawData.Condition = (BitCondition)refInfo.Default.ToInteger();
                    }
                }
            }
            //배경
            if (DrawData.GraphicLayer.Background.Count == 0)
            {
                //OFF 배경
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>
                {
                    new FillSetting(),//bit OFF
                    new FillSetting()//bit ON
                };
                // This runs only when Background was empty. Index 0 is filled from the
                // OFF_BACK_FILL keys and index 1 from the ON_BACK_FILL keys, so code that reads
                // Background must treat 0 as OFF and 1 as ON. The same key list covers solid fill,
                // gradient, pattern, image, vector, GIF, part, base shape, mask and blink
                // settings.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs
                     , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_GROUPBOX /*속성 :: OFF 배경  그룹박스*/
                     , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_TYPE, ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_SOLIDFILL
                     , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_GRADIENT, ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_PATTERN
                     , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_PATTERNBACKCOLOR
                     , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_IMAGEIMAGESTRECH
                     , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_DEFAULTLIBESTRECH
                     , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_FIND
                     , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_VECTOR_FIND
                     , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_GIF_FIND
                     , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_DEFALUTLIB
                     , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_PART_FIND
                     , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_BASESHAPEFLATECOLOR
                     , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_MASK_GROUPBOX
                     , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_MASK_PATTERN
                     , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_BLINK_USEED
                     , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_BLINK_SPEED);

                //ON 배경
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[1], DrawDataRefs
                     , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_GROUPBOX /*속성 :: ON 배경  그룹박스*/
                     , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_TYPE, ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_SOLIDFILL
                     , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_GRADIENT, ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_PATTERN
                     , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_PATTERNBACKCOLOR
                     , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_IMAGEIMAGESTRECH
                     , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_DEFAULTLIBESTRECH
                     , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_FIND
                     , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_VECTOR_FIND
                     , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_GIF_FIND
                     , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_DEFALUTLIB
                     , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_PART_FIND
                     , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_BASESHAPEFLATECOLOR
                     , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_MASK_GROUPBOX
                     , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_MASK_PATTERN
                     , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_BLINK_USEED
                     , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_BLINK_SPEED);
            }
            //문자
            if (DrawData.GraphicLayer.Char.Count == 0)
            {
                //ON 문자 
                DrawData.GraphicLayer.Char = new HwCommList<CharSetting>
                {
                     PropertySetFunc.CoreCharSettingFontType(Pdata,false,ModelFontKinds.ALL),
                     PropertySetFunc.CoreCharSettingFontType(Pdata,false,ModelFontKinds.ALL),
                };
                // The character pair is ordered the other way round from background and outline.
                // Char[0] takes the ON_CHAR keys and Char[1] takes the OFF_CHAR keys. Both entries
                // start from CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL) rather than
                // a bare CharSetting, and this call then applies the vector-font, bitmap-font and
                // blink defaults on top.
                PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs
                     , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_USEED /*속성 :: ON 문자 사용*/
                     , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_FONTTYPE, ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_DATATYPE
                     , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_FONTSIZE
                     , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_FONTHSTRECH, ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_FONTFORECOLOR
                     , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_HORI
                     , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_VERTI, ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_BOLD
                     , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_FONTITALIC, ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_STRIKETHOUGHT
                     , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_MARGIN
                     , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_DATATYPE, ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_FONTNAME
                     , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_FONTSIZEX, ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_FONTSIZEY
                     , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR
                     , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_HORI, ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_VERTI
                     , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE
                     , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_MARGIN
                     , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BLINK_USEED
                     , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BLINK_SPEED);

                //OFF 문자 
                PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[1], DrawDataRefs
                     , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_USEED /*속성 :: OFF 문자 사용*/
                     , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_FONTTYPE, ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_DATATYPE
                     , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_FONTSIZE
                     , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_FONTHSTRECH, ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_FONTFORECOLOR
                     , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_HORI
                     , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_VERTI, ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_BOLD
                     , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_FONTITALIC, ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT
                     , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_MARGIN
                     , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_DATATYPE, ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_FONTNAME
                     , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_FONTSIZEX, ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_FONTSIZEY
                     , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR
                     , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_HORI, ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_VERTI
                     , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE
                     , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_MARGIN
                    , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BLINK_USEED
                     , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BLINK_SPEED);

            }
            //테두리
            if (DrawData.GraphicLayer.OutLine.Count == 0)
            {
                //OFF 테두리
                DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting>
                {
                     new LineSetting(),//OFF 테두리
                     new LineSetting(),//ON 테두리
                };
                // Only the OFF outline is given LineUse = true before its init call. The ON
                // outline starts with whatever a new LineSetting holds.
                DrawData.GraphicLayer.OutLine[0].LineUse = true;
                // OutLine[0] is filled from the OFF_BACK_FREAME keys, covering color, thickness,
                // dash, line style and blink. As with Background, index 0 is OFF and index 1 is
                // ON.
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs
                          , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FREAME_USELINE/*선사용*/
                          , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FREAME_COLOR, ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FREAME_THICKNESS
                          , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FREAME_DASH, ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FREAME_LINESTYLE
                          , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FREAME_BLINK_USEED
                          , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FREAME_BLINK_SPEED);

                // OutLine[1] takes the matching ON_BACK_FREAME keys for the ON state.
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[1], DrawDataRefs
                          , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FREAME_USELINE/*선사용*/
                          , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FREAME_COLOR, ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FREAME_THICKNESS
                          , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FREAME_DASH, ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FREAME_LINESTYLE
                          , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FREAME_BLINK_USEED
                          , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FREAME_BLINK_SPEED);
            }

            //도형효과
            if (DrawData.GraphicLayer.FigureEffects == null)
            {
                // Unlike the list parts, FigureEffects is tested for null rather than for an empty
                // list. An existing CommonEffect is therefore never refilled from the references.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                // Shadow use, color, distance and direction are applied here along with the blink
                // settings.
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs
                    , ReferenceFileFunc.GRAPHICBITMEG_COMMEFFECT_SHADOW_USED/*사용 :: 그림자*/
                    , ReferenceFileFunc.GRAPHICBITMEG_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICBITMEG_COMMEFFECT_SHADOW_COLOR
                    , ReferenceFileFunc.GRAPHICBITMEG_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICBITMEG_COMMEFFECT_SHADOW_DIRECT
                    , ReferenceFileFunc.GRAPHICBITMEG_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICBITMEG_COMMEFFECT_BLINK_USEED
                    , ReferenceFileFunc.GRAPHICBITMEG_COMMEFFECT_BLINK_SPEED);
            }

            // The five Common helpers run only when Common was null. If a caller supplies a
            // CommonSetting, none of its security, interlock, offset or script fields are
            // defaulted here.
            if (DrawData.Common == null)
            {
                // All five helpers below write into this one instance, so it must be created
                // before any of them runs.
                DrawData.Common = new CommonSetting();
                // Applies the object-permission defaults: rank, the single-check option, hiding on
                // save, and the no-permission window option with its window ID and button.
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICBITMEG_OBJECTAUTH_GROUPBOX /*속성 :: 객체 권한 설정 그룹박스*/
                    , ReferenceFileFunc.GRAPHICBITMEG_OBJECTAUTH_RANK, ReferenceFileFunc.GRAPHICBITMEG_OBJECTAUTH_ONLYONECHECK
                    , ReferenceFileFunc.GRAPHICBITMEG_OBJECTAUTH_USESAVEHIDE, ReferenceFileFunc.GRAPHICBITMEG_OBJECTAUTH_USENOAUTHWINDOW
                    , ReferenceFileFunc.GRAPHICBITMEG_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICBITMEG_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                // Applies the interlock display defaults: whether a condition is used, the
                // transfer type, the bit number and the area number.
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICBITMEG_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICBITMEG_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICBITMEG_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICBITMEG_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICBITMEG_INTERLOCK_DISPLAY_AREANUMBER);
                // Only the group box and the use flag are passed for offset, so this call takes no
                // other offset value from the references.
                PropertySetFunc.Init_Offset_Setting(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICBITMEG_OFFSET_GROUPBOX /*속성 :: 옵셋 설정  그룹박스*/
                    , ReferenceFileFunc.GRAPHICBITMEG_OFFSET_USEOFFSET/*옵셋 사용*/);
                // Script input and output each take just a group box key and a use key. Input is
                // set here, before output on the next line.
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICBITMEG_SCRIPT_INPUT_GROUPBOX/*스크립트 입력(XGT연결) 그룹박스*/, ReferenceFileFunc.GRAPHICBITMEG_SCRIPT_INPUT_USE);
                // Script output is the last step, so the method returns once Common is fully
                // defaulted.
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICBITMEG_SCRIPT_OUTPUT_GROUPBOX/*스크립트 출력(XGT연결) 그룹박스*/, ReferenceFileFunc.GRAPHICBITMEG_SCRIPT_OUTPUT_USE);

            }
        }
    }
}
