/*
 * Brings one GraphicBitMeg drawing object up to date against a table of property references, one
 * section at a time: the bit condition, the background fills, the character settings, the
 * background outline, the figure effects and the common settings group. Every section has the same
 * shape. When the object already carries data for that section, the data goes through a
 * PropertySetFunc.TransFunc_* call. When the data is empty or null, a fresh default is built first
 * and handed to the matching PropertySetFunc.Init_* call. Both branches of a section pass the same
 * list of ReferenceFileFunc constants with DrawDataRefs, so a key added or renamed in one branch
 * must be mirrored in the other.
 */
using sydetro;
using sydetro.Base;
using sydetro.Type;
using System;
using System.Collections.Generic;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// Runs from top to bottom with no early return, so every section is visited on each call.
        /// A section found empty or null leaves with a new two-slot list or a new object in its
        /// place. DrawData is a ref parameter, so the new Condition value and any replaced list or
        /// object reach the caller's variable even if GraphicBitMeg is a value type. Pdata goes
        /// only to the fill, character, line and effect helpers and to CoreCharSettingFontType. The
        /// common-settings helpers work from DrawDataRefs and DrawData.Common alone.
        /// </summary>
        public static void Trans_GraphicBitMeg(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicBitMeg DrawData)
        {
            // The current Condition goes in as an integer through ToInteger, and whatever integer
            // TransFunc_EnumCheck returns is cast back to BitCondition. A C# cast from int to an
            // enum does not check the range, so any range rule lives in TransFunc_EnumCheck. For
            // example, if ToInteger yields 3, the check receives 3 with the BITCONDITION key, and
            // Condition becomes the BitCondition cast of whatever the check returns.
            DrawData.Condition = (BitCondition)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICBITMEG_BITCONDITION, DrawDataRefs, DrawData.Condition.ToInteger());

            // Only emptiness is tested here, so a non-empty Background is expected to already hold
            // both slots at indexes 0 and 1. Slot 0 is fed from the OFF_BACK_FILL keys and slot 1
            // from the ON_BACK_FILL keys. The keys are passed by position, so reordering any of
            // them would hand it to a different parameter of TransFunc_FillSetting. The list runs
            // through fill type and colours, the image, vector and animated find keys, the
            // base-shape keys, the mask keys and finally the blink keys.
            if (DrawData.GraphicLayer.Background.Count != 0)
            {
                //배경
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.Background[0]
                , DrawDataRefs
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_GROUPBOX
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_TYPE
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_SOLIDFILL
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_GRADIENT
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_PATTERN
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_PATTERNFORECOLOR
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_PATTERNBACKCOLOR
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_DEFAULTLIBRARY
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_IMAGEIMAGESTRECH
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_VECTORIMAGESTRECH
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_DEFAULTLIBESTRECH
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_PROJECTFIND
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_FIND
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_VECTOR_PROJECTFIND
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_VECTOR_FIND
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_GIF_PROJECTFIND
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_GIF_FIND
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_GIF_EDIT
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_DEFALUTLIB
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_PART_PROJECTFIND
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_PART_FIND
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_BASESHAPEFRAMECOLOR
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_BASESHAPEFLATECOLOR
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_BASESHAPETYPE
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_MASK_GROUPBOX
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_MASK_TYPE
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_MASK_PATTERN
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_BLINK_GROUPBOX
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_BLINK_USEED
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_BLINK_SPEED);



                // Second background slot. This is the same call as above with every OFF_BACK_FILL
                // key swapped for its ON_BACK_FILL twin, in the same order. Keeping the two lists
                // in step is what keeps the OFF and ON slots configured alike. If only one list is
                // edited, the two slots end up driven by different sets of references.
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.Background[1]
                , DrawDataRefs
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_GROUPBOX
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_TYPE
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_SOLIDFILL
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_GRADIENT
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_PATTERN
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_PATTERNFORECOLOR
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_PATTERNBACKCOLOR
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_DEFAULTLIBRARY
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_IMAGEIMAGESTRECH
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_VECTORIMAGESTRECH
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_DEFAULTLIBESTRECH
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_PROJECTFIND
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_FIND
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_VECTOR_PROJECTFIND
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_VECTOR_FIND
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_GIF_PROJECTFIND
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_GIF_FIND
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_GIF_EDIT
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_DEFALUTLIB
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_PART_PROJECTFIND
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_PART_FIND
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_BASESHAPEFRAMECOLOR
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_BASESHAPEFLATECOLOR
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_BASESHAPETYPE
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_MASK_GROUPBOX
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_MASK_TYPE
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_MASK_PATTERN
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_BLINK_GROUPBOX
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_BLINK_USEED
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_BLINK_SPEED);
            }
            else
            {
                // An empty Background is replaced by a new list holding two separate FillSetting
                // instances, rather than filled in place. This gives indexes 0 and 1 real entries
                // before the init calls below read them. Because each slot is its own instance,
                // whatever Init_FillSetting writes into slot 0 does not show up in slot 1.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>
                {
                    new FillSetting(),
                    new FillSetting()
                };

                // The new slot 0 receives the OFF_BACK_FILL keys in exactly the order used by the
                // TransFunc_FillSetting call for existing data. As a result, a freshly built
                // object and a loaded one map slot 0 to the same references.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0]
                , DrawDataRefs
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_GROUPBOX
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_TYPE
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_SOLIDFILL
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_GRADIENT
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_PATTERN
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_PATTERNFORECOLOR
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_PATTERNBACKCOLOR
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_DEFAULTLIBRARY
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_IMAGEIMAGESTRECH
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_VECTORIMAGESTRECH
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_DEFAULTLIBESTRECH
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_PROJECTFIND
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_FIND
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_VECTOR_PROJECTFIND
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_VECTOR_FIND
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_GIF_PROJECTFIND
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_GIF_FIND
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_GIF_EDIT
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_DEFALUTLIB
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_PART_PROJECTFIND
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_PART_FIND
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_BASESHAPEFRAMECOLOR
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_BASESHAPEFLATECOLOR
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_BASESHAPETYPE
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_MASK_GROUPBOX
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_MASK_TYPE
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_MASK_PATTERN
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_BLINK_GROUPBOX
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_BLINK_USEED
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_BLINK_SPEED);


                // The new slot 1 receives the ON_BACK_FILL keys, again in the order of the
                // existing-data branch. MASK_PATTERN and BLINK_GROUPBOX sit on one line here, but
                // their positions in the argument list are unchanged.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[1]
                , DrawDataRefs
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_GROUPBOX
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_TYPE
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_SOLIDFILL
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_GRADIENT
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_PATTERN
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_PATTERNFORECOLOR
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_PATTERNBACKCOLOR
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_DEFAULTLIBRARY
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_IMAGEIMAGESTRECH
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_VECTORIMAGESTRECH
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_DEFAULTLIBESTRECH
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_PROJECTFIND
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_FIND
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_VECTOR_PROJECTFIND
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_VECTOR_FIND
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_GIF_PROJECTFIND
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_GIF_FIND
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_GIF_EDIT
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_DEFALUTLIB
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_PART_PROJECTFIND
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_PART_FIND
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_BASESHAPEFRAMECOLOR
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_BASESHAPEFLATECOLOR
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_BASESHAPETYPE
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_MASK_GROUPBOX
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_MASK_TYPE
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_BLINK_GROUPBOX
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_BLINK_USEED
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_BLINK_SPEED);
            }

            // Characters follow the background pattern, with the pairing reversed. Here slot 0 is
            // fed from the ON_CHAR keys and slot 1 from the OFF_CHAR keys, the opposite of
            // Background and OutLine. The init branch below keeps the same reversed pairing.
            // Anyone who reads or writes Char[0] and Char[1] elsewhere has to follow this order.
            // The key list covers vector font settings, bitmap font settings and blink settings,
            // passed by position to TransFunc_CharSetting. As with the background, only emptiness
            // is tested, so a non-empty list is expected to hold both slots.
            if (DrawData.GraphicLayer.Char.Count != 0)
            {
                //글자
                PropertySetFunc.TransFunc_CharSetting(Pdata, DrawData.GraphicLayer.Char[0]
                , DrawDataRefs
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_USEED
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_FONTTYPE
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_DATATYPE
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_FONTNAME
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_FONTSIZE
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_FONTHSTRECH
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_FONTFORECOLOR
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_FONTBACKCOLOR
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_HORI
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_VERTI
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_BOLD
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_FONTITALIC
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_STRIKETHOUGHT
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_UNDERLINE
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_MARGIN
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_DATATYPE
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_FONTNAME
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_FONTSIZEX
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_FONTSIZEY
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_FONTFORECOLOR
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_HORI
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_VERTI
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_MARGIN
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BLINK_GROUPBOX
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BLINK_USEED
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BLINK_SPEED);

                // Slot 1 takes the OFF_CHAR keys, in the same order as the ON_CHAR list for slot
                // 0. Thus each vector, bitmap and blink parameter lines up across the two calls.
                PropertySetFunc.TransFunc_CharSetting(Pdata, DrawData.GraphicLayer.Char[1]
                , DrawDataRefs
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_USEED
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_FONTTYPE
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_DATATYPE
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_FONTNAME
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_FONTSIZE
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_FONTHSTRECH
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_FONTFORECOLOR
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_HORI
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_VERTI
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_BOLD
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_FONTITALIC
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_UNDERLINE
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_MARGIN
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_DATATYPE
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_FONTNAME
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_FONTSIZEX
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_FONTSIZEY
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_HORI
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_VERTI
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_MARGIN
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BLINK_GROUPBOX
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BLINK_USEED
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BLINK_SPEED);
            }
            else
            {
                // An empty Char list is replaced by two settings, each made by its own call to
                // CoreCharSettingFontType with Pdata, false and ModelFontKinds.ALL, not by plain
                // constructors. Each slot therefore starts from whatever that helper builds from
                // the project before Init_CharSetting runs on it. The replacement list holds
                // exactly two entries, so the init calls at indexes 0 and 1 always have a target.
                DrawData.GraphicLayer.Char = new HwCommList<CharSetting>
                {
                    PropertySetFunc.CoreCharSettingFontType(Pdata, false, LibrarySolution.ModelFontKinds.ALL), PropertySetFunc.CoreCharSettingFontType(Pdata, false, LibrarySolution.ModelFontKinds.ALL)
                };

                // The new slot 0 takes the ON_CHAR keys, matching slot 0 in the existing-data
                // branch. A created object and a loaded one therefore agree on which slot is ON.
                PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[0]
                , DrawDataRefs
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_USEED
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_FONTTYPE
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_DATATYPE
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_FONTNAME
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_FONTSIZE
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_FONTHSTRECH
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_FONTFORECOLOR
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_FONTBACKCOLOR
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_HORI
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_VERTI
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_BOLD
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_FONTITALIC
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_STRIKETHOUGHT
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_UNDERLINE
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_MARGIN
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_DATATYPE
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_FONTNAME
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_FONTSIZEX
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_FONTSIZEY
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_FONTFORECOLOR
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_HORI
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_VERTI
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_MARGIN
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BLINK_GROUPBOX
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BLINK_USEED
                , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BLINK_SPEED);

                // The new slot 1 takes the OFF_CHAR keys, matching slot 1 in the existing-data
                // branch and using the same key order as the slot 0 call just above.
                PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[1]
                , DrawDataRefs
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_USEED
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_FONTTYPE
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_DATATYPE
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_FONTNAME
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_FONTSIZE
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_FONTHSTRECH
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_FONTFORECOLOR
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_HORI
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_VERTI
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_BOLD
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_FONTITALIC
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_UNDERLINE
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_MARGIN
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_DATATYPE
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_FONTNAME
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_FONTSIZEX
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_FONTSIZEY
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_HORI
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_VERTI
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_MARGIN
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BLINK_GROUPBOX
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BLINK_USEED
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BLINK_SPEED);
            }

            // Background outline, kept as two LineSetting slots. Slot 0 is keyed by the
            // OFF_BACK_FREAME constants and slot 1 by the ON_BACK_FREAME constants. Each slot
            // carries use-line, colour, thickness, dash, line style and blink keys. As with the
            // other lists, a non-empty OutLine is expected to already hold both slots, because
            // only the count is checked.
            if (DrawData.GraphicLayer.OutLine.Count != 0)
            {
                //배경 테두리
                PropertySetFunc.TransFunc_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0]
                , DrawDataRefs
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FREAME_USELINE
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FREAME_COLOR
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FREAME_THICKNESS
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FREAME_DASH
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FREAME_LINESTYLE
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FREAME_BLINK_GROUPBOX
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FREAME_BLINK_USEED
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FREAME_BLINK_SPEED);

                // Slot 1 uses the same eight-key order as slot 0, with every OFF key replaced by
                // its ON twin.
                PropertySetFunc.TransFunc_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[1]
                , DrawDataRefs
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FREAME_USELINE
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FREAME_COLOR
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FREAME_THICKNESS
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FREAME_DASH
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FREAME_LINESTYLE
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FREAME_BLINK_GROUPBOX
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FREAME_BLINK_USEED
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FREAME_BLINK_SPEED);
            }
            else
            {
                // An empty OutLine is replaced with two fresh LineSetting objects. This way index
                // 0 exists for the LineUse assignment below, and both indexes exist for the init
                // calls.
                DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting>
                {
                    new LineSetting(), new LineSetting()
                };
                // Only the OFF slot is switched on, and this happens before Init_LineSetting runs,
                // so that call sees LineUse already true for slot 0. Slot 1 gets no such preset.
                // It keeps whatever a new LineSetting holds unless Init_LineSetting changes it.
                // Moving this line after the init call would change what that call sees, and could
                // overwrite anything the call set.
                DrawData.GraphicLayer.OutLine[0].LineUse = true;

                // The new slot 0 is initialised from the OFF_BACK_FREAME keys, in the order used
                // by TransFunc_LineSetting for existing data.
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0]
                , DrawDataRefs
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FREAME_USELINE
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FREAME_COLOR
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FREAME_THICKNESS
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FREAME_DASH
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FREAME_LINESTYLE
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FREAME_BLINK_GROUPBOX
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FREAME_BLINK_USEED
                , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FREAME_BLINK_SPEED);

                // The new slot 1 is initialised from the ON_BACK_FREAME keys, keeping the same
                // argument order.
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[1]
                , DrawDataRefs
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FREAME_USELINE
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FREAME_COLOR
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FREAME_THICKNESS
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FREAME_DASH
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FREAME_LINESTYLE
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FREAME_BLINK_GROUPBOX
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FREAME_BLINK_USEED
                , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FREAME_BLINK_SPEED);
            }

            // Effects are a single object, not a two-slot list. The test here is therefore for
            // null rather than for an empty count. The same shadow and blink keys feed both
            // branches: used flag, group box, colour, distance and direction for the shadow, then
            // group box, used flag and speed for blinking.
            if (DrawData.GraphicLayer.FigureEffects != null)
            {
                //효과
                PropertySetFunc.TransFunc_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects
                , DrawDataRefs
                , ReferenceFileFunc.GRAPHICBITMEG_COMMEFFECT_SHADOW_USED
                , ReferenceFileFunc.GRAPHICBITMEG_COMMEFFECT_SHADOW_GROUPBOX
                , ReferenceFileFunc.GRAPHICBITMEG_COMMEFFECT_SHADOW_COLOR
                , ReferenceFileFunc.GRAPHICBITMEG_COMMEFFECT_SHADOW_DISTANCE
                , ReferenceFileFunc.GRAPHICBITMEG_COMMEFFECT_SHADOW_DIRECT
                , ReferenceFileFunc.GRAPHICBITMEG_COMMEFFECT_BLINK_GROUPBOX
                , ReferenceFileFunc.GRAPHICBITMEG_COMMEFFECT_BLINK_USEED
                , ReferenceFileFunc.GRAPHICBITMEG_COMMEFFECT_BLINK_SPEED);
            }
            else
            {
                // A null FigureEffects is replaced with a new CommonEffect before the init call.
                // That call is given the instance now stored on the layer, so its settings land on
                // DrawData rather than on a detached object.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                // The eight keys are passed in the same order as the TransFunc_CommonEffect call
                // for existing effects.
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects
                , DrawDataRefs
                , ReferenceFileFunc.GRAPHICBITMEG_COMMEFFECT_SHADOW_USED
                , ReferenceFileFunc.GRAPHICBITMEG_COMMEFFECT_SHADOW_GROUPBOX
                , ReferenceFileFunc.GRAPHICBITMEG_COMMEFFECT_SHADOW_COLOR
                , ReferenceFileFunc.GRAPHICBITMEG_COMMEFFECT_SHADOW_DISTANCE
                , ReferenceFileFunc.GRAPHICBITMEG_COMMEFFECT_SHADOW_DIRECT
                , ReferenceFileFunc.GRAPHICBITMEG_COMMEFFECT_BLINK_GROUPBOX
                , ReferenceFileFunc.GRAPHICBITMEG_COMMEFFECT_BLINK_USEED
                , ReferenceFileFunc.GRAPHICBITMEG_COMMEFFECT_BLINK_SPEED);
            }

            // For an existing Common, five helpers run in a fixed order: object authorisation,
            // interlock display, offset, script input and script output. Each takes DrawDataRefs
            // first and the CommonSetting second, without Pdata, and each covers its own group of
            // keys. The authorisation group passes seven keys: group box, rank, single-check,
            // save-hide, and three no-auth window keys.
            if (DrawData.Common != null)
            {
                //공통
                PropertySetFunc.TransFunc_Security_Auth( DrawDataRefs, DrawData.Common
                       , ReferenceFileFunc.GRAPHICBITMEG_OBJECTAUTH_GROUPBOX
                       , ReferenceFileFunc.GRAPHICBITMEG_OBJECTAUTH_RANK
                       , ReferenceFileFunc.GRAPHICBITMEG_OBJECTAUTH_ONLYONECHECK
                       , ReferenceFileFunc.GRAPHICBITMEG_OBJECTAUTH_USESAVEHIDE
                       , ReferenceFileFunc.GRAPHICBITMEG_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICBITMEG_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICBITMEG_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                // Interlock display passes five keys: group box, use-condition, transfer type, bit
                // number and area number.
                PropertySetFunc.TransFunc_InterLock_Display(DrawDataRefs, DrawData.Common
                    ,ReferenceFileFunc.GRAPHICBITMEG_INTERLOCK_DISPLAY_GROUPBOX
                    ,ReferenceFileFunc.GRAPHICBITMEG_INTERLOCK_DISPLAY_USECONDITION
                    , ReferenceFileFunc.GRAPHICBITMEG_INTERLOCK_DISPLAY_TRANSTYPE
                    , ReferenceFileFunc.GRAPHICBITMEG_INTERLOCK_DISPLAY_BITNUMBER
                    , ReferenceFileFunc.GRAPHICBITMEG_INTERLOCK_DISPLAY_AREANUMBER);

                // Offset uses only two keys, the group box and the use-offset flag.
                PropertySetFunc.TransFunc_Offset_Setting(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICBITMEG_OFFSET_GROUPBOX
                    , ReferenceFileFunc.GRAPHICBITMEG_OFFSET_USEOFFSET);


                // Script input passes its group box and its use flag.
                PropertySetFunc.TransFunc_Script_Input(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICBITMEG_SCRIPT_INPUT_GROUPBOX
                    , ReferenceFileFunc.GRAPHICBITMEG_SCRIPT_INPUT_USE);

                // Script output mirrors script input with the OUTPUT group box and use keys. It is
                // the last helper in the existing-data branch.
                PropertySetFunc.TransFunc_Script_Output(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICBITMEG_SCRIPT_OUTPUT_GROUPBOX
                    , ReferenceFileFunc.GRAPHICBITMEG_SCRIPT_OUTPUT_USE);
            }
            else
            {
                // A null Common is replaced with a new CommonSetting before any init call runs.
                // The five Init helpers then work on the object now stored on DrawData, in the
                // same order and with the same keys as the TransFunc calls in the branch above.
                DrawData.Common = new CommonSetting();
                //공통
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICBITMEG_OBJECTAUTH_GROUPBOX
                    , ReferenceFileFunc.GRAPHICBITMEG_OBJECTAUTH_RANK
                    , ReferenceFileFunc.GRAPHICBITMEG_OBJECTAUTH_ONLYONECHECK
                    , ReferenceFileFunc.GRAPHICBITMEG_OBJECTAUTH_USESAVEHIDE
                    , ReferenceFileFunc.GRAPHICBITMEG_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICBITMEG_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICBITMEG_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                // Interlock display is initialised from the same five keys as its TransFunc
                // counterpart, in the same order.
                PropertySetFunc.Init_InterLock_Display( DrawDataRefs, DrawData.Common
                   , ReferenceFileFunc.GRAPHICBITMEG_INTERLOCK_DISPLAY_GROUPBOX
                   , ReferenceFileFunc.GRAPHICBITMEG_INTERLOCK_DISPLAY_USECONDITION
                   , ReferenceFileFunc.GRAPHICBITMEG_INTERLOCK_DISPLAY_TRANSTYPE
                   , ReferenceFileFunc.GRAPHICBITMEG_INTERLOCK_DISPLAY_BITNUMBER
                   , ReferenceFileFunc.GRAPHICBITMEG_INTERLOCK_DISPLAY_AREANUMBER);

                // Offset is initialised from the group box and use-offset keys.
                PropertySetFunc.Init_Offset_Setting(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICBITMEG_OFFSET_GROUPBOX
                    , ReferenceFileFunc.GRAPHICBITMEG_OFFSET_USEOFFSET);


                // Script input is initialised from its group box and use keys.
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICBITMEG_SCRIPT_INPUT_GROUPBOX
                    , ReferenceFileFunc.GRAPHICBITMEG_SCRIPT_INPUT_USE);

                // Script output is initialised last, completing the five common groups on the new
                // CommonSetting.
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICBITMEG_SCRIPT_OUTPUT_GROUPBOX
                    , ReferenceFileFunc.GRAPHICBITMEG_SCRIPT_OUTPUT_USE);
            }
        }
    }
}
