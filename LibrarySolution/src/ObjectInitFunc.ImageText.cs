/*
 * Fills in missing drawing settings for image and text objects, then lets existing settings be
 * re-applied against a sorted list of reference entries keyed by name. The init methods give each
 * empty or null part of the graphics layer a fresh object: background fill, outline, character
 * settings, figure effects and animation. Each new object is passed, with Pdata, DrawDataRefs and
 * a fixed set of ReferenceFileFunc keys, to the matching PropertySetFunc Init_* helper or to
 * AnimationSettingRef. Trans_DrawImage passes the same key sets to the TransFunc_* helpers and
 * AnimationSettingTrans, but only for parts that already exist. It reads GraphicLayer without a
 * null check, so init_DrawImage or an equivalent must have run on the object first.
 */
#pragma warning disable RCS1110 // Declare type inside namespace.
namespace LibrarySolution
#pragma warning restore RCS1110 // Declare type inside namespace.
{
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// Only adds parts that are absent: a list with at least one entry, or a non-null object,
        /// is left exactly as it is, along with whatever values it already holds. Calling the
        /// method a second time therefore skips every block whose part the first call created. The
        /// method never assigns DrawData itself, only members reached through it.
        /// </summary>
        public static void init_DrawImage(ProjectData Pdata, System.Collections.Generic.SortedList<string, ReferenceStruct> DrawDataRefs, ref DrawImage DrawData)
        {
            // A null graphics layer would make each later member access throw, so one is created
            // first; every block below depends on it.
            if (DrawData.GraphicLayer is null) DrawData.GraphicLayer = new GraphicsLayer();
            // Angle is only created, never passed to an Init helper, so it keeps whatever state
            // its constructor gives it.
            if (DrawData.GraphicLayer.Angle is null) DrawData.GraphicLayer.Angle = new AngleInfo();

            // Count is read directly, so Background must already be a non-null list here; only an
            // empty list triggers the default.
            if (DrawData.GraphicLayer.Background.Count == 0)
            {
                // The empty list is replaced by a new one holding exactly one FillSetting, so
                // index 0 below is always valid.
                DrawData.GraphicLayer.Background = new sydetro.Type.HwCommList<FillSetting>(null)
                {
                    new FillSetting()
                };
                // The image background starts in image-file fill mode. The assignment comes before
                // Init_FillSetting, so anything that call writes to the fill from the reference
                // entries is applied after it.
                DrawData.GraphicLayer.Background[0].FillMode = FillMode.NormalImageFile;

                // Configures only element 0 using the IMAGE_BASE_FILL_* keys. The key list,
                // including the three null entries in the same positions, matches the call in
                // Trans_DrawImage; the two must change together or init and transfer will read
                // different entries.
                PropertySetFunc.Init_FillSetting(Pdata,
                    DrawData.GraphicLayer.Background[0],
                    DrawDataRefs,
                    ReferenceFileFunc.IMAGE_BASE_FILL_GROUPBOX,
                    ReferenceFileFunc.IMAGE_BASE_FILL_TYPE,
                    ReferenceFileFunc.IMAGE_BASE_FILL_SOLIDFILL,
                    ReferenceFileFunc.IMAGE_BASE_FILL_GRADIENT,
                    ReferenceFileFunc.IMAGE_BASE_FILL_PATTERN,
                    ReferenceFileFunc.IMAGE_BASE_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.IMAGE_BASE_FILL_PATTERNBACKCOLOR,
                    ReferenceFileFunc.IMAGE_BASE_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.IMAGE_BASE_FILL_IMAGEIMAGESTRECH,
                    ReferenceFileFunc.IMAGE_BASE_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.IMAGE_BASE_FILL_DEFAULTLIBESTRECH,
                    ReferenceFileFunc.IMAGE_BASE_FILL_IMAGE_PROJECTFIND,
                    ReferenceFileFunc.IMAGE_BASE_FILL_IMAGE_FIND,
                    ReferenceFileFunc.IMAGE_BASE_FILL_VECTOR_PROJECTFIND,
                    ReferenceFileFunc.IMAGE_BASE_FILL_VECTOR_FIND,
                    ReferenceFileFunc.IMAGE_BASE_FILL_GIF_PROJECTFIND,
                    ReferenceFileFunc.IMAGE_BASE_FILL_GIF_FIND,
                    ReferenceFileFunc.IMAGE_BASE_FILL_GIF_EDIT,
                    ReferenceFileFunc.IMAGE_BASE_FILL_DEFALUTLIB,
                    ReferenceFileFunc.IMAGE_BASE_FILL_PART_PROJECTFIND,
                    ReferenceFileFunc.IMAGE_BASE_FILL_PART_FIND,
                    null,
                    null,
                    null,
                    ReferenceFileFunc.IMAGE_BASE_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.IMAGE_BASE_FILL_MASK_TYPE,
                    ReferenceFileFunc.IMAGE_BASE_FILL_MASK_PATTERN,
                    ReferenceFileFunc.IMAGE_BASE_FILL_BLINK_GROUPBOX,
                    ReferenceFileFunc.IMAGE_BASE_FILL_BLINK_USEED,
                    ReferenceFileFunc.IMAGE_BASE_FILL_BLINK_SPEED);
            }

            // As with the background, only an empty outline list is replaced, so an existing
            // outline keeps all its lines and settings.
            if (DrawData.GraphicLayer.OutLine.Count == 0)
            {
                // New single-entry list, so OutLine[0] exists for the assignment and the Init call
                // that follow.
                DrawData.GraphicLayer.OutLine = new sydetro.Type.HwCommList<LineSetting>(null)
                {
                    new LineSetting()
                };
                // The outline line is switched on before Init_LineSetting runs, so this is its
                // state going into that call.
                DrawData.GraphicLayer.OutLine[0].LineUse = true;

                // Uses the IMAGE_BACK_FREAME_* keys, the same eight, in the same order, that
                // Trans_DrawImage passes to TransFunc_LineSetting.
                PropertySetFunc.Init_LineSetting(Pdata,
                    DrawData.GraphicLayer.OutLine[0],
                    DrawDataRefs,
                    ReferenceFileFunc.IMAGE_BACK_FREAME_USELINE,
                    ReferenceFileFunc.IMAGE_BACK_FREAME_COLOR,
                    ReferenceFileFunc.IMAGE_BACK_FREAME_THICKNESS,
                    ReferenceFileFunc.IMAGE_BACK_FREAME_DASH,
                    ReferenceFileFunc.IMAGE_BACK_FREAME_LINESTYLE,
                    ReferenceFileFunc.IMAGE_BACK_FREAME_BLINK_GROUPBOX,
                    ReferenceFileFunc.IMAGE_BACK_FREAME_BLINK_USEED,
                    ReferenceFileFunc.IMAGE_BACK_FREAME_BLINK_SPEED);
            }

            // Character settings follow the same rule: only an empty list gets a default entry.
            if (DrawData.GraphicLayer.Char.Count == 0)
            {
                // Unlike fill and line, the entry is not made with a constructor but comes from
                // CoreCharSettingFontType, built from Pdata with ModelFontKinds.ALL.
                DrawData.GraphicLayer.Char = new sydetro.Type.HwCommList<CharSetting>(null)
                {
                    PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL)
                };

                // UseChar is not set here, unlike in init_DrawText, so the image's text layer
                // keeps whatever CoreCharSettingFontType returned before Init_CharSetting runs.
                // The keys come in three runs: vector font settings, bitmap font settings and
                // blink settings, the same order as in Trans_DrawImage.
                PropertySetFunc.Init_CharSetting(Pdata,
                    DrawData.GraphicLayer.Char[0],
                    DrawDataRefs,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_USEED,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_FONTTYPE,

                    ReferenceFileFunc.IMAGE_CHAR_BASE_VETOR_DATATYPE,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_VETOR_FONTNAME,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_VETOR_FONTSIZE,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_VETOR_FONTHSTRECH,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_VETOR_FONTFORECOLOR,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_VETOR_FONTBACKCOLOR,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_VETOR_HORI,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_VETOR_VERTI,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_VETOR_BOLD,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_VETOR_FONTITALIC,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_VETOR_STRIKETHOUGHT,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_VETOR_UNDERLINE,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_VETOR_MARGIN,

                    ReferenceFileFunc.IMAGE_CHAR_BASE_BITMAP_DATATYPE,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_BITMAP_FONTNAME,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_BITMAP_FONTSIZEX,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_BITMAP_FONTSIZEY,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_BITMAP_FONTFORECOLOR,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_BITMAP_HORI,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_BITMAP_VERTI,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_BITMAP_MARGIN,

                    ReferenceFileFunc.IMAGE_CHAR_BASE_BLINK_GROUPBOX,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_BLINK_USEED,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_BLINK_SPEED);
            }

            // FigureEffects is a single object, not a list, so here the test is for null rather
            // than for an empty list.
            if (DrawData.GraphicLayer.FigureEffects is null)
            {
                // A new CommonEffect is made only when none exists; an existing one is never
                // replaced.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();

                // Shadow keys first, then blink keys; Trans_DrawImage passes this same sequence to
                // TransFunc_CommonEffect.
                PropertySetFunc.Init_CommonEffect(Pdata,
                    DrawData.GraphicLayer.FigureEffects,
                    DrawDataRefs,
                    ReferenceFileFunc.IMAGE_COMMEFFECT_SHADOW_USED,
                    ReferenceFileFunc.IMAGE_COMMEFFECT_SHADOW_GROUPBOX,
                    ReferenceFileFunc.IMAGE_COMMEFFECT_SHADOW_COLOR,
                    ReferenceFileFunc.IMAGE_COMMEFFECT_SHADOW_DISTANCE,
                    ReferenceFileFunc.IMAGE_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.IMAGE_COMMEFFECT_BLINK_GROUPBOX,
                    ReferenceFileFunc.IMAGE_COMMEFFECT_BLINK_USEED,
                    ReferenceFileFunc.IMAGE_COMMEFFECT_BLINK_SPEED);
            }

            // Animation is created only when null, so animation settings already on the object are
            // kept.
            if (DrawData.Animation is null)
            {
                // The layer is assigned before AnimationSettingRef is called, so the helper works
                // on the instance now stored in DrawData.
                DrawData.Animation = new AnimaionLayer();

                // Two groups of seven keys, move then rotate, each giving group, used, speed,
                // repeat, device types, direction type and max count. Trans_DrawImage passes the
                // same fourteen keys to AnimationSettingTrans.
                AnimationSettingRef(Pdata,
                    DrawData.Animation,
                    DrawDataRefs,

                    ReferenceFileFunc.IMAGE_ANIMATION_MOVE_GROUP,
                    ReferenceFileFunc.IMAGE_ANIMATION_MOVE_USEED,
                    ReferenceFileFunc.IMAGE_ANIMATION_MOVE_SPEED,
                    ReferenceFileFunc.IMAGE_ANIMATION_MOVE_REPEAT,
                    ReferenceFileFunc.IMAGE_ANIMATION_MOVE_DEVICETYPES,
                    ReferenceFileFunc.IMAGE_ANIMATION_MOVE_DIRECTTYPE,
                    ReferenceFileFunc.IMAGE_ANIMATION_MOVE_MAXCOUNT,

                    ReferenceFileFunc.IMAGE_ANIMATION_ROTATE_GROUP,
                    ReferenceFileFunc.IMAGE_ANIMATION_ROTATE_USEED,
                    ReferenceFileFunc.IMAGE_ANIMATION_ROTATE_SPEED,
                    ReferenceFileFunc.IMAGE_ANIMATION_ROTATE_REPEAT,
                    ReferenceFileFunc.IMAGE_ANIMATION_ROTATE_DEVICETYPES,
                    ReferenceFileFunc.IMAGE_ANIMATION_ROTATE_DIRECTTYPE,
                    ReferenceFileFunc.IMAGE_ANIMATION_ROTATE_MAXCOUNT);
            }
        }

        /// <summary>
        /// Re-applies the reference entries to the parts of an image that already exist, using the
        /// same key sets as init_DrawImage. It creates nothing, so a part that is missing is
        /// skipped. GraphicLayer and its three lists must be non-null or the first access throws.
        /// </summary>
        public static void Trans_DrawImage(ProjectData Pdata, System.Collections.Generic.SortedList<string, ReferenceStruct> DrawDataRefs, ref DrawImage DrawData)
        {
            // Only Background[0] is passed to the helper; any further fill entries in the list are
            // left alone.
            if (DrawData.GraphicLayer.Background.Count != 0)
                PropertySetFunc.TransFunc_FillSetting(Pdata,
                    DrawData.GraphicLayer.Background[0],
                    DrawDataRefs,
                    ReferenceFileFunc.IMAGE_BASE_FILL_GROUPBOX,
                    ReferenceFileFunc.IMAGE_BASE_FILL_TYPE,
                    ReferenceFileFunc.IMAGE_BASE_FILL_SOLIDFILL,
                    ReferenceFileFunc.IMAGE_BASE_FILL_GRADIENT,
                    ReferenceFileFunc.IMAGE_BASE_FILL_PATTERN,
                    ReferenceFileFunc.IMAGE_BASE_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.IMAGE_BASE_FILL_PATTERNBACKCOLOR,
                    ReferenceFileFunc.IMAGE_BASE_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.IMAGE_BASE_FILL_IMAGEIMAGESTRECH,
                    ReferenceFileFunc.IMAGE_BASE_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.IMAGE_BASE_FILL_DEFAULTLIBESTRECH,
                    ReferenceFileFunc.IMAGE_BASE_FILL_IMAGE_PROJECTFIND,
                    ReferenceFileFunc.IMAGE_BASE_FILL_IMAGE_FIND,
                    ReferenceFileFunc.IMAGE_BASE_FILL_VECTOR_PROJECTFIND,
                    ReferenceFileFunc.IMAGE_BASE_FILL_VECTOR_FIND,
                    ReferenceFileFunc.IMAGE_BASE_FILL_GIF_PROJECTFIND,
                    ReferenceFileFunc.IMAGE_BASE_FILL_GIF_FIND,
                    ReferenceFileFunc.IMAGE_BASE_FILL_GIF_EDIT,
                    ReferenceFileFunc.IMAGE_BASE_FILL_DEFALUTLIB,
                    ReferenceFileFunc.IMAGE_BASE_FILL_PART_PROJECTFIND,
                    ReferenceFileFunc.IMAGE_BASE_FILL_PART_FIND,
                    null,
                    null,
                    null,
                    ReferenceFileFunc.IMAGE_BASE_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.IMAGE_BASE_FILL_MASK_TYPE,
                    ReferenceFileFunc.IMAGE_BASE_FILL_MASK_PATTERN,
                    ReferenceFileFunc.IMAGE_BASE_FILL_BLINK_GROUPBOX,
                    ReferenceFileFunc.IMAGE_BASE_FILL_BLINK_USEED,
                    ReferenceFileFunc.IMAGE_BASE_FILL_BLINK_SPEED);

            // An empty outline list skips the transfer. Otherwise only OutLine[0] is processed,
            // with the same keys init_DrawImage used.
            if (DrawData.GraphicLayer.OutLine.Count != 0)
                PropertySetFunc.TransFunc_LineSetting(Pdata,
                    DrawData.GraphicLayer.OutLine[0],
                    DrawDataRefs,
                    ReferenceFileFunc.IMAGE_BACK_FREAME_USELINE,
                    ReferenceFileFunc.IMAGE_BACK_FREAME_COLOR,
                    ReferenceFileFunc.IMAGE_BACK_FREAME_THICKNESS,
                    ReferenceFileFunc.IMAGE_BACK_FREAME_DASH,
                    ReferenceFileFunc.IMAGE_BACK_FREAME_LINESTYLE,
                    ReferenceFileFunc.IMAGE_BACK_FREAME_BLINK_GROUPBOX,
                    ReferenceFileFunc.IMAGE_BACK_FREAME_BLINK_USEED,
                    ReferenceFileFunc.IMAGE_BACK_FREAME_BLINK_SPEED);

            // As above, only the first character setting is passed on; an empty Char list means no
            // text settings are transferred.
            if (DrawData.GraphicLayer.Char.Count != 0)
                PropertySetFunc.TransFunc_CharSetting(Pdata,
                    DrawData.GraphicLayer.Char[0],
                    DrawDataRefs,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_USEED,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_FONTTYPE,

                    ReferenceFileFunc.IMAGE_CHAR_BASE_VETOR_DATATYPE,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_VETOR_FONTNAME,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_VETOR_FONTSIZE,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_VETOR_FONTHSTRECH,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_VETOR_FONTFORECOLOR,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_VETOR_FONTBACKCOLOR,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_VETOR_HORI,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_VETOR_VERTI,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_VETOR_BOLD,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_VETOR_FONTITALIC,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_VETOR_STRIKETHOUGHT,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_VETOR_UNDERLINE,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_VETOR_MARGIN,

                    ReferenceFileFunc.IMAGE_CHAR_BASE_BITMAP_DATATYPE,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_BITMAP_FONTNAME,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_BITMAP_FONTSIZEX,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_BITMAP_FONTSIZEY,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_BITMAP_FONTFORECOLOR,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_BITMAP_HORI,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_BITMAP_VERTI,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_BITMAP_MARGIN,

                    ReferenceFileFunc.IMAGE_CHAR_BASE_BLINK_GROUPBOX,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_BLINK_USEED,
                    ReferenceFileFunc.IMAGE_CHAR_BASE_BLINK_SPEED);

            // A null FigureEffects is skipped rather than created, so an image that was never
            // initialized gets no shadow or blink transfer.
            if (!(DrawData.GraphicLayer.FigureEffects is null))
                PropertySetFunc.TransFunc_CommonEffect(Pdata,
                    DrawData.GraphicLayer.FigureEffects,
                    DrawDataRefs,
                    ReferenceFileFunc.IMAGE_COMMEFFECT_SHADOW_USED,
                    ReferenceFileFunc.IMAGE_COMMEFFECT_SHADOW_GROUPBOX,
                    ReferenceFileFunc.IMAGE_COMMEFFECT_SHADOW_COLOR,
                    ReferenceFileFunc.IMAGE_COMMEFFECT_SHADOW_DISTANCE,
                    ReferenceFileFunc.IMAGE_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.IMAGE_COMMEFFECT_BLINK_GROUPBOX,
                    ReferenceFileFunc.IMAGE_COMMEFFECT_BLINK_USEED,
                    ReferenceFileFunc.IMAGE_COMMEFFECT_BLINK_SPEED);

            // The animation transfer runs only when the layer exists, and uses the same fourteen
            // move and rotate keys as the init path.
            if (!(DrawData.Animation is null))
                AnimationSettingTrans(Pdata,
                    DrawData.Animation,
                    DrawDataRefs,

                    ReferenceFileFunc.IMAGE_ANIMATION_MOVE_GROUP,
                    ReferenceFileFunc.IMAGE_ANIMATION_MOVE_USEED,
                    ReferenceFileFunc.IMAGE_ANIMATION_MOVE_SPEED,
                    ReferenceFileFunc.IMAGE_ANIMATION_MOVE_REPEAT,
                    ReferenceFileFunc.IMAGE_ANIMATION_MOVE_DEVICETYPES,
                    ReferenceFileFunc.IMAGE_ANIMATION_MOVE_DIRECTTYPE,
                    ReferenceFileFunc.IMAGE_ANIMATION_MOVE_MAXCOUNT,

                    ReferenceFileFunc.IMAGE_ANIMATION_ROTATE_GROUP,
                    ReferenceFileFunc.IMAGE_ANIMATION_ROTATE_USEED,
                    ReferenceFileFunc.IMAGE_ANIMATION_ROTATE_SPEED,
                    ReferenceFileFunc.IMAGE_ANIMATION_ROTATE_REPEAT,
                    ReferenceFileFunc.IMAGE_ANIMATION_ROTATE_DEVICETYPES,
                    ReferenceFileFunc.IMAGE_ANIMATION_ROTATE_DIRECTTYPE,
                    ReferenceFileFunc.IMAGE_ANIMATION_ROTATE_MAXCOUNT);
        }

        /// <summary>
        /// Follows the same add-only-if-missing pattern as init_DrawImage, using the TEXT_* keys.
        /// It differs in three ways: the character setting is filled in first and has UseChar
        /// turned on, the background gets no preset fill mode, and the fill keys include a
        /// TEXT_BACK_FILL_TEXT_* pair where the image version has IMAGE_BASE_FILL_IMAGE_*.
        /// </summary>
        public static void init_DrawText(ProjectData Pdata, System.Collections.Generic.SortedList<string, ReferenceStruct> DrawDataRefs, ref DrawText DrawData)
        {
            // Creates the graphics layer before any of its members are read, as in init_DrawImage.
            if (DrawData.GraphicLayer is null) DrawData.GraphicLayer = new GraphicsLayer();
            // Angle is created if needed but not set from any reference entry.
            if (DrawData.GraphicLayer.Angle is null) DrawData.GraphicLayer.Angle = new AngleInfo();

            // Count is read without a null check, so Char must be a non-null list; only an empty
            // one is replaced.
            if (DrawData.GraphicLayer.Char.Count == 0)
            {
                // The single default entry comes from CoreCharSettingFontType with the same
                // arguments as the image case, so Char[0] exists below.
                DrawData.GraphicLayer.Char = new sydetro.Type.HwCommList<CharSetting>(null)
                {
                    PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL)
                };
                // Text objects turn character output on before Init_CharSetting runs, which
                // init_DrawImage does not do for images.
                DrawData.GraphicLayer.Char[0].UseChar = true;

                // Vector font, bitmap font and blink keys in the same order as the image character
                // call, but from the TEXT_BASE_* set.
                PropertySetFunc.Init_CharSetting(Pdata,
                    DrawData.GraphicLayer.Char[0],
                    DrawDataRefs,
                    ReferenceFileFunc.TEXT_BASE_USEED,
                    ReferenceFileFunc.TEXT_BASE_FONTTYPE,

                    ReferenceFileFunc.TEXT_BASE_VETOR_DATATYPE,
                    ReferenceFileFunc.TEXT_BASE_VETOR_FONTNAME,
                    ReferenceFileFunc.TEXT_BASE_VETOR_FONTSIZE,
                    ReferenceFileFunc.TEXT_BASE_VETOR_FONTHSTRECH,
                    ReferenceFileFunc.TEXT_BASE_VETOR_FONTFORECOLOR,
                    ReferenceFileFunc.TEXT_BASE_VETOR_FONTBACKCOLOR,
                    ReferenceFileFunc.TEXT_BASE_VETOR_HORI,
                    ReferenceFileFunc.TEXT_BASE_VETOR_VERTI,
                    ReferenceFileFunc.TEXT_BASE_VETOR_BOLD,
                    ReferenceFileFunc.TEXT_BASE_VETOR_FONTITALIC,
                    ReferenceFileFunc.TEXT_BASE_VETOR_STRIKETHOUGHT,
                    ReferenceFileFunc.TEXT_BASE_VETOR_UNDERLINE,
                    ReferenceFileFunc.TEXT_BASE_VETOR_MARGIN,

                    ReferenceFileFunc.TEXT_BASE_BITMAP_DATATYPE,
                    ReferenceFileFunc.TEXT_BASE_BITMAP_FONTNAME,
                    ReferenceFileFunc.TEXT_BASE_BITMAP_FONTSIZEX,
                    ReferenceFileFunc.TEXT_BASE_BITMAP_FONTSIZEY,
                    ReferenceFileFunc.TEXT_BASE_BITMAP_FONTFORECOLOR,
                    ReferenceFileFunc.TEXT_BASE_BITMAP_FONTBACKCOLOR,
                    ReferenceFileFunc.TEXT_BASE_BITMAP_HORI,
                    ReferenceFileFunc.TEXT_BASE_BITMAP_VERTI,
                    ReferenceFileFunc.TEXT_BASE_BITMAP_SAMLLFONTSIZE,
                    ReferenceFileFunc.TEXT_BASE_BITMAP_LARGEFONTSIZE,
                    ReferenceFileFunc.TEXT_BASE_BITMAP_MARGIN,

                    ReferenceFileFunc.TEXT_BASE_BLINK_GROUPBOX,
                    ReferenceFileFunc.TEXT_BASE_BLINK_USEED,
                    ReferenceFileFunc.TEXT_BASE_BLINK_SPEED);
            }

            // An empty background list gets one default fill; a non-empty one is left untouched.
            if (DrawData.GraphicLayer.Background.Count == 0)
            {
                // New list with one FillSetting. No FillMode is assigned before Init_FillSetting,
                // so the fill starts from its constructor values.
                DrawData.GraphicLayer.Background = new sydetro.Type.HwCommList<FillSetting>(null)
                {
                    new FillSetting()
                };

                // Same positions as the image fill call, including the three nulls. The fifth and
                // sixth find keys are TEXT_BACK_FILL_TEXT_PROJECTFIND and
                // TEXT_BACK_FILL_TEXT_FIND.
                PropertySetFunc.Init_FillSetting(Pdata,
                    DrawData.GraphicLayer.Background[0],
                    DrawDataRefs,
                    ReferenceFileFunc.TEXT_BACK_FILL_GROUPBOX,
                    ReferenceFileFunc.TEXT_BACK_FILL_TYPE,
                    ReferenceFileFunc.TEXT_BACK_FILL_SOLIDFILL,
                    ReferenceFileFunc.TEXT_BACK_FILL_GRADIENT,
                    ReferenceFileFunc.TEXT_BACK_FILL_PATTERN,
                    ReferenceFileFunc.TEXT_BACK_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.TEXT_BACK_FILL_PATTERNBACKCOLOR,
                    ReferenceFileFunc.TEXT_BACK_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.TEXT_BACK_FILL_IMAGEIMAGESTRECH,
                    ReferenceFileFunc.TEXT_BACK_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.TEXT_BACK_FILL_DEFAULTLIBESTRECH,
                    ReferenceFileFunc.TEXT_BACK_FILL_TEXT_PROJECTFIND,
                    ReferenceFileFunc.TEXT_BACK_FILL_TEXT_FIND,
                    ReferenceFileFunc.TEXT_BACK_FILL_VECTOR_PROJECTFIND,
                    ReferenceFileFunc.TEXT_BACK_FILL_VECTOR_FIND,
                    ReferenceFileFunc.TEXT_BACK_FILL_GIF_PROJECTFIND,
                    ReferenceFileFunc.TEXT_BACK_FILL_GIF_FIND,
                    ReferenceFileFunc.TEXT_BACK_FILL_GIF_EDIT,
                    ReferenceFileFunc.TEXT_BACK_FILL_DEFALUTLIB,
                    ReferenceFileFunc.TEXT_BACK_FILL_PART_PROJECTFIND,
                    ReferenceFileFunc.TEXT_BACK_FILL_PART_FIND,
                    null,
                    null,
                    null,
                    ReferenceFileFunc.TEXT_BACK_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.TEXT_BACK_FILL_MASK_TYPE,
                    ReferenceFileFunc.TEXT_BACK_FILL_MASK_PATTERN,
                    ReferenceFileFunc.TEXT_BACK_FILL_BLINK_GROUPBOX,
                    ReferenceFileFunc.TEXT_BACK_FILL_BLINK_USEED,
                    ReferenceFileFunc.TEXT_BACK_FILL_BLINK_SPEED);
            }

            // Only an empty outline list is replaced, so existing outline entries survive.
            if (DrawData.GraphicLayer.OutLine.Count == 0)
            {
                DrawData.GraphicLayer.OutLine = new sydetro.Type.HwCommList<LineSetting>(null)
                {
                    new LineSetting()
                };
                // As for images, the outline line is switched on before the Init call.
                DrawData.GraphicLayer.OutLine[0].LineUse = true;

                // Uses the TEXT_BACK_FREAME_* keys in the same eight-key order as the image
                // outline.
                PropertySetFunc.Init_LineSetting(Pdata,
                    DrawData.GraphicLayer.OutLine[0],
                    DrawDataRefs,
                    ReferenceFileFunc.TEXT_BACK_FREAME_USELINE,
                    ReferenceFileFunc.TEXT_BACK_FREAME_COLOR,
                    ReferenceFileFunc.TEXT_BACK_FREAME_THICKNESS,
                    ReferenceFileFunc.TEXT_BACK_FREAME_DASH,
                    ReferenceFileFunc.TEXT_BACK_FREAME_LINESTYLE,
                    ReferenceFileFunc.TEXT_BACK_FREAME_BLINK_GROUPBOX,
                    ReferenceFileFunc.TEXT_BACK_FREAME_BLINK_USEED,
                    ReferenceFileFunc.TEXT_BACK_FREAME_BLINK_SPEED);
            }

            // A FigureEffects object that already exists is left as it is; only null triggers a
            // new one.
            if (DrawData.GraphicLayer.FigureEffects is null)
            {
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();

                // Shadow then blink keys from the TEXT_COMMEFFECT_* set, in the same order as the
                // image effects call.
                PropertySetFunc.Init_CommonEffect(Pdata,
                    DrawData.GraphicLayer.FigureEffects,
                    DrawDataRefs,
                    ReferenceFileFunc.TEXT_COMMEFFECT_SHADOW_USED,
                    ReferenceFileFunc.TEXT_COMMEFFECT_SHADOW_GROUPBOX,
                    ReferenceFileFunc.TEXT_COMMEFFECT_SHADOW_COLOR,
                    ReferenceFileFunc.TEXT_COMMEFFECT_SHADOW_DISTANCE,
                    ReferenceFileFunc.TEXT_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.TEXT_COMMEFFECT_BLINK_GROUPBOX,
                    ReferenceFileFunc.TEXT_COMMEFFECT_BLINK_USEED,
                    ReferenceFileFunc.TEXT_COMMEFFECT_BLINK_SPEED);
            }

            // The animation layer is created and filled only when absent, so existing move and
            // rotate settings are kept.
            if (DrawData.Animation is null)
            {
                DrawData.Animation = new AnimaionLayer();

                // The TEXT_ANIMATION_* keys follow the same move-then-rotate layout of seven keys
                // each as the image animation call.
                AnimationSettingRef(Pdata,
                    DrawData.Animation,
                    DrawDataRefs,

                    ReferenceFileFunc.TEXT_ANIMATION_MOVE_GROUP,
                    ReferenceFileFunc.TEXT_ANIMATION_MOVE_USEED,
                    ReferenceFileFunc.TEXT_ANIMATION_MOVE_SPEED,
                    ReferenceFileFunc.TEXT_ANIMATION_MOVE_REPEAT,
                    ReferenceFileFunc.TEXT_ANIMATION_MOVE_DEVICETYPES,
                    ReferenceFileFunc.TEXT_ANIMATION_MOVE_DIRECTTYPE,
                    ReferenceFileFunc.TEXT_ANIMATION_MOVE_MAXCOUNT,

                    ReferenceFileFunc.TEXT_ANIMATION_ROTATE_GROUP,
                    ReferenceFileFunc.TEXT_ANIMATION_ROTATE_USEED,
                    ReferenceFileFunc.TEXT_ANIMATION_ROTATE_SPEED,
                    ReferenceFileFunc.TEXT_ANIMATION_ROTATE_REPEAT,
                    ReferenceFileFunc.TEXT_ANIMATION_ROTATE_DEVICETYPES,
                    ReferenceFileFunc.TEXT_ANIMATION_ROTATE_DIRECTTYPE,
                    ReferenceFileFunc.TEXT_ANIMATION_ROTATE_MAXCOUNT);
            }
        }   
    }
}
