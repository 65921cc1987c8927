/*
 * Checks a GraphicBitLamp's drawing data section by section: background fill, character, outline,
 * figure effects and common settings, all matched against the entries in DrawDataRefs. For each
 * section, if the object already holds data, the existing items go to the matching
 * PropertySetFunc.TransFunc_* call. If it holds none, fresh default items are created, stored on
 * DrawData and passed to the matching Init_* call. The fill, char and outline sections are
 * two-element lists: element 0 is always paired with the ON_ keys from ReferenceFileFunc and
 * element 1 with the OFF_ keys. DrawData arrives by ref, but the method only assigns its members,
 * never DrawData itself; every call shares DrawDataRefs, and only the graphic-layer calls also get
 * Pdata.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using sydetro.Type;

namespace LibrarySolution
{
    /// <summary>
    /// 图形对象初始化类
    /// </summary>
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// 图形灯数据转运
        /// </summary>
        /// <param name="Pdata">工程数据结构</param>
        /// <param name="DrawData">用户图形灯数据</param>
        public static void Trans_GraphicBitLamp(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicBitLamp DrawData)
        {
            // Background is cast to List<FillSetting> both for the count test and for indexing; an
            // explicit cast like this succeeds at runtime only if the stored object is a
            // List<FillSetting> or derives from it. Unlike FigureEffects and Common below, this
            // member is tested only for being empty, not for null, so it must be non-null on
            // entry. A non-empty list counts as already populated, and this branch reads both
            // index 0 and index 1, so such a list is expected to hold at least two entries.
            if(((List<FillSetting>)DrawData.GraphicLayer.Background).Count != 0)
            {
                // Element 0 of the background list is paired with the ON_BACK_FILL keys. The
                // element itself is passed, not the list, together with Pdata and the shared
                // DrawDataRefs. This key list matches the one given to Init_FillSetting for the
                // same element in the else branch, key for key and in the same order. The
                // arguments are positional, so adding or reordering a key means changing all four
                // fill calls together.
                PropertySetFunc.TransFunc_FillSetting(Pdata, ((List<FillSetting>)DrawData.GraphicLayer.Background)[0], DrawDataRefs, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_GROUPBOX,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_TYPE, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_GRADIENT,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_PATTERN, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_PATTERNFORECOLOR,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_IMAGEIMAGESTRECH,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_PROJECTFIND,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_FIND, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_VECTOR_FIND,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_GIF_EDIT,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_PART_FIND,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_BASESHAPEFLATECOLOR,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_MASK_TYPE,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_BLINK_USEED,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_BLINK_SPEED);
                // Element 1 receives the OFF_BACK_FILL keys, which mirror the ON_ set name for
                // name with ON replaced by OFF. Swapping the indexes or the key sets would pair
                // the ON fill with the OFF entries in DrawDataRefs. The two calls run in order: ON
                // first, then OFF.
                PropertySetFunc.TransFunc_FillSetting(Pdata, ((List<FillSetting>)DrawData.GraphicLayer.Background)[1], DrawDataRefs, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_GROUPBOX,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_TYPE, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_GRADIENT,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_PATTERN, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_PATTERNFORECOLOR,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_IMAGEIMAGESTRECH,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_PROJECTFIND,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_FIND, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_VECTOR_FIND,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_GIF_EDIT,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_PART_FIND,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_BASESHAPEFLATECOLOR,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_MASK_TYPE,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_BLINK_USEED,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_BLINK_SPEED);
            }
            else
            {
                // An empty list is replaced rather than filled in place. A new HwCommList holding
                // two default FillSetting objects is assigned to Background, so the old empty list
                // is no longer referenced by DrawData. After this branch the list has two entries.
                // A later call on the same DrawData, with nothing else altering the list,
                // therefore takes the Trans branch above: Count 0 on entry leads here, and Count 2
                // on the next call leads to the top branch.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>
                {
                    new FillSetting(),
                    new FillSetting()
                };
                // The cast re-reads Background after the assignment, so it indexes the new list
                // just stored, not the old empty one. The new element 0 gets the same ON_BACK_FILL
                // keys the Trans path uses, so both paths address the same reference entries.
                PropertySetFunc.Init_FillSetting(Pdata, ((List<FillSetting>)DrawData.GraphicLayer.Background)[0], DrawDataRefs, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_GROUPBOX,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_TYPE, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_GRADIENT,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_PATTERN, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_PATTERNFORECOLOR,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_IMAGEIMAGESTRECH,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_PROJECTFIND,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_FIND, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_VECTOR_FIND,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_GIF_EDIT,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_PART_FIND,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_BASESHAPEFLATECOLOR,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_MASK_TYPE,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_BLINK_USEED,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_BLINK_SPEED);
                // Element 1 of the new list is handed to Init_FillSetting with the OFF_BACK_FILL
                // keys after element 0 is done, matching the ON-then-OFF order of the Trans
                // branch.
                PropertySetFunc.Init_FillSetting(Pdata, ((List<FillSetting>)DrawData.GraphicLayer.Background)[1], DrawDataRefs, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_GROUPBOX,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_TYPE, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_GRADIENT,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_PATTERN, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_PATTERNFORECOLOR,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_IMAGEIMAGESTRECH,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_PROJECTFIND,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_FIND, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_VECTOR_FIND,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_GIF_EDIT,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_PART_FIND,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_BASESHAPEFLATECOLOR,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_MASK_TYPE,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_BLINK_USEED,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_BLINK_SPEED);
            }

            // The character section follows the background pattern. Char is cast to
            // List<CharSetting> and tested only for being empty, not for null, and a populated
            // list is expected to have entries at both index 0 and index 1. This decision is
            // independent of the background branch, so one section can take the Trans path while
            // another takes the Init path in the same call.
            if(((List<CharSetting>)DrawData.GraphicLayer.Char).Count != 0)
            {
                // Element 0 gets the ON_CHAR_BASE keys. After USEED and FONTTYPE come a VETOR_
                // group, then a BITMAP_ group, then the blink group, in that order. The
                // Init_CharSetting call for element 0 below passes the identical sequence, so any
                // change to this argument list must be copied there.
                PropertySetFunc.TransFunc_CharSetting(Pdata, ((List<CharSetting>)DrawData.GraphicLayer.Char)[0], DrawDataRefs, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_USEED, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_FONTTYPE,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_DATATYPE, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_FONTSIZE,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_FONTHSTRECH, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_FONTFORECOLOR,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_HORI, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_VERTI,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_FONTITALIC, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_MARGIN, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_DATATYPE,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_FONTNAME, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_FONTSIZEX,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_FONTSIZEY, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_HORI, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_VERTI,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_MARGIN,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BLINK_USEED, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BLINK_SPEED);
                // Element 1 gets the OFF_CHAR_BASE keys in the same positional order as the ON
                // set, and this call runs only after the ON call has returned.
                PropertySetFunc.TransFunc_CharSetting(Pdata, ((List<CharSetting>)DrawData.GraphicLayer.Char)[1], DrawDataRefs, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_USEED, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_FONTTYPE,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_DATATYPE, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_FONTSIZE,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_FONTHSTRECH, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_FONTFORECOLOR,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_HORI, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_VERTI,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_FONTITALIC, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_MARGIN, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_DATATYPE,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_FONTNAME, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_FONTSIZEX,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_FONTSIZEY, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_HORI, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_VERTI,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_MARGIN,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BLINK_USEED, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BLINK_SPEED);
            }
            else
            {
                // An empty Char list is swapped for a new HwCommList holding two default
                // CharSetting objects, which gives the ON and OFF slots that the next two lines
                // index.
                DrawData.GraphicLayer.Char = new HwCommList<CharSetting>
                {
                    new CharSetting(),
                    new CharSetting()
                };
                // Init_CharSetting receives the new element 0 with the ON_CHAR_BASE keys, the same
                // ones the Trans branch passes for that index.
                PropertySetFunc.Init_CharSetting(Pdata, ((List<CharSetting>)DrawData.GraphicLayer.Char)[0], DrawDataRefs, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_USEED, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_FONTTYPE,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_DATATYPE, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_FONTSIZE,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_FONTHSTRECH, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_FONTFORECOLOR,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_HORI, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_VERTI,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_FONTITALIC, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_MARGIN, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_DATATYPE,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_FONTNAME, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_FONTSIZEX,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_FONTSIZEY, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_HORI, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_VERTI,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_MARGIN,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BLINK_USEED, ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BLINK_SPEED);
                // Init_CharSetting receives the new element 1 with the OFF_CHAR_BASE keys, keeping
                // the ON-then-OFF order.
                PropertySetFunc.Init_CharSetting(Pdata, ((List<CharSetting>)DrawData.GraphicLayer.Char)[1], DrawDataRefs, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_USEED, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_FONTTYPE,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_DATATYPE, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_FONTSIZE,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_FONTHSTRECH, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_FONTFORECOLOR,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_HORI, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_VERTI,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_FONTITALIC, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_MARGIN, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_DATATYPE,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_FONTNAME, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_FONTSIZEX,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_FONTSIZEY, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_HORI, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_VERTI,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_MARGIN,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BLINK_USEED, ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BLINK_SPEED);
            }

            // Outline settings live in OutLine and use the FREAME key names as they stand. As with
            // the other two lists, only emptiness is tested, and a non-empty list must have
            // entries at index 0 and index 1.
            if(((List<LineSetting>)DrawData.GraphicLayer.OutLine).Count != 0)
            {
                // Element 0 of an existing outline list goes to TransFunc_LineSetting with the
                // ON_BACK_FREAME keys: use flag, color, thickness, dash and line style, then the
                // three blink keys. Unlike the empty-list branch, LineUse is not touched here, so
                // the call receives whatever value the loaded object already carries.
                PropertySetFunc.TransFunc_LineSetting(Pdata, ((List<LineSetting>)DrawData.GraphicLayer.OutLine)[0], DrawDataRefs, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FREAME_USELINE,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FREAME_COLOR, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FREAME_THICKNESS, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FREAME_DASH,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FREAME_LINESTYLE, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FREAME_BLINK_USEED,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FREAME_BLINK_SPEED);
                // Element 1 is paired with the OFF_BACK_FREAME keys; this is the last of the
                // ON/OFF list pairs in the method.
                PropertySetFunc.TransFunc_LineSetting(Pdata, ((List<LineSetting>)DrawData.GraphicLayer.OutLine)[1], DrawDataRefs, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FREAME_USELINE,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FREAME_COLOR, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FREAME_THICKNESS, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FREAME_DASH,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FREAME_LINESTYLE, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FREAME_BLINK_USEED,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FREAME_BLINK_SPEED);
            }
            else
            {
                // An empty OutLine list is replaced with two default LineSetting objects, the ON
                // slot first and the OFF slot second.
                DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting>
                {
                    new LineSetting(),
                    new LineSetting()
                };
                ((List<LineSetting>)DrawData.GraphicLayer.OutLine)[0].LineUse = true;
                // LineUse on element 0 is set to true on the line above, before this call, so
                // Init_LineSetting receives the ON outline with that flag already on. Element 1
                // gets no such assignment and keeps whatever the LineSetting constructor sets.
                // Only a newly created ON outline is forced this way; existing outlines on the
                // Trans path keep their own flag.
                PropertySetFunc.Init_LineSetting(Pdata, ((List<LineSetting>)DrawData.GraphicLayer.OutLine)[0], DrawDataRefs, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FREAME_USELINE,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FREAME_COLOR, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FREAME_THICKNESS, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FREAME_DASH,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FREAME_LINESTYLE, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FREAME_BLINK_USEED,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FREAME_BLINK_SPEED);
                // The OFF outline goes to Init_LineSetting without the LineUse assignment made for
                // element 0. Its OFF_BACK_FREAME keys are in the same order as in the Trans call
                // for index 1.
                PropertySetFunc.Init_LineSetting(Pdata, ((List<LineSetting>)DrawData.GraphicLayer.OutLine)[1], DrawDataRefs, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FREAME_USELINE,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FREAME_COLOR, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FREAME_THICKNESS, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FREAME_DASH,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FREAME_LINESTYLE, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FREAME_BLINK_USEED,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FREAME_BLINK_SPEED);
            }

            // FigureEffects is a single CommonEffect rather than an ON/OFF pair. So this section
            // tests for null instead of for an empty list, and it uses one key set (COMMEFFECT_)
            // instead of two.
            if(DrawData.GraphicLayer.FigureEffects != null)
            {
                // An existing CommonEffect is passed directly, with the shadow keys (used flag,
                // group box, color, distance, direction) followed by the blink keys. The
                // Init_CommonEffect call below receives the same keys in the same order.
                PropertySetFunc.TransFunc_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs, ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_SHADOW_USED,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_SHADOW_COLOR,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_SHADOW_DIRECT,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_BLINK_USEED,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_BLINK_SPEED);
            }
            else
            {
                // A missing effect object is created and stored on DrawData before the Init call.
                // The object passed to that call is therefore the same instance DrawData holds
                // afterwards, and FigureEffects is non-null when the method returns.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                // Init_CommonEffect receives the object just assigned, along with Pdata and the
                // shared DrawDataRefs.
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs, ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_SHADOW_USED,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_SHADOW_COLOR,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_SHADOW_DIRECT,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_BLINK_USEED,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_BLINK_SPEED);
            }

            // Common is tested for null, like FigureEffects. The five calls in each branch below
            // take DrawDataRefs first and the CommonSetting second. None of them gets Pdata,
            // unlike every graphic-layer call above.
            if (DrawData.Common != null)
            {
                // The OBJECTAUTH keys cover a group box, rank, a single-check flag, a save-hide
                // flag, and a no-auth-window flag with its window id and button entries; they go
                // with the existing Common object. Each of the five Trans calls in this branch has
                // an Init counterpart in the else branch that uses the same keys.
                PropertySetFunc.TransFunc_Security_Auth(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICBITLAMP_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_OBJECTAUTH_RANK,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OBJECTAUTH_ONLYONECHECK, ReferenceFileFunc.GRAPHICBITLAMP_OBJECTAUTH_USESAVEHIDE, ReferenceFileFunc.GRAPHICBITLAMP_OBJECTAUTH_USENOAUTHWINDOW,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICBITLAMP_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                // Interlock display keys are passed in this order: group box, use-condition flag,
                // trans type, bit number, area number. They go with the same existing Common
                // object.
                PropertySetFunc.TransFunc_InterLock_Display(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICBITLAMP_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_INTERLOCK_DISPLAY_USECONDITION,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICBITLAMP_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICBITLAMP_INTERLOCK_DISPLAY_AREANUMBER);
                // Only a group box key and a use flag are passed for the offset setting, and the
                // same pair appears in Init_Offset_Setting below.
                PropertySetFunc.TransFunc_Offset_Setting(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICBITLAMP_OFFSET_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_OFFSET_USEOFFSET);
                // Script input and script output each take their own GROUPBOX and USE key pair on
                // the same Common object, and input is handled before output in both branches.
                PropertySetFunc.TransFunc_Script_Input(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICBITLAMP_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_SCRIPT_INPUT_USE);
                // Script output is the last step on the populated-Common path; after it the method
                // returns with no further work on DrawData.
                PropertySetFunc.TransFunc_Script_Output(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICBITLAMP_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_SCRIPT_OUTPUT_USE);
            }
            else
            {
                // A new CommonSetting is stored on DrawData first, so all five Init calls that
                // follow work on this one instance. They run in the same order as the Trans calls:
                // security, interlock, offset, script input, script output.
                DrawData.Common = new CommonSetting();
                // Init_Security_Auth receives the same OBJECTAUTH key set as
                // TransFunc_Security_Auth, again with DrawDataRefs ahead of the CommonSetting.
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICBITLAMP_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_OBJECTAUTH_RANK,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OBJECTAUTH_ONLYONECHECK, ReferenceFileFunc.GRAPHICBITLAMP_OBJECTAUTH_USESAVEHIDE, ReferenceFileFunc.GRAPHICBITLAMP_OBJECTAUTH_USENOAUTHWINDOW,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICBITLAMP_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                // The interlock display entries for the new CommonSetting use the same
                // INTERLOCK_DISPLAY keys, in the same order, as the Trans branch.
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICBITLAMP_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_INTERLOCK_DISPLAY_USECONDITION,
                                                  ReferenceFileFunc.GRAPHICBITLAMP_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICBITLAMP_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICBITLAMP_INTERLOCK_DISPLAY_AREANUMBER);
                // The offset setting on the new Common takes only the OFFSET group box and use
                // keys, mirroring TransFunc_Offset_Setting.
                PropertySetFunc.Init_Offset_Setting(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICBITLAMP_OFFSET_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_OFFSET_USEOFFSET);
                // Script input here and script output on the next line mirror the Trans branch
                // order, so both paths touch the common sub-settings in the same sequence.
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICBITLAMP_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_SCRIPT_INPUT_USE);
                // On the Init paths, this final call leaves every section of DrawData non-null,
                // with two entries in each list. On the Trans paths, the existing objects stay in
                // place, since none of those branches reassigns them.
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICBITLAMP_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICBITLAMP_SCRIPT_OUTPUT_USE);
            }
        }
    }
}
