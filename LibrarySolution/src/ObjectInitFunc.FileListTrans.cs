/*
 * Brings the settings of a graphic file list object into line with a table of reference entries
 * keyed by name, and writes the results back into the object passed by reference. Each scalar
 * setting goes to a checking helper together with its key and its current value, and the returned
 * value is cast back to the setting's own type. Each compound setting follows one pattern. The
 * compound settings are the header fill, the first background fill, the character display, the
 * figure effects, and the common security, interlock and script options. When the sub-object
 * exists, a TransFunc_ helper updates it in place; when it is missing, a new instance is created
 * first and an Init_ helper fills it from the same key list. The two branches pass identical keys
 * in identical order, so a key added to one call must be added to its twin.
 */
namespace LibrarySolution
{
    using sydetro;
    using sydetro.Base;
    using sydetro.Type;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing.Drawing2D;
    using System.Windows;

    /// <summary>
    /// ObjectInitFunc Class.
    /// </summary>
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// DrawDataRefs maps key strings to reference entries and is only read here; every helper
        /// receives it with the ReferenceFileFunc constants that pick its entries. Pdata goes only
        /// to the color, fill, character and effect helpers. GraphicLayer and its Background list
        /// are read without checks, so both must exist on entry. DrawData itself is never
        /// reassigned, only its members. After the call, HeaderFill, FigureEffects and Common are
        /// non-null and Background holds at least one entry.
        /// </summary>
        public static void Trans_GraphicFileList(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicFileList DrawData)
        {
            // The helper's result is cast to int, so a fractional value loses its fraction, for
            // example 12.7 becomes 12. The current count goes in as the last argument.
            DrawData.FileListCount = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICFILELIST_FILELIST_COUNT, DrawDataRefs, DrawData.FileListCount);
            // The enum crosses the helper as an integer: ToInteger converts the current value
            // going in, and the cast maps the returned integer back to FileListOrderby. C# does
            // not check that cast, so an integer with no matching member is stored as it is.
            DrawData.FileListOrderby = (FileListOrderby)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICFILELIST_FILELIST_ORDERBY, DrawDataRefs, DrawData.FileListOrderby.ToInteger());

            // Argument order differs from the number and enum helpers. Here Pdata and the
            // reference table come first and the key comes third, while those helpers take the key
            // first and the table second.
            DrawData.LineColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICFILELIST_SETTING_LINECOLOR, DrawData.LineColor);
            // Same number helper as the count, but the result is narrowed to float to match
            // LineThickness, so any precision beyond float is dropped.
            DrawData.LineThickness = (float)(PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICFILELIST_SETTING_LINETHICKNESS, DrawDataRefs, DrawData.LineThickness));

            // All header keys share the HEADERBACK_FILL prefix, while the background block below
            // uses the BACK_FILL set. A call copied between the two blocks needs every key
            // swapped.
            if (DrawData.HeaderFill != null)
            {
                // The keys are positional, so a key in the wrong slot is read for a different
                // property. Keep this list aligned with the Init_FillSetting call in the else
                // branch.
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.HeaderFill, DrawDataRefs, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_TYPE, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_GRADIENT, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_PATTERN, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_FIND, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_PART_FIND, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_BLINK_SPEED);
            }
            else
            {
                // Inside this branch HeaderFill is always null, so a fresh FillSetting is always
                // created. Init_FillSetting receives the instance as a plain argument and fills it
                // rather than replacing it, so the instance must exist before that call.
                if (DrawData.HeaderFill == null)
                    DrawData.HeaderFill = new FillSetting();

                // Same keys in the same order as the update call above; only the helper differs,
                // so the header fill reads the same reference entries whether it existed or not.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.HeaderFill, DrawDataRefs, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_TYPE, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_GRADIENT, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_PATTERN, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_FIND, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_PART_FIND, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_BLINK_SPEED);
            }


            // Only the first fill in the background list is kept in step with the reference table;
            // entries after index 0 are left untouched by either branch.
            if (DrawData.GraphicLayer.Background.Count != 0)
            {
                // Updates Background[0] in place, so the existing list object and any further
                // entries stay as they were.
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_TYPE, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_GRADIENT, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_PATTERN, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_FIND, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_PART_FIND, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_BLINK_SPEED);
            }
            else
            {
                // An empty list is replaced, not appended to. The new HwCommList is built with a
                // null constructor argument and one default FillSetting, so Background[0] exists
                // for the Init call below and the old empty list is dropped.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>(null)
                {    new FillSetting()
                };
                // Fills the entry just created from the BACK_FILL keys, matching the update call
                // above key for key.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_TYPE, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_GRADIENT, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_PATTERN, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_FIND, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_PART_FIND, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_BLINK_SPEED);

            }




            // One call covers the vector font keys, the bitmap font keys and the blink keys; both
            // branches pass the same CHAR key list in the same order.
            if (DrawData.CharDisplay != null)
            {
                // The existing display is updated in place, so whatever settings it already
                // carries are the starting point the helper works on.
                PropertySetFunc.TransFunc_CharDisplay(Pdata, DrawData.CharDisplay, DrawDataRefs, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_FONTTYPE, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_FONTSIZE, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_FONTHSTRECH, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_FONTFORECOLOR, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_HORI, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_VERTI, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_FONTITALIC, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_STRIKETHOUGHT, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_MARGIN, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_BITMAP_FONTNAME, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_BITMAP_FONTSIZEX, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_BITMAP_FONTSIZEY, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_BITMAP_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_BITMAP_HORI, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_BITMAP_VERTI, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_BITMAP_LARGEFONTSIZE, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_BITMAP_MARGIN, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BLINK_USEED, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BLINK_SPEED);
            }
            else
            {
                // A missing display is not created with new. It is taken from the Display of a
                // font-type setting that the helper builds from Pdata with false and
                // ModelFontKinds.ALL, and the Init call below then writes the reference values
                // into it.
                DrawData.CharDisplay = PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL).Display;
                // Same CHAR keys and order as the update branch, so a new display and an existing
                // one read identical reference entries.
                PropertySetFunc.Init_CharDisplay(Pdata, DrawData.CharDisplay, DrawDataRefs, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_FONTTYPE, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_FONTSIZE, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_FONTHSTRECH, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_FONTFORECOLOR, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_HORI, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_VERTI, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_FONTITALIC, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_STRIKETHOUGHT, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_MARGIN, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_BITMAP_FONTNAME, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_BITMAP_FONTSIZEX, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_BITMAP_FONTSIZEY, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_BITMAP_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_BITMAP_HORI, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_BITMAP_VERTI, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_BITMAP_LARGEFONTSIZE, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_BITMAP_MARGIN, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BLINK_USEED, ReferenceFileFunc.GRAPHICFILELIST_CHAR_BLINK_SPEED);
            }

            // Figure effects combine shadow keys and blink keys; an existing CommonEffect is
            // updated in place.
            if (DrawData.GraphicLayer.FigureEffects != null)
            {
                // The shadow keys come first and the blink keys last, in the same order as the
                // Init_CommonEffect call in the else branch.
                PropertySetFunc.TransFunc_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs, ReferenceFileFunc.GRAPHICFILELIST_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICFILELIST_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICFILELIST_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICFILELIST_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICFILELIST_COMMEFFECT_SHADOW_DIRECT, ReferenceFileFunc.GRAPHICFILELIST_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICFILELIST_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICFILELIST_COMMEFFECT_BLINK_SPEED);
            }
            else
            {
                // A new CommonEffect is stored on the layer before the Init call, because that
                // helper receives the instance and fills it.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs, ReferenceFileFunc.GRAPHICFILELIST_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICFILELIST_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICFILELIST_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICFILELIST_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICFILELIST_COMMEFFECT_SHADOW_DIRECT, ReferenceFileFunc.GRAPHICFILELIST_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICFILELIST_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICFILELIST_COMMEFFECT_BLINK_SPEED);

            }

            // Common holds the security, click, interlock and script options. Six helper calls
            // cover it, and the update and init branches run them in the same order with the same
            // keys.
            if (DrawData.Common != null)
            {
                // This group of helpers takes the reference table first and receives no Pdata;
                // each one reads only its own key group from the table.
                PropertySetFunc.TransFunc_Security_Auth(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICFILELIST_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICFILELIST_OBJECTAUTH_RANK, ReferenceFileFunc.GRAPHICFILELIST_OBJECTAUTH_ONLYONECHECK, ReferenceFileFunc.GRAPHICFILELIST_OBJECTAUTH_USESAVEHIDE, ReferenceFileFunc.GRAPHICFILELIST_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICFILELIST_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICFILELIST_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                // Click options have their own group box key. Its constant has no underscore
                // before GROUPBOX, unlike the keys after it, and the name must be used as written.
                PropertySetFunc.TransFunc_Security_ClickOption(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICFILELIST_CLICKOPTIONGROUPBOX, ReferenceFileFunc.GRAPHICFILELIST_CLICKOPTION_USEMINCLICKTIME, ReferenceFileFunc.GRAPHICFILELIST_CLICKOPTION_MINCLICKTIME, ReferenceFileFunc.GRAPHICFILELIST_CLICKOPTION_CONFIRMWINDOW, ReferenceFileFunc.GRAPHICFILELIST_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);
                // Display and control interlocks use parallel key sets that differ only in DISPLAY
                // versus CONTROL, so each helper reads its own group of entries.
                PropertySetFunc.TransFunc_InterLock_Display(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICFILELIST_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICFILELIST_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICFILELIST_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICFILELIST_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICFILELIST_INTERLOCK_DISPLAY_AREANUMBER);
                // Same five-key shape as the display interlock call above, read from the CONTROL
                // group.
                PropertySetFunc.TransFunc_InterLock_Control(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICFILELIST_INTERLOCK_CONTROL_GROUPBOX, ReferenceFileFunc.GRAPHICFILELIST_INTERLOCK_CONTROL_USECONDITION, ReferenceFileFunc.GRAPHICFILELIST_INTERLOCK_CONTROL_TRANSTYPE, ReferenceFileFunc.GRAPHICFILELIST_INTERLOCK_CONTROL_BITNUMBER, ReferenceFileFunc.GRAPHICFILELIST_INTERLOCK_CONTROL_AREANUMBER);
                // Script input and output each take only a group box key and a use key.
                PropertySetFunc.TransFunc_Script_Input(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICFILELIST_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICFILELIST_SCRIPT_INPUT_USE);
                // Last update step; nothing after it in this branch reads or writes Common.
                PropertySetFunc.TransFunc_Script_Output(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICFILELIST_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICFILELIST_SCRIPT_OUTPUT_USE);


            }
            else
            {
                // A new CommonSetting must exist before the six Init calls, all of which write
                // into this same instance.
                DrawData.Common = new CommonSetting();

                // Init counterparts follow, taking the same keys in the same order as the update
                // branch, so Common reads identical entries whether it existed or not.
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICFILELIST_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICFILELIST_OBJECTAUTH_RANK, ReferenceFileFunc.GRAPHICFILELIST_OBJECTAUTH_ONLYONECHECK, ReferenceFileFunc.GRAPHICFILELIST_OBJECTAUTH_USESAVEHIDE, ReferenceFileFunc.GRAPHICFILELIST_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICFILELIST_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICFILELIST_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                PropertySetFunc.Init_Security_ClickOption(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICFILELIST_CLICKOPTIONGROUPBOX, ReferenceFileFunc.GRAPHICFILELIST_CLICKOPTION_USEMINCLICKTIME, ReferenceFileFunc.GRAPHICFILELIST_CLICKOPTION_MINCLICKTIME, ReferenceFileFunc.GRAPHICFILELIST_CLICKOPTION_CONFIRMWINDOW, ReferenceFileFunc.GRAPHICFILELIST_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);
                // Display interlock keys, matching the update call key for key.
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICFILELIST_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICFILELIST_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICFILELIST_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICFILELIST_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICFILELIST_INTERLOCK_DISPLAY_AREANUMBER);
                // Control interlock keys, matching the update call key for key.
                PropertySetFunc.Init_InterLock_Control(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICFILELIST_INTERLOCK_CONTROL_GROUPBOX, ReferenceFileFunc.GRAPHICFILELIST_INTERLOCK_CONTROL_USECONDITION, ReferenceFileFunc.GRAPHICFILELIST_INTERLOCK_CONTROL_TRANSTYPE, ReferenceFileFunc.GRAPHICFILELIST_INTERLOCK_CONTROL_BITNUMBER, ReferenceFileFunc.GRAPHICFILELIST_INTERLOCK_CONTROL_AREANUMBER);
                // Script input needs only its group box key and its use key.
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICFILELIST_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICFILELIST_SCRIPT_INPUT_USE);
                // Final step of the method; after it, every sub-object this method handles has
                // been either updated or initialized from the reference table.
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICFILELIST_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICFILELIST_SCRIPT_OUTPUT_USE);

            }
        }
    }
}
