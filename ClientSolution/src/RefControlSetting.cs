using System.IO.Ports;
using System.Net.Sockets;
using System.Windows;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Drawing;
using sydetro.Type;

using GarphicDrawingPannelLibrary;
using LibrarySolution;

namespace ClientSolution
{
    /// <summary>
    /// Static helpers that copy default values from a reference table into the property editors of
    /// a drawn object. Each method takes the reference table, a model setting, one editor and a set
    /// of NameValue keys. A key that is null is skipped, so that editor field keeps its current
    /// value. Only the keys the caller supplies are applied.
    /// </summary>
    public static class RefControlSetting
    {
        /// <summary>
        /// Line 용도
        /// </summary>
        public static void LineSetting(
            SortedList<string, ReferenceStruct> FindRefData,
            ModelSetting MData,
            UserLineSetting Control,
            NameValue groupbox, NameValue useline, NameValue color, NameValue thickness, NameValue dash, NameValue style,
            NameValue bgroup, NameValue buse, NameValue bspeed,
            bool option = false, int optionValue = 0)
        {
            // option/optionValue (frmGraphicNLamp passes true, 90) have no field in UserLineSetting
            // to go to, so they are not applied.
            // Each line looks up the value for its key in FindRefData and passes it to the
            // matching setter. A null key skips both the lookup and the setter.
            if (groupbox != null) Control.SETLINE_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, groupbox));
            if (useline != null) Control.SETLINE_USELINE(ReferenceFileFunc.GetRefInfo(FindRefData, useline));
            if (color != null) Control.SETLINE_COLOR(ReferenceFileFunc.GetRefInfo(FindRefData, color));
            if (thickness != null) Control.SETLINE_THICKNESS(ReferenceFileFunc.GetRefInfo(FindRefData, thickness));
            if (dash != null) Control.SETLINE_DASH(ReferenceFileFunc.GetRefInfo(FindRefData, dash));
            if (style != null) Control.SETLINE_LINESTYLE(ReferenceFileFunc.GetRefInfo(FindRefData, style));
            if (bgroup != null) Control.SETBLINK_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, bgroup));
            if (buse != null) Control.SETBLINK_USEED(ReferenceFileFunc.GetRefInfo(FindRefData, buse));
            if (bspeed != null) Control.SETBLINK_SPEED(ReferenceFileFunc.GetRefInfo(FindRefData, bspeed));
        }

        /// <summary>
        /// Line 용도
        /// </summary>
        public static void LineSetting(
            SortedList<string, ReferenceStruct> FindRefData,
            ModelSetting MData,
            UserLineSettingWithGb Control,
            NameValue groupbox, NameValue useline, NameValue color, NameValue thickness, NameValue dash, NameValue style,
            NameValue bgroup, NameValue buse, NameValue bspeed)
        {
            // This is the same sequence as the UserLineSetting overload, applied to the editor
            // variant with a group box.
            if (groupbox != null) Control.SETLINE_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, groupbox));
            if (useline != null) Control.SETLINE_USELINE(ReferenceFileFunc.GetRefInfo(FindRefData, useline));
            if (color != null) Control.SETLINE_COLOR(ReferenceFileFunc.GetRefInfo(FindRefData, color));
            if (thickness != null) Control.SETLINE_THICKNESS(ReferenceFileFunc.GetRefInfo(FindRefData, thickness));
            if (dash != null) Control.SETLINE_DASH(ReferenceFileFunc.GetRefInfo(FindRefData, dash));
            if (style != null) Control.SETLINE_LINESTYLE(ReferenceFileFunc.GetRefInfo(FindRefData, style));
            if (bgroup != null) Control.SETBLINK_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, bgroup));
            if (buse != null) Control.SETBLINK_USEED(ReferenceFileFunc.GetRefInfo(FindRefData, buse));
            if (bspeed != null) Control.SETBLINK_SPEED(ReferenceFileFunc.GetRefInfo(FindRefData, bspeed));
        }
        /// <summary>
        /// Line 용도
        /// </summary>
        public static void LineSetting(
            SortedList<string, ReferenceStruct> FindRefData,
            ModelSetting MData,
            UserProper_LineSetting Control,
            NameValue groupbox, NameValue useline, NameValue color, NameValue thickness, NameValue dash, NameValue style,
            NameValue bgroup, NameValue buse, NameValue bspeed)
        {
            // This is the same sequence as the UserLineSetting overload, applied to the
            // property-panel line editor.
            if (groupbox != null) Control.SETLINE_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, groupbox));
            if (useline != null) Control.SETLINE_USELINE(ReferenceFileFunc.GetRefInfo(FindRefData, useline));
            if (color != null) Control.SETLINE_COLOR(ReferenceFileFunc.GetRefInfo(FindRefData, color));
            if (thickness != null) Control.SETLINE_THICKNESS(ReferenceFileFunc.GetRefInfo(FindRefData, thickness));
            if (dash != null) Control.SETLINE_DASH(ReferenceFileFunc.GetRefInfo(FindRefData, dash));
            if (style != null) Control.SETLINE_LINESTYLE(ReferenceFileFunc.GetRefInfo(FindRefData, style));
            if (bgroup != null) Control.SETBLINK_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, bgroup));
            if (buse != null) Control.SETBLINK_USEED(ReferenceFileFunc.GetRefInfo(FindRefData, buse));
            if (bspeed != null) Control.SETBLINK_SPEED(ReferenceFileFunc.GetRefInfo(FindRefData, bspeed));
        }
        /// <summary>
        /// DoubleLine 용도
        /// </summary>
        public static void LineSetting(
            SortedList<string, ReferenceStruct> FindRefData,
            ModelSetting MData,
            bool isOn,
            UserDoubleLineSetting Control,
            NameValue groupbox, NameValue useline, NameValue color, NameValue thickness, NameValue dash, NameValue style,
            NameValue bgroup, NameValue buse, NameValue bspeed)
        {
            // This overload edits only one half of the double line editor. When isOn is true, the
            // keys go to the ON half. Otherwise they go to the OFF half. To fill both halves, call
            // it twice with different isOn values.
            if (isOn == true)
            {
                // The ON half goes through the UserLineSetting overload, so the same rule applies:
                // a null key leaves its field unchanged.
                LineSetting(FindRefData,MData, Control.UserON,
                    groupbox, useline, color, thickness, dash, style,
                    bgroup, buse, bspeed);
            }
            else
            {
                // The OFF half receives the same set of keys as the ON half. Any difference
                // between the two halves has to come from the keys the caller passes.
                LineSetting(FindRefData, MData, Control.UserOFF,
                   groupbox, useline, color, thickness, dash, style,
                   bgroup, buse, bspeed);
            }
        }



        /// <summary>
        /// Point 용도
        /// </summary>
        public static void PointSetting(
            SortedList<string, ReferenceStruct> FindRefData,
            ModelSetting MData,
            UserPointSetting Control,
            NameValue groupbox, NameValue StartColor, NameValue StartShape,
            NameValue EndColor, NameValue EndShape)
        {
            // The start and end point values are applied independently. Giving only one side
            // leaves the other side as it was.
            if (groupbox != null) Control.SETPOINT_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, groupbox));
            if (StartColor != null) Control.SETPOINT_STARTCOLOR(ReferenceFileFunc.GetRefInfo(FindRefData, StartColor));
            if (StartShape != null) Control.SETPOINT_STARTSHAPE(ReferenceFileFunc.GetRefInfo(FindRefData, StartShape));
            if (EndColor != null) Control.SETPOINT_ENDCOLOR(ReferenceFileFunc.GetRefInfo(FindRefData, EndColor));
            if (EndShape != null) Control.SETPOINT_ENDSHAPE(ReferenceFileFunc.GetRefInfo(FindRefData, EndShape));
        }

        /// <summary>
        /// FillPattern 용도
        /// </summary>
        public static void FillSetting
            (   SortedList<string, ReferenceStruct> FindRefData,
                ModelSetting MData,
                UserFillPatternSetting Control,
            NameValue groupbox, NameValue type, NameValue soildfill, NameValue Gradient, NameValue Pattern, NameValue PatternForeColor, NameValue PatternBackColor,
            NameValue DefaultLibrary, NameValue ImageImageStrech, NameValue VectorImageStrech, NameValue DefaultLibeStrech,
            NameValue IMAGE_PROJECTFIND, NameValue IMAGE_FIND,
            NameValue VECTOR_PROJECTFIND, NameValue VECTOR_FIND,
            NameValue GIF_PROJECTFIND, NameValue GIF_FIND, NameValue GIF_EDIT,
            NameValue DEFALUTLIB,
            NameValue PART_PROJECTFIND, NameValue PART_FIND,
            NameValue BASESHAPEFRAMECOLOR,
            NameValue BASESHAPEFLATECOLOR,
            NameValue BASESHAPETYPE,
            NameValue MASK_GROUPBOX,
            NameValue MASK_TYPE,
            NameValue MASK_Pattern,
            NameValue BLINK_GROUPBOX, NameValue BLINK_USEED,
            NameValue BLINK_SPEED,
            bool UseAngleAnimate = false, NameValue ANGLEANIMATE_GROUPBOX = null, NameValue ANGLEANIMATE_USED = null, NameValue ANGLEANIMATE_REF = null)
        {
            // UserFillPatternSetting has no angle-animation editor, so the ANGLEANIMATE keys
            // (frmGraphicNLamp) have no setter to go to and are not applied.
            // Steps run from top to bottom. When two keys drive the same setter, the later
            // non-null key decides the final value.
            if (groupbox != null) Control.SET_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, groupbox));
            if (type != null) Control.SET_FILLMODE(ReferenceFileFunc.GetRefInfo(FindRefData, type));
            if (soildfill != null) Control.SET_SOLIDFILL(ReferenceFileFunc.GetRefInfo(FindRefData, soildfill));
            if (Gradient != null) Control.SET_Gradient(ReferenceFileFunc.GetRefInfo(FindRefData, Gradient));
            if (Pattern != null) Control.SET_Pattern(ReferenceFileFunc.GetRefInfo(FindRefData, Pattern));
            if (PatternForeColor != null) Control.SET_PatternForeColor(ReferenceFileFunc.GetRefInfo(FindRefData, PatternForeColor));
            if (PatternBackColor != null) Control.SET_PatternBackColor(ReferenceFileFunc.GetRefInfo(FindRefData, PatternBackColor));
            // DefaultLibrary and DEFALUTLIB both feed SET_DEFALUTLIB. When both are given, the
            // later key, DEFALUTLIB, wins.
            if (DefaultLibrary != null) Control.SET_DEFALUTLIB(ReferenceFileFunc.GetRefInfo(FindRefData, DefaultLibrary));
            if (ImageImageStrech != null) Control.SET_ImageImageStrech(ReferenceFileFunc.GetRefInfo(FindRefData, ImageImageStrech));
            if (VectorImageStrech != null) Control.SET_VectorImageStrech(ReferenceFileFunc.GetRefInfo(FindRefData, VectorImageStrech));
            if (DefaultLibeStrech != null) Control.SET_DefaultLibeStrech(ReferenceFileFunc.GetRefInfo(FindRefData, DefaultLibeStrech));
            if (IMAGE_PROJECTFIND != null) Control.SET_IMAGE_PROJECTFIND(ReferenceFileFunc.GetRefInfo(FindRefData, IMAGE_PROJECTFIND));
            if (IMAGE_FIND != null) Control.SET_IMAGE_FIND(ReferenceFileFunc.GetRefInfo(FindRefData, IMAGE_FIND));
            if (VECTOR_PROJECTFIND != null) Control.SET_VECTOR_PROJECTFIND(ReferenceFileFunc.GetRefInfo(FindRefData, VECTOR_PROJECTFIND));
            if (VECTOR_FIND != null) Control.SET_VECTOR_FIND(ReferenceFileFunc.GetRefInfo(FindRefData, VECTOR_FIND));
            if (GIF_PROJECTFIND != null) Control.SET_GIF_PROJECTFIND(ReferenceFileFunc.GetRefInfo(FindRefData, GIF_PROJECTFIND));
            if (GIF_FIND != null) Control.SET_GIF_FIND(ReferenceFileFunc.GetRefInfo(FindRefData, GIF_FIND));
            if (GIF_EDIT != null) Control.SET_GIF_EDIT(ReferenceFileFunc.GetRefInfo(FindRefData, GIF_EDIT));
            if (DEFALUTLIB != null) Control.SET_DEFALUTLIB(ReferenceFileFunc.GetRefInfo(FindRefData, DEFALUTLIB));
            if (PART_PROJECTFIND != null) Control.SET_PART_PROJECTFIND(ReferenceFileFunc.GetRefInfo(FindRefData, PART_PROJECTFIND));
            if (PART_FIND != null) Control.SET_PART_FIND(ReferenceFileFunc.GetRefInfo(FindRefData, PART_FIND));
            if (BASESHAPEFRAMECOLOR != null) Control.SET_BASESHAPEFRAMECOLOR(ReferenceFileFunc.GetRefInfo(FindRefData, BASESHAPEFRAMECOLOR));
            if (BASESHAPEFLATECOLOR != null) Control.SET_BASESHAPEFLATECOLOR(ReferenceFileFunc.GetRefInfo(FindRefData, BASESHAPEFLATECOLOR));
            if (BASESHAPETYPE != null) Control.SET_BASESHAPETYPE(ReferenceFileFunc.GetRefInfo(FindRefData, BASESHAPETYPE));
            if (MASK_GROUPBOX != null) Control.SET_MASK_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, MASK_GROUPBOX));
            if (MASK_TYPE != null) Control.SET_MASK_TYPE(ReferenceFileFunc.GetRefInfo(FindRefData, MASK_TYPE));
            if (MASK_Pattern != null) Control.SET_MASK_Pattern(ReferenceFileFunc.GetRefInfo(FindRefData, MASK_Pattern));
            if (BLINK_GROUPBOX != null) Control.SET_BLINK_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, BLINK_GROUPBOX));
            if (BLINK_USEED != null) Control.SET_BLINK_USEED(ReferenceFileFunc.GetRefInfo(FindRefData, BLINK_USEED));
            if (BLINK_SPEED != null) Control.SET_BLINK_SPEED(ReferenceFileFunc.GetRefInfo(FindRefData, BLINK_SPEED));
        }
        /// <summary>
        /// FillPattern 용도
        /// </summary>
        public static void FillSetting
            (
                SortedList<string, ReferenceStruct> FindRefData,
                ModelSetting MData,
                UserFillPatternSettingWithGb Control,
            NameValue groupbox, NameValue type, NameValue soildfill, NameValue Gradient, NameValue Pattern, NameValue PatternForeColor, NameValue PatternBackColor,
            NameValue DefaultLibrary, NameValue ImageImageStrech, NameValue VectorImageStrech, NameValue DefaultLibeStrech,
            NameValue IMAGE_PROJECTFIND, NameValue IMAGE_FIND,
            NameValue VECTOR_PROJECTFIND, NameValue VECTOR_FIND,
            NameValue GIF_PROJECTFIND, NameValue GIF_FIND, NameValue GIF_EDIT,
            NameValue DEFALUTLIB,
            NameValue PART_PROJECTFIND, NameValue PART_FIND,
            NameValue BASESHAPEFRAMECOLOR,
            NameValue BASESHAPEFLATECOLOR,
            NameValue BASESHAPETYPE,
            NameValue MASK_GROUPBOX,
            NameValue MASK_TYPE,
            NameValue MASK_Pattern,
            NameValue BLINK_GROUPBOX, NameValue BLINK_USEED,
            NameValue BLINK_SPEED)
        {
            // This is the same sequence as the UserFillPatternSetting overload, applied to the
            // fill editor variant with a group box.
            if (groupbox != null) Control.SET_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, groupbox));
            if (type != null) Control.SET_FILLMODE(ReferenceFileFunc.GetRefInfo(FindRefData, type));
            if (soildfill != null) Control.SET_SOLIDFILL(ReferenceFileFunc.GetRefInfo(FindRefData, soildfill));
            if (Gradient != null) Control.SET_Gradient(ReferenceFileFunc.GetRefInfo(FindRefData, Gradient));
            if (Pattern != null) Control.SET_Pattern(ReferenceFileFunc.GetRefInfo(FindRefData, Pattern));
            if (PatternForeColor != null) Control.SET_PatternForeColor(ReferenceFileFunc.GetRefInfo(FindRefData, PatternForeColor));
            if (PatternBackColor != null) Control.SET_PatternBackColor(ReferenceFileFunc.GetRefInfo(FindRefData, PatternBackColor));
            // DefaultLibrary and DEFALUTLIB both feed SET_DEFALUTLIB. When both are given, the
            // later key, DEFALUTLIB, wins.
            if (DefaultLibrary != null) Control.SET_DEFALUTLIB(ReferenceFileFunc.GetRefInfo(FindRefData, DefaultLibrary));
            if (ImageImageStrech != null) Control.SET_ImageImageStrech(ReferenceFileFunc.GetRefInfo(FindRefData, ImageImageStrech));
            if (VectorImageStrech != null) Control.SET_VectorImageStrech(ReferenceFileFunc.GetRefInfo(FindRefData, VectorImageStrech));
            if (DefaultLibeStrech != null) Control.SET_DefaultLibeStrech(ReferenceFileFunc.GetRefInfo(FindRefData, DefaultLibeStrech));
            if (IMAGE_PROJECTFIND != null) Control.SET_IMAGE_PROJECTFIND(ReferenceFileFunc.GetRefInfo(FindRefData, IMAGE_PROJECTFIND));
            if (IMAGE_FIND != null) Control.SET_IMAGE_FIND(ReferenceFileFunc.GetRefInfo(FindRefData, IMAGE_FIND));
            if (VECTOR_PROJECTFIND != null) Control.SET_VECTOR_PROJECTFIND(ReferenceFileFunc.GetRefInfo(FindRefData, VECTOR_PROJECTFIND));
            if (VECTOR_FIND != null) Control.SET_VECTOR_FIND(ReferenceFileFunc.GetRefInfo(FindRefData, VECTOR_FIND));
            if (GIF_PROJECTFIND != null) Control.SET_GIF_PROJECTFIND(ReferenceFileFunc.GetRefInfo(FindRefData, GIF_PROJECTFIND));
            if (GIF_FIND != null) Control.SET_GIF_FIND(ReferenceFileFunc.GetRefInfo(FindRefData, GIF_FIND));
            if (GIF_EDIT != null) Control.SET_GIF_EDIT(ReferenceFileFunc.GetRefInfo(FindRefData, GIF_EDIT));
            if (DEFALUTLIB != null) Control.SET_DEFALUTLIB(ReferenceFileFunc.GetRefInfo(FindRefData, DEFALUTLIB));
            if (PART_PROJECTFIND != null) Control.SET_PART_PROJECTFIND(ReferenceFileFunc.GetRefInfo(FindRefData, PART_PROJECTFIND));
            if (PART_FIND != null) Control.SET_PART_FIND(ReferenceFileFunc.GetRefInfo(FindRefData, PART_FIND));
            if (BASESHAPEFRAMECOLOR != null) Control.SET_BASESHAPEFRAMECOLOR(ReferenceFileFunc.GetRefInfo(FindRefData, BASESHAPEFRAMECOLOR));
            if (BASESHAPEFLATECOLOR != null) Control.SET_BASESHAPEFLATECOLOR(ReferenceFileFunc.GetRefInfo(FindRefData, BASESHAPEFLATECOLOR));
            if (BASESHAPETYPE != null) Control.SET_BASESHAPETYPE(ReferenceFileFunc.GetRefInfo(FindRefData, BASESHAPETYPE));
            if (MASK_GROUPBOX != null) Control.SET_MASK_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, MASK_GROUPBOX));
            if (MASK_TYPE != null) Control.SET_MASK_TYPE(ReferenceFileFunc.GetRefInfo(FindRefData, MASK_TYPE));
            if (MASK_Pattern != null) Control.SET_MASK_Pattern(ReferenceFileFunc.GetRefInfo(FindRefData, MASK_Pattern));
            if (BLINK_GROUPBOX != null) Control.SET_BLINK_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, BLINK_GROUPBOX));
            if (BLINK_USEED != null) Control.SET_BLINK_USEED(ReferenceFileFunc.GetRefInfo(FindRefData, BLINK_USEED));
            if (BLINK_SPEED != null) Control.SET_BLINK_SPEED(ReferenceFileFunc.GetRefInfo(FindRefData, BLINK_SPEED));
        }

        /// <summary>
        /// FillPattern 용도
        /// </summary>
        public static void FillSetting
            (
                SortedList<string, ReferenceStruct> FindRefData,
                ModelSetting MData,
                UserDoubleFillPatternSetting Control,
            NameValue groupbox, NameValue type, NameValue soildfill, NameValue Gradient, NameValue Pattern, NameValue PatternForeColor, NameValue PatternBackColor,
            NameValue DefaultLibrary, NameValue ImageImageStrech, NameValue VectorImageStrech, NameValue DefaultLibeStrech,
            NameValue IMAGE_PROJECTFIND, NameValue IMAGE_FIND,
            NameValue VECTOR_PROJECTFIND, NameValue VECTOR_FIND,
            NameValue GIF_PROJECTFIND, NameValue GIF_FIND, NameValue GIF_EDIT,
            NameValue DEFALUTLIB,
            NameValue PART_PROJECTFIND, NameValue PART_FIND,
            NameValue BASESHAPEFRAMECOLOR,
            NameValue BASESHAPEFLATECOLOR,
            NameValue BASESHAPETYPE,
            NameValue MASK_GROUPBOX,
            NameValue MASK_TYPE,
            NameValue MASK_Pattern,
            NameValue BLINK_GROUPBOX, NameValue BLINK_USEED,
            NameValue BLINK_SPEED)
        {
            // This is the same sequence as the other fill overloads, applied to the double fill
            // pattern editor as one unit. There is no ON/OFF split here.
            if (groupbox != null) Control.SET_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, groupbox));
            if (type != null) Control.SET_FILLMODE(ReferenceFileFunc.GetRefInfo(FindRefData, type));
            if (soildfill != null) Control.SET_SOLIDFILL(ReferenceFileFunc.GetRefInfo(FindRefData, soildfill));
            if (Gradient != null) Control.SET_Gradient(ReferenceFileFunc.GetRefInfo(FindRefData, Gradient));
            if (Pattern != null) Control.SET_Pattern(ReferenceFileFunc.GetRefInfo(FindRefData, Pattern));
            if (PatternForeColor != null) Control.SET_PatternForeColor(ReferenceFileFunc.GetRefInfo(FindRefData, PatternForeColor));
            if (PatternBackColor != null) Control.SET_PatternBackColor(ReferenceFileFunc.GetRefInfo(FindRefData, PatternBackColor));
            // DefaultLibrary and DEFALUTLIB both feed SET_DEFALUTLIB. When both are given, the
            // later key, DEFALUTLIB, wins.
            if (DefaultLibrary != null) Control.SET_DEFALUTLIB(ReferenceFileFunc.GetRefInfo(FindRefData, DefaultLibrary));
            if (ImageImageStrech != null) Control.SET_ImageImageStrech(ReferenceFileFunc.GetRefInfo(FindRefData, ImageImageStrech));
            if (VectorImageStrech != null) Control.SET_VectorImageStrech(ReferenceFileFunc.GetRefInfo(FindRefData, VectorImageStrech));
            if (DefaultLibeStrech != null) Control.SET_DefaultLibeStrech(ReferenceFileFunc.GetRefInfo(FindRefData, DefaultLibeStrech));
            if (IMAGE_PROJECTFIND != null) Control.SET_IMAGE_PROJECTFIND(ReferenceFileFunc.GetRefInfo(FindRefData, IMAGE_PROJECTFIND));
            if (IMAGE_FIND != null) Control.SET_IMAGE_FIND(ReferenceFileFunc.GetRefInfo(FindRefData, IMAGE_FIND));
            if (VECTOR_PROJECTFIND != null) Control.SET_VECTOR_PROJECTFIND(ReferenceFileFunc.GetRefInfo(FindRefData, VECTOR_PROJECTFIND));
            if (VECTOR_FIND != null) Control.SET_VECTOR_FIND(ReferenceFileFunc.GetRefInfo(FindRefData, VECTOR_FIND));
            if (GIF_PROJECTFIND != null) Control.SET_GIF_PROJECTFIND(ReferenceFileFunc.GetRefInfo(FindRefData, GIF_PROJECTFIND));
            if (GIF_FIND != null) Control.SET_GIF_FIND(ReferenceFileFunc.GetRefInfo(FindRefData, GIF_FIND));
            if (GIF_EDIT != null) Control.SET_GIF_EDIT(ReferenceFileFunc.GetRefInfo(FindRefData, GIF_EDIT));
            if (DEFALUTLIB != null) Control.SET_DEFALUTLIB(ReferenceFileFunc.GetRefInfo(FindRefData, DEFALUTLIB));
            if (PART_PROJECTFIND != null) Control.SET_PART_PROJECTFIND(ReferenceFileFunc.GetRefInfo(FindRefData, PART_PROJECTFIND));
            if (PART_FIND != null) Control.SET_PART_FIND(ReferenceFileFunc.GetRefInfo(FindRefData, PART_FIND));
            if (BASESHAPEFRAMECOLOR != null) Control.SET_BASESHAPEFRAMECOLOR(ReferenceFileFunc.GetRefInfo(FindRefData, BASESHAPEFRAMECOLOR));
            if (BASESHAPEFLATECOLOR != null) Control.SET_BASESHAPEFLATECOLOR(ReferenceFileFunc.GetRefInfo(FindRefData, BASESHAPEFLATECOLOR));
            if (BASESHAPETYPE != null) Control.SET_BASESHAPETYPE(ReferenceFileFunc.GetRefInfo(FindRefData, BASESHAPETYPE));
            if (MASK_GROUPBOX != null) Control.SET_MASK_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, MASK_GROUPBOX));
            if (MASK_TYPE != null) Control.SET_MASK_TYPE(ReferenceFileFunc.GetRefInfo(FindRefData, MASK_TYPE));
            if (MASK_Pattern != null) Control.SET_MASK_Pattern(ReferenceFileFunc.GetRefInfo(FindRefData, MASK_Pattern));
            if (BLINK_GROUPBOX != null) Control.SET_BLINK_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, BLINK_GROUPBOX));
            if (BLINK_USEED != null) Control.SET_BLINK_USEED(ReferenceFileFunc.GetRefInfo(FindRefData, BLINK_USEED));
            if (BLINK_SPEED != null) Control.SET_BLINK_SPEED(ReferenceFileFunc.GetRefInfo(FindRefData, BLINK_SPEED));
        }
        /// <summary>
        /// FillPattern 용도
        /// </summary>
        public static void FillSetting(
                SortedList<string, ReferenceStruct> FindRefData,
                ModelSetting MData,
                UserProper_FillSetting Control,
            NameValue groupbox, NameValue type, NameValue soildfill, NameValue Gradient, NameValue Pattern, NameValue PatternForeColor, NameValue PatternBackColor,
            NameValue DefaultLibrary, NameValue ImageImageStrech, NameValue VectorImageStrech, NameValue DefaultLibeStrech,
            NameValue IMAGE_PROJECTFIND, NameValue IMAGE_FIND,
            NameValue VECTOR_PROJECTFIND, NameValue VECTOR_FIND,
            NameValue GIF_PROJECTFIND, NameValue GIF_FIND, NameValue GIF_EDIT,
            NameValue DEFALUTLIB,
            NameValue PART_PROJECTFIND, NameValue PART_FIND,
            NameValue BASESHAPEFRAMECOLOR,
            NameValue BASESHAPEFLATECOLOR,
            NameValue BASESHAPETYPE,
            NameValue MASK_GROUPBOX,
            NameValue MASK_TYPE,
            NameValue MASK_Pattern,
            NameValue BLINK_GROUPBOX, NameValue BLINK_USEED,
            NameValue BLINK_SPEED)
        {
            // This is the same sequence as the other fill overloads, applied to the property-panel
            // fill editor.
            if (groupbox != null) Control.SET_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, groupbox));
            if (type != null) Control.SET_FILLMODE(ReferenceFileFunc.GetRefInfo(FindRefData, type));
            if (soildfill != null) Control.SET_SOLIDFILL(ReferenceFileFunc.GetRefInfo(FindRefData, soildfill));
            if (Gradient != null) Control.SET_Gradient(ReferenceFileFunc.GetRefInfo(FindRefData, Gradient));
            if (Pattern != null) Control.SET_Pattern(ReferenceFileFunc.GetRefInfo(FindRefData, Pattern));
            if (PatternForeColor != null) Control.SET_PatternForeColor(ReferenceFileFunc.GetRefInfo(FindRefData, PatternForeColor));
            if (PatternBackColor != null) Control.SET_PatternBackColor(ReferenceFileFunc.GetRefInfo(FindRefData, PatternBackColor));
            // DefaultLibrary and DEFALUTLIB both feed SET_DEFALUTLIB. When both are given, the
            // later key, DEFALUTLIB, wins.
            if (DefaultLibrary != null) Control.SET_DEFALUTLIB(ReferenceFileFunc.GetRefInfo(FindRefData, DefaultLibrary));
            if (ImageImageStrech != null) Control.SET_ImageImageStrech(ReferenceFileFunc.GetRefInfo(FindRefData, ImageImageStrech));
            if (VectorImageStrech != null) Control.SET_VectorImageStrech(ReferenceFileFunc.GetRefInfo(FindRefData, VectorImageStrech));
            if (DefaultLibeStrech != null) Control.SET_DefaultLibeStrech(ReferenceFileFunc.GetRefInfo(FindRefData, DefaultLibeStrech));
            if (IMAGE_PROJECTFIND != null) Control.SET_IMAGE_PROJECTFIND(ReferenceFileFunc.GetRefInfo(FindRefData, IMAGE_PROJECTFIND));
            if (IMAGE_FIND != null) Control.SET_IMAGE_FIND(ReferenceFileFunc.GetRefInfo(FindRefData, IMAGE_FIND));
            if (VECTOR_PROJECTFIND != null) Control.SET_VECTOR_PROJECTFIND(ReferenceFileFunc.GetRefInfo(FindRefData, VECTOR_PROJECTFIND));
            if (VECTOR_FIND != null) Control.SET_VECTOR_FIND(ReferenceFileFunc.GetRefInfo(FindRefData, VECTOR_FIND));
            if (GIF_PROJECTFIND != null) Control.SET_GIF_PROJECTFIND(ReferenceFileFunc.GetRefInfo(FindRefData, GIF_PROJECTFIND));
            if (GIF_FIND != null) Control.SET_GIF_FIND(ReferenceFileFunc.GetRefInfo(FindRefData, GIF_FIND));
            if (GIF_EDIT != null) Control.SET_GIF_EDIT(ReferenceFileFunc.GetRefInfo(FindRefData, GIF_EDIT));
            if (DEFALUTLIB != null) Control.SET_DEFALUTLIB(ReferenceFileFunc.GetRefInfo(FindRefData, DEFALUTLIB));
            if (PART_PROJECTFIND != null) Control.SET_PART_PROJECTFIND(ReferenceFileFunc.GetRefInfo(FindRefData, PART_PROJECTFIND));
            if (PART_FIND != null) Control.SET_PART_FIND(ReferenceFileFunc.GetRefInfo(FindRefData, PART_FIND));
            if (BASESHAPEFRAMECOLOR != null) Control.SET_BASESHAPEFRAMECOLOR(ReferenceFileFunc.GetRefInfo(FindRefData, BASESHAPEFRAMECOLOR));
            if (BASESHAPEFLATECOLOR != null) Control.SET_BASESHAPEFLATECOLOR(ReferenceFileFunc.GetRefInfo(FindRefData, BASESHAPEFLATECOLOR));
            if (BASESHAPETYPE != null) Control.SET_BASESHAPETYPE(ReferenceFileFunc.GetRefInfo(FindRefData, BASESHAPETYPE));
            if (MASK_GROUPBOX != null) Control.SET_MASK_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, MASK_GROUPBOX));
            if (MASK_TYPE != null) Control.SET_MASK_TYPE(ReferenceFileFunc.GetRefInfo(FindRefData, MASK_TYPE));
            if (MASK_Pattern != null) Control.SET_MASK_Pattern(ReferenceFileFunc.GetRefInfo(FindRefData, MASK_Pattern));
            if (BLINK_GROUPBOX != null) Control.SET_BLINK_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, BLINK_GROUPBOX));
            if (BLINK_USEED != null) Control.SET_BLINK_USEED(ReferenceFileFunc.GetRefInfo(FindRefData, BLINK_USEED));
            if (BLINK_SPEED != null) Control.SET_BLINK_SPEED(ReferenceFileFunc.GetRefInfo(FindRefData, BLINK_SPEED));
        }


        /// <summary>
        /// FillPattern 용도
        /// </summary>
        public static void FillSetting(
            SortedList<string, ReferenceStruct> FindRefData,
            ModelSetting MData,
            bool isOn,
            UserDoubleFillSetting Control,
            NameValue groupbox, NameValue type, NameValue soildfill, NameValue Gradient, NameValue Pattern, NameValue PatternForeColor, NameValue PatternBackColor,
            NameValue DefaultLibrary, NameValue ImageImageStrech, NameValue VectorImageStrech, NameValue DefaultLibeStrech,
            NameValue IMAGE_PROJECTFIND, NameValue IMAGE_FIND,
            NameValue VECTOR_PROJECTFIND, NameValue VECTOR_FIND,
            NameValue GIF_PROJECTFIND, NameValue GIF_FIND, NameValue GIF_EDIT,
            NameValue DEFALUTLIB,
            NameValue PART_PROJECTFIND, NameValue PART_FIND,
            NameValue BASESHAPEFRAMECOLOR,
            NameValue BASESHAPEFLATECOLOR,
            NameValue BASESHAPETYPE,
            NameValue MASK_GROUPBOX,
            NameValue MASK_TYPE,
            NameValue MASK_Pattern,
            NameValue BLINK_GROUPBOX, NameValue BLINK_USEED,
            NameValue BLINK_SPEED)
        {
            // This overload edits only one half of the double fill editor. When isOn is true, the
            // keys go to userON. Otherwise they go to UserOFF. To fill both halves, call it twice.
            if (isOn == true)
            {
                // The keys are forwarded in the same order as this method's own parameter list.
                // The callee binds them by position, so reordering either parameter list would
                // send values to the wrong setters without any compiler error, because every key
                // is a NameValue.
                FillSetting(FindRefData,MData, Control.userON,
            groupbox, type, soildfill, Gradient, Pattern, PatternForeColor, PatternBackColor,
            DefaultLibrary, ImageImageStrech, VectorImageStrech, DefaultLibeStrech,
            IMAGE_PROJECTFIND, IMAGE_FIND,
            VECTOR_PROJECTFIND, VECTOR_FIND,
            GIF_PROJECTFIND, GIF_FIND, GIF_EDIT,
            DEFALUTLIB,
            PART_PROJECTFIND, PART_FIND,
            BASESHAPEFRAMECOLOR,
            BASESHAPEFLATECOLOR,
            BASESHAPETYPE,
             MASK_GROUPBOX,
            MASK_TYPE,
            MASK_Pattern,
            BLINK_GROUPBOX, BLINK_USEED,
            BLINK_SPEED);
            
            }
            else
            {
                // The OFF half receives exactly the same keys as the ON half, in the same
                // positional order.
                FillSetting(FindRefData, MData, Control.UserOFF,
               groupbox, type, soildfill, Gradient, Pattern, PatternForeColor, PatternBackColor,
            DefaultLibrary, ImageImageStrech, VectorImageStrech, DefaultLibeStrech,
            IMAGE_PROJECTFIND, IMAGE_FIND,
            VECTOR_PROJECTFIND, VECTOR_FIND,
            GIF_PROJECTFIND, GIF_FIND, GIF_EDIT,
            DEFALUTLIB,
            PART_PROJECTFIND, PART_FIND,
            BASESHAPEFRAMECOLOR,
            BASESHAPEFLATECOLOR,
            BASESHAPETYPE,
             MASK_GROUPBOX,
            MASK_TYPE,
            MASK_Pattern,
            BLINK_GROUPBOX, BLINK_USEED,
            BLINK_SPEED);
            }
        }


        /// <summary>
        /// CHARCTER 용도
        /// </summary>
        public static void CharSetting(                SortedList<string, ReferenceStruct> FindRefData,
            ModelSetting MData,
            UserCharSetting Control,
            NameValue CHAR_USEED, NameValue CHAR_FONTTYPE,
            NameValue CHAR_VETOR_DATATYPE, NameValue CHAR_VETOR_FONTNAME, NameValue CHAR_VETOR_FONTSIZE, NameValue CHAR_VETOR_FONTHSTRECH, NameValue CHAR_VETOR_FONTFORECOLOR, NameValue CHAR_VETOR_FONTBACKCOLOR, NameValue CHAR_VETOR_HORI, NameValue CHAR_VETOR_VERTI, NameValue CHAR_VETOR_BOLD, NameValue CHAR_VETOR_FONTITALIC, NameValue CHAR_VETOR_STRIKETHOUGHT, NameValue CHAR_VETOR_UNDERLINE, NameValue CHAR_VETOR_MARGIN,
            NameValue CHAR_BITMAP_DATATYPE, NameValue CHAR_BITMAP_FONTNAME, NameValue CHAR_BITMAP_FONTSIZEX, NameValue CHAR_BITMAP_FONTSIZEY, NameValue CHAR_BITMAP_FONTFORECOLOR, NameValue CHAR_BITMAP_FONTBACKCOLOR, NameValue CHAR_BITMAP_HORI, NameValue CHAR_BITMAP_VERTI, NameValue CHAR_BITMAP_SAMLLFONTSIZE, NameValue CHAR_BITMAP_LARGEFONTSIZE, NameValue CHAR_BITMAP_MARGIN,
            NameValue CHAR_BLINK_GROUPBOX, NameValue CHAR_BLINK_USEED, NameValue CHAR_SPEED)
        {
            // The enable flag is applied first, and then the vector font values and the bitmap
            // font values. Both font groups are filled when their keys are given, whatever font
            // type is selected.
            if (CHAR_USEED != null) Control.SET_CHAR_USEED(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_USEED));
            // From this step on, the values go to the inner userchar editor rather than to Control
            // itself. Only the enable flag above is set on the outer control.
            if (CHAR_FONTTYPE != null) Control.userchar.SET_CHAR_BASE_FONTTYPE(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_FONTTYPE));
            if (CHAR_VETOR_DATATYPE != null) Control.userchar.SET_CHAR_VETOR_DATATYPE(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_DATATYPE));
            if (CHAR_VETOR_FONTNAME != null) Control.userchar.SET_CHAR_VETOR_FONTNAME(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_FONTNAME));
            if (CHAR_VETOR_FONTSIZE != null) Control.userchar.SET_CHAR_VETOR_FONTSIZE(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_FONTSIZE));
            if (CHAR_VETOR_FONTHSTRECH != null) Control.userchar.SET_CHAR_VETOR_FONTHSTRECH(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_FONTHSTRECH));
            if (CHAR_VETOR_FONTFORECOLOR != null) Control.userchar.SET_CHAR_VETOR_FONTFORECOLOR(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_FONTFORECOLOR));
            if (CHAR_VETOR_FONTBACKCOLOR != null) Control.userchar.SET_CHAR_VETOR_FONTBACKCOLOR(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_FONTBACKCOLOR));
            if (CHAR_VETOR_HORI != null) Control.userchar.SET_CHAR_VETOR_HORI(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_HORI));
            if (CHAR_VETOR_VERTI != null) Control.userchar.SET_CHAR_VETOR_VERTI(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_VERTI));
            if (CHAR_VETOR_BOLD != null) Control.userchar.SET_CHAR_VETOR_BOLD(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_BOLD));
            if (CHAR_VETOR_FONTITALIC != null) Control.userchar.SET_CHAR_VETOR_FONTITALIC(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_FONTITALIC));
            if (CHAR_VETOR_STRIKETHOUGHT != null) Control.userchar.SET_CHAR_VETOR_STRIKETHOUGHT(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_STRIKETHOUGHT));
            if (CHAR_VETOR_UNDERLINE != null) Control.userchar.SET_CHAR_VETOR_UNDERLINE(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_UNDERLINE));
            if (CHAR_VETOR_MARGIN != null) Control.userchar.SET_CHAR_VETOR_MARGIN(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_MARGIN));
            if (CHAR_BITMAP_DATATYPE != null) Control.userchar.SET_CHAR_BITMAP_DATATYPE(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_DATATYPE));
            if (CHAR_BITMAP_FONTNAME != null) Control.userchar.SET_CHAR_BITMAP_FONTNAME(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_FONTNAME));
            if (CHAR_BITMAP_FONTSIZEX != null) Control.userchar.SET_CHAR_BITMAP_FONTSIZEX(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_FONTSIZEX));
            if (CHAR_BITMAP_FONTSIZEY != null) Control.userchar.SET_CHAR_BITMAP_FONTSIZEY(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_FONTSIZEY));
            if (CHAR_BITMAP_FONTFORECOLOR != null) Control.userchar.SET_CHAR_BITMAP_FONTFORECOLOR(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_FONTFORECOLOR));
            if (CHAR_BITMAP_FONTBACKCOLOR != null) Control.userchar.SET_CHAR_BITMAP_FONTBACKCOLOR(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_FONTBACKCOLOR));
            if (CHAR_BITMAP_HORI != null) Control.userchar.SET_CHAR_BITMAP_HORI(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_HORI));
            if (CHAR_BITMAP_VERTI != null) Control.userchar.SET_CHAR_BITMAP_VERTI(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_VERTI));
            if (CHAR_BITMAP_SAMLLFONTSIZE != null) Control.userchar.SET_CHAR_BITMAP_SAMLLFONTSIZE(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_SAMLLFONTSIZE));
            if (CHAR_BITMAP_LARGEFONTSIZE != null) Control.userchar.SET_CHAR_BITMAP_LARGEFONTSIZE(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_LARGEFONTSIZE));
            if (CHAR_BITMAP_MARGIN != null) Control.userchar.SET_CHAR_BITMAP_MARGIN(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_MARGIN));
            // The blink values go to the blink editor nested inside userchar, not to Control's own
            // members.
            if (CHAR_BLINK_GROUPBOX != null) Control.userchar.CommomBlink.SETBLINK_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BLINK_GROUPBOX));
            if (CHAR_BLINK_USEED != null) Control.userchar.CommomBlink.SETBLINK_USEED(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BLINK_USEED));
            if (CHAR_SPEED != null) Control.userchar.CommomBlink.SETBLINK_SPEED(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_SPEED));
        }
        /// <summary>
        /// CHARCTER 용도
        /// </summary>
        public static void CharSetting(
                SortedList<string, ReferenceStruct> FindRefData,
                ModelSetting MData,
                UserCharSettingWithGb Control,
            NameValue CHAR_USEED, NameValue CHAR_FONTTYPE,
            NameValue CHAR_VETOR_DATATYPE, NameValue CHAR_VETOR_FONTNAME, NameValue CHAR_VETOR_FONTSIZE, NameValue CHAR_VETOR_FONTHSTRECH, NameValue CHAR_VETOR_FONTFORECOLOR, NameValue CHAR_VETOR_FONTBACKCOLOR, NameValue CHAR_VETOR_HORI, NameValue CHAR_VETOR_VERTI, NameValue CHAR_VETOR_BOLD, NameValue CHAR_VETOR_FONTITALIC, NameValue CHAR_VETOR_STRIKETHOUGHT, NameValue CHAR_VETOR_UNDERLINE, NameValue CHAR_VETOR_MARGIN,
            NameValue CHAR_BITMAP_DATATYPE, NameValue CHAR_BITMAP_FONTNAME, NameValue CHAR_BITMAP_FONTSIZEX, NameValue CHAR_BITMAP_FONTSIZEY, NameValue CHAR_BITMAP_FONTFORECOLOR, NameValue CHAR_BITMAP_FONTBACKCOLOR, NameValue CHAR_BITMAP_HORI, NameValue CHAR_BITMAP_VERTI, NameValue CHAR_BITMAP_SAMLLFONTSIZE, NameValue CHAR_BITMAP_LARGEFONTSIZE, NameValue CHAR_BITMAP_MARGIN,
            NameValue CHAR_BLINK_GROUPBOX, NameValue CHAR_BLINK_USEED, NameValue CHAR_SPEED)
        {
            // This is the same sequence as the UserCharSetting overload, applied to the character
            // editor variant with a group box.
            if (CHAR_USEED != null) Control.SET_CHAR_USEED(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_USEED));
            // From this step on, the values go to the inner userchar editor. Only the enable flag
            // above is set on the outer control.
            if (CHAR_FONTTYPE != null) Control.userchar.SET_CHAR_BASE_FONTTYPE(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_FONTTYPE));
            if (CHAR_VETOR_DATATYPE != null) Control.userchar.SET_CHAR_VETOR_DATATYPE(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_DATATYPE));
            if (CHAR_VETOR_FONTNAME != null) Control.userchar.SET_CHAR_VETOR_FONTNAME(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_FONTNAME));
            if (CHAR_VETOR_FONTSIZE != null) Control.userchar.SET_CHAR_VETOR_FONTSIZE(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_FONTSIZE));
            if (CHAR_VETOR_FONTHSTRECH != null) Control.userchar.SET_CHAR_VETOR_FONTHSTRECH(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_FONTHSTRECH));
            if (CHAR_VETOR_FONTFORECOLOR != null) Control.userchar.SET_CHAR_VETOR_FONTFORECOLOR(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_FONTFORECOLOR));
            if (CHAR_VETOR_FONTBACKCOLOR != null) Control.userchar.SET_CHAR_VETOR_FONTBACKCOLOR(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_FONTBACKCOLOR));
            if (CHAR_VETOR_HORI != null) Control.userchar.SET_CHAR_VETOR_HORI(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_HORI));
            if (CHAR_VETOR_VERTI != null) Control.userchar.SET_CHAR_VETOR_VERTI(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_VERTI));
            if (CHAR_VETOR_BOLD != null) Control.userchar.SET_CHAR_VETOR_BOLD(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_BOLD));
            if (CHAR_VETOR_FONTITALIC != null) Control.userchar.SET_CHAR_VETOR_FONTITALIC(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_FONTITALIC));
            if (CHAR_VETOR_STRIKETHOUGHT != null) Control.userchar.SET_CHAR_VETOR_STRIKETHOUGHT(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_STRIKETHOUGHT));
            if (CHAR_VETOR_UNDERLINE != null) Control.userchar.SET_CHAR_VETOR_UNDERLINE(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_UNDERLINE));
            if (CHAR_VETOR_MARGIN != null) Control.userchar.SET_CHAR_VETOR_MARGIN(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_MARGIN));
            if (CHAR_BITMAP_DATATYPE != null) Control.userchar.SET_CHAR_BITMAP_DATATYPE(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_DATATYPE));
            if (CHAR_BITMAP_FONTNAME != null) Control.userchar.SET_CHAR_BITMAP_FONTNAME(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_FONTNAME));
            if (CHAR_BITMAP_FONTSIZEX != null) Control.userchar.SET_CHAR_BITMAP_FONTSIZEX(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_FONTSIZEX));
            if (CHAR_BITMAP_FONTSIZEY != null) Control.userchar.SET_CHAR_BITMAP_FONTSIZEY(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_FONTSIZEY));
            if (CHAR_BITMAP_FONTFORECOLOR != null) Control.userchar.SET_CHAR_BITMAP_FONTFORECOLOR(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_FONTFORECOLOR));
            if (CHAR_BITMAP_FONTBACKCOLOR != null) Control.userchar.SET_CHAR_BITMAP_FONTBACKCOLOR(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_FONTBACKCOLOR));
            if (CHAR_BITMAP_HORI != null) Control.userchar.SET_CHAR_BITMAP_HORI(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_HORI));
            if (CHAR_BITMAP_VERTI != null) Control.userchar.SET_CHAR_BITMAP_VERTI(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_VERTI));
            if (CHAR_BITMAP_SAMLLFONTSIZE != null) Control.userchar.SET_CHAR_BITMAP_SAMLLFONTSIZE(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_SAMLLFONTSIZE));
            if (CHAR_BITMAP_LARGEFONTSIZE != null) Control.userchar.SET_CHAR_BITMAP_LARGEFONTSIZE(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_LARGEFONTSIZE));
            if (CHAR_BITMAP_MARGIN != null) Control.userchar.SET_CHAR_BITMAP_MARGIN(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_MARGIN));
            if (CHAR_BLINK_GROUPBOX != null) Control.userchar.CommomBlink.SETBLINK_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BLINK_GROUPBOX));
            if (CHAR_BLINK_USEED != null) Control.userchar.CommomBlink.SETBLINK_USEED(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BLINK_USEED));
            if (CHAR_SPEED != null) Control.userchar.CommomBlink.SETBLINK_SPEED(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_SPEED));
        }
        /// <summary>
        /// CHARCTER 용도
        /// </summary>
        public static void CharSetting(
                SortedList<string, ReferenceStruct> FindRefData,
                ModelSetting MData,
                UserProper_CharSetting Control,
            NameValue CHAR_USEED, NameValue CHAR_FONTTYPE,
            NameValue CHAR_VETOR_DATATYPE, NameValue CHAR_VETOR_FONTNAME, NameValue CHAR_VETOR_FONTSIZE, NameValue CHAR_VETOR_FONTHSTRECH, NameValue CHAR_VETOR_FONTFORECOLOR, NameValue CHAR_VETOR_FONTBACKCOLOR, NameValue CHAR_VETOR_HORI, NameValue CHAR_VETOR_VERTI, NameValue CHAR_VETOR_BOLD, NameValue CHAR_VETOR_FONTITALIC, NameValue CHAR_VETOR_STRIKETHOUGHT, NameValue CHAR_VETOR_UNDERLINE, NameValue CHAR_VETOR_MARGIN,
            NameValue CHAR_BITMAP_DATATYPE, NameValue CHAR_BITMAP_FONTNAME, NameValue CHAR_BITMAP_FONTSIZEX, NameValue CHAR_BITMAP_FONTSIZEY, NameValue CHAR_BITMAP_FONTFORECOLOR, NameValue CHAR_BITMAP_FONTBACKCOLOR, NameValue CHAR_BITMAP_HORI, NameValue CHAR_BITMAP_VERTI, NameValue CHAR_BITMAP_SAMLLFONTSIZE, NameValue CHAR_BITMAP_LARGEFONTSIZE, NameValue CHAR_BITMAP_MARGIN,
            NameValue CHAR_BLINK_GROUPBOX, NameValue CHAR_BLINK_USEED, NameValue CHAR_SPEED)
        {
            // This is the same sequence as the UserCharSetting overload, applied to the
            // property-panel character editor.
            if (CHAR_USEED != null) Control.SET_CHAR_USEED(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_USEED));
            // From this step on, the values go to the inner userchar editor. Only the enable flag
            // above is set on the outer control.
            if (CHAR_FONTTYPE != null) Control.userchar.SET_CHAR_BASE_FONTTYPE(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_FONTTYPE));
            if (CHAR_VETOR_DATATYPE != null) Control.userchar.SET_CHAR_VETOR_DATATYPE(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_DATATYPE));
            if (CHAR_VETOR_FONTNAME != null) Control.userchar.SET_CHAR_VETOR_FONTNAME(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_FONTNAME));
            if (CHAR_VETOR_FONTSIZE != null) Control.userchar.SET_CHAR_VETOR_FONTSIZE(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_FONTSIZE));
            if (CHAR_VETOR_FONTHSTRECH != null) Control.userchar.SET_CHAR_VETOR_FONTHSTRECH(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_FONTHSTRECH));
            if (CHAR_VETOR_FONTFORECOLOR != null) Control.userchar.SET_CHAR_VETOR_FONTFORECOLOR(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_FONTFORECOLOR));
            if (CHAR_VETOR_FONTBACKCOLOR != null) Control.userchar.SET_CHAR_VETOR_FONTBACKCOLOR(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_FONTBACKCOLOR));
            if (CHAR_VETOR_HORI != null) Control.userchar.SET_CHAR_VETOR_HORI(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_HORI));
            if (CHAR_VETOR_VERTI != null) Control.userchar.SET_CHAR_VETOR_VERTI(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_VERTI));
            if (CHAR_VETOR_BOLD != null) Control.userchar.SET_CHAR_VETOR_BOLD(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_BOLD));
            if (CHAR_VETOR_FONTITALIC != null) Control.userchar.SET_CHAR_VETOR_FONTITALIC(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_FONTITALIC));
            if (CHAR_VETOR_STRIKETHOUGHT != null) Control.userchar.SET_CHAR_VETOR_STRIKETHOUGHT(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_STRIKETHOUGHT));
            if (CHAR_VETOR_UNDERLINE != null) Control.userchar.SET_CHAR_VETOR_UNDERLINE(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_UNDERLINE));
            if (CHAR_VETOR_MARGIN != null) Control.userchar.SET_CHAR_VETOR_MARGIN(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_MARGIN));
            if (CHAR_BITMAP_DATATYPE != null) Control.userchar.SET_CHAR_BITMAP_DATATYPE(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_DATATYPE));
            if (CHAR_BITMAP_FONTNAME != null) Control.userchar.SET_CHAR_BITMAP_FONTNAME(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_FONTNAME));
            if (CHAR_BITMAP_FONTSIZEX != null) Control.userchar.SET_CHAR_BITMAP_FONTSIZEX(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_FONTSIZEX));
            if (CHAR_BITMAP_FONTSIZEY != null) Control.userchar.SET_CHAR_BITMAP_FONTSIZEY(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_FONTSIZEY));
            if (CHAR_BITMAP_FONTFORECOLOR != null) Control.userchar.SET_CHAR_BITMAP_FONTFORECOLOR(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_FONTFORECOLOR));
            if (CHAR_BITMAP_FONTBACKCOLOR != null) Control.userchar.SET_CHAR_BITMAP_FONTBACKCOLOR(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_FONTBACKCOLOR));
            if (CHAR_BITMAP_HORI != null) Control.userchar.SET_CHAR_BITMAP_HORI(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_HORI));
            if (CHAR_BITMAP_VERTI != null) Control.userchar.SET_CHAR_BITMAP_VERTI(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_VERTI));
            if (CHAR_BITMAP_SAMLLFONTSIZE != null) Control.userchar.SET_CHAR_BITMAP_SAMLLFONTSIZE(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_SAMLLFONTSIZE));
            if (CHAR_BITMAP_LARGEFONTSIZE != null) Control.userchar.SET_CHAR_BITMAP_LARGEFONTSIZE(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_LARGEFONTSIZE));
            if (CHAR_BITMAP_MARGIN != null) Control.userchar.SET_CHAR_BITMAP_MARGIN(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_MARGIN));
            if (CHAR_BLINK_GROUPBOX != null) Control.userchar.CommomBlink.SETBLINK_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BLINK_GROUPBOX));
            if (CHAR_BLINK_USEED != null) Control.userchar.CommomBlink.SETBLINK_USEED(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BLINK_USEED));
            if (CHAR_SPEED != null) Control.userchar.CommomBlink.SETBLINK_SPEED(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_SPEED));
        }

        /// <summary>
        /// CHARCTER 용도
        /// </summary>
        public static void CharSetting(
                SortedList<string, ReferenceStruct> FindRefData,
                ModelSetting MData,
                UserProper_CharSetting Control,
                NameValue CHAR_USECONTINUOUSTABLE, 
            NameValue CHAR_USEED, NameValue CHAR_FONTTYPE,
            NameValue CHAR_VETOR_DATATYPE, NameValue CHAR_VETOR_FONTNAME, NameValue CHAR_VETOR_FONTSIZE, NameValue CHAR_VETOR_FONTHSTRECH, NameValue CHAR_VETOR_FONTFORECOLOR, NameValue CHAR_VETOR_FONTBACKCOLOR, NameValue CHAR_VETOR_HORI, NameValue CHAR_VETOR_VERTI, NameValue CHAR_VETOR_BOLD, NameValue CHAR_VETOR_FONTITALIC, NameValue CHAR_VETOR_STRIKETHOUGHT, NameValue CHAR_VETOR_UNDERLINE, NameValue CHAR_VETOR_MARGIN,
            NameValue CHAR_BITMAP_DATATYPE, NameValue CHAR_BITMAP_FONTNAME, NameValue CHAR_BITMAP_FONTSIZEX, NameValue CHAR_BITMAP_FONTSIZEY, NameValue CHAR_BITMAP_FONTFORECOLOR, NameValue CHAR_BITMAP_FONTBACKCOLOR, NameValue CHAR_BITMAP_HORI, NameValue CHAR_BITMAP_VERTI, NameValue CHAR_BITMAP_SAMLLFONTSIZE, NameValue CHAR_BITMAP_LARGEFONTSIZE, NameValue CHAR_BITMAP_MARGIN,
            NameValue CHAR_BLINK_GROUPBOX, NameValue CHAR_BLINK_USEED, NameValue CHAR_SPEED)
        {
            // This step and the next one both call SET_CHAR_USEED. The next line runs later, so
            // when both keys are given, the value from CHAR_USEED is the one that remains.
            if (CHAR_USECONTINUOUSTABLE != null) Control.SET_CHAR_USEED(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_USECONTINUOUSTABLE));
            if (CHAR_USEED != null) Control.SET_CHAR_USEED(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_USEED));
            if (CHAR_FONTTYPE != null) Control.userchar.SET_CHAR_BASE_FONTTYPE(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_FONTTYPE));
            if (CHAR_VETOR_DATATYPE != null) Control.userchar.SET_CHAR_VETOR_DATATYPE(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_DATATYPE));
            if (CHAR_VETOR_FONTNAME != null) Control.userchar.SET_CHAR_VETOR_FONTNAME(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_FONTNAME));
            if (CHAR_VETOR_FONTSIZE != null) Control.userchar.SET_CHAR_VETOR_FONTSIZE(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_FONTSIZE));
            if (CHAR_VETOR_FONTHSTRECH != null) Control.userchar.SET_CHAR_VETOR_FONTHSTRECH(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_FONTHSTRECH));
            if (CHAR_VETOR_FONTFORECOLOR != null) Control.userchar.SET_CHAR_VETOR_FONTFORECOLOR(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_FONTFORECOLOR));
            if (CHAR_VETOR_FONTBACKCOLOR != null) Control.userchar.SET_CHAR_VETOR_FONTBACKCOLOR(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_FONTBACKCOLOR));
            if (CHAR_VETOR_HORI != null) Control.userchar.SET_CHAR_VETOR_HORI(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_HORI));
            if (CHAR_VETOR_VERTI != null) Control.userchar.SET_CHAR_VETOR_VERTI(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_VERTI));
            if (CHAR_VETOR_BOLD != null) Control.userchar.SET_CHAR_VETOR_BOLD(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_BOLD));
            if (CHAR_VETOR_FONTITALIC != null) Control.userchar.SET_CHAR_VETOR_FONTITALIC(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_FONTITALIC));
            if (CHAR_VETOR_STRIKETHOUGHT != null) Control.userchar.SET_CHAR_VETOR_STRIKETHOUGHT(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_STRIKETHOUGHT));
            if (CHAR_VETOR_UNDERLINE != null) Control.userchar.SET_CHAR_VETOR_UNDERLINE(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_UNDERLINE));
            if (CHAR_VETOR_MARGIN != null) Control.userchar.SET_CHAR_VETOR_MARGIN(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_MARGIN));
            if (CHAR_BITMAP_DATATYPE != null) Control.userchar.SET_CHAR_BITMAP_DATATYPE(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_DATATYPE));
            if (CHAR_BITMAP_FONTNAME != null) Control.userchar.SET_CHAR_BITMAP_FONTNAME(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_FONTNAME));
            if (CHAR_BITMAP_FONTSIZEX != null) Control.userchar.SET_CHAR_BITMAP_FONTSIZEX(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_FONTSIZEX));
            if (CHAR_BITMAP_FONTSIZEY != null) Control.userchar.SET_CHAR_BITMAP_FONTSIZEY(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_FONTSIZEY));
            if (CHAR_BITMAP_FONTFORECOLOR != null) Control.userchar.SET_CHAR_BITMAP_FONTFORECOLOR(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_FONTFORECOLOR));
            if (CHAR_BITMAP_FONTBACKCOLOR != null) Control.userchar.SET_CHAR_BITMAP_FONTBACKCOLOR(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_FONTBACKCOLOR));
            if (CHAR_BITMAP_HORI != null) Control.userchar.SET_CHAR_BITMAP_HORI(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_HORI));
            if (CHAR_BITMAP_VERTI != null) Control.userchar.SET_CHAR_BITMAP_VERTI(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_VERTI));
            if (CHAR_BITMAP_SAMLLFONTSIZE != null) Control.userchar.SET_CHAR_BITMAP_SAMLLFONTSIZE(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_SAMLLFONTSIZE));
            if (CHAR_BITMAP_LARGEFONTSIZE != null) Control.userchar.SET_CHAR_BITMAP_LARGEFONTSIZE(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_LARGEFONTSIZE));
            if (CHAR_BITMAP_MARGIN != null) Control.userchar.SET_CHAR_BITMAP_MARGIN(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_MARGIN));
            if (CHAR_BLINK_GROUPBOX != null) Control.userchar.CommomBlink.SETBLINK_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BLINK_GROUPBOX));
            if (CHAR_BLINK_USEED != null) Control.userchar.CommomBlink.SETBLINK_USEED(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BLINK_USEED));
            if (CHAR_SPEED != null) Control.userchar.CommomBlink.SETBLINK_SPEED(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_SPEED));
        }
        /// <summary>
        /// CHARCTER 용도
        /// </summary>
        public static void CharSetting(
        SortedList<string, ReferenceStruct> FindRefData,
            ModelSetting MData,
            bool isOn,
            UserDoubleCharSetting Control,
            NameValue CHAR_USEED, NameValue CHAR_FONTTYPE,
            NameValue CHAR_VETOR_DATATYPE, NameValue CHAR_VETOR_FONTNAME, NameValue CHAR_VETOR_FONTSIZE, NameValue CHAR_VETOR_FONTHSTRECH, NameValue CHAR_VETOR_FONTFORECOLOR, NameValue CHAR_VETOR_FONTBACKCOLOR, NameValue CHAR_VETOR_HORI, NameValue CHAR_VETOR_VERTI, NameValue CHAR_VETOR_BOLD, NameValue CHAR_VETOR_FONTITALIC, NameValue CHAR_VETOR_STRIKETHOUGHT, NameValue CHAR_VETOR_UNDERLINE, NameValue CHAR_VETOR_MARGIN,
            NameValue CHAR_BITMAP_DATATYPE, NameValue CHAR_BITMAP_FONTNAME, NameValue CHAR_BITMAP_FONTSIZEX, NameValue CHAR_BITMAP_FONTSIZEY, NameValue CHAR_BITMAP_FONTFORECOLOR, NameValue CHAR_BITMAP_FONTBACKCOLOR, NameValue CHAR_BITMAP_HORI, NameValue CHAR_BITMAP_VERTI, NameValue CHAR_BITMAP_SAMLLFONTSIZE, NameValue CHAR_BITMAP_LARGEFONTSIZE, NameValue CHAR_BITMAP_MARGIN,
            NameValue CHAR_BLINK_GROUPBOX, NameValue CHAR_BLINK_USEED, NameValue CHAR_SPEED)
        {
            // This overload edits only one half of the double character editor. When isOn is true,
            // the keys go to UserON. Otherwise they go to UserOFF. Call it once per half.
            if (isOn == true)
            {
                // The ON half goes to the character overload that has no continuous-table key. The
                // keys are forwarded by position, and all of them are NameValue, so a reordered
                // parameter list would still compile.
                CharSetting(FindRefData,MData,
                    Control.UserON,
            CHAR_USEED, CHAR_FONTTYPE,
            CHAR_VETOR_DATATYPE, CHAR_VETOR_FONTNAME, CHAR_VETOR_FONTSIZE, CHAR_VETOR_FONTHSTRECH, CHAR_VETOR_FONTFORECOLOR, CHAR_VETOR_FONTBACKCOLOR, CHAR_VETOR_HORI, CHAR_VETOR_VERTI, CHAR_VETOR_BOLD, CHAR_VETOR_FONTITALIC, CHAR_VETOR_STRIKETHOUGHT, CHAR_VETOR_UNDERLINE, CHAR_VETOR_MARGIN,
            CHAR_BITMAP_DATATYPE, CHAR_BITMAP_FONTNAME, CHAR_BITMAP_FONTSIZEX, CHAR_BITMAP_FONTSIZEY, CHAR_BITMAP_FONTFORECOLOR, CHAR_BITMAP_FONTBACKCOLOR, CHAR_BITMAP_HORI, CHAR_BITMAP_VERTI, CHAR_BITMAP_SAMLLFONTSIZE, CHAR_BITMAP_LARGEFONTSIZE, CHAR_BITMAP_MARGIN,
            CHAR_BLINK_GROUPBOX, CHAR_BLINK_USEED, CHAR_SPEED);
            }
            else
            {
                // The OFF half is forwarded the same way, with identical keys.
                CharSetting(FindRefData, MData, 
                    Control.UserOFF,
                CHAR_USEED, CHAR_FONTTYPE,
            CHAR_VETOR_DATATYPE, CHAR_VETOR_FONTNAME, CHAR_VETOR_FONTSIZE, CHAR_VETOR_FONTHSTRECH, CHAR_VETOR_FONTFORECOLOR, CHAR_VETOR_FONTBACKCOLOR, CHAR_VETOR_HORI, CHAR_VETOR_VERTI, CHAR_VETOR_BOLD, CHAR_VETOR_FONTITALIC, CHAR_VETOR_STRIKETHOUGHT, CHAR_VETOR_UNDERLINE, CHAR_VETOR_MARGIN,
            CHAR_BITMAP_DATATYPE, CHAR_BITMAP_FONTNAME, CHAR_BITMAP_FONTSIZEX, CHAR_BITMAP_FONTSIZEY, CHAR_BITMAP_FONTFORECOLOR, CHAR_BITMAP_FONTBACKCOLOR, CHAR_BITMAP_HORI, CHAR_BITMAP_VERTI, CHAR_BITMAP_SAMLLFONTSIZE, CHAR_BITMAP_LARGEFONTSIZE, CHAR_BITMAP_MARGIN,
            CHAR_BLINK_GROUPBOX, CHAR_BLINK_USEED, CHAR_SPEED);
            }
        }

        /// <summary>
        /// CHARCTER 용도
        /// </summary>
        public static void CharDisplay(
                SortedList<string, ReferenceStruct> FindRefData,
                ModelSetting MData,
                UserCharDisplaySetting Control,
            NameValue CHAR_FONTTYPE,
            NameValue CHAR_VETOR_FONTNAME, NameValue CHAR_VETOR_FONTSIZE, NameValue CHAR_VETOR_FONTHSTRECH, NameValue CHAR_VETOR_FONTFORECOLOR, NameValue CHAR_VETOR_FONTBACKCOLOR, NameValue CHAR_VETOR_HORI, NameValue CHAR_VETOR_VERTI, NameValue CHAR_VETOR_BOLD, NameValue CHAR_VETOR_FONTITALIC, NameValue CHAR_VETOR_STRIKETHOUGHT, NameValue CHAR_VETOR_UNDERLINE, NameValue CHAR_VETOR_MARGIN,
            NameValue CHAR_BITMAP_FONTNAME, NameValue CHAR_BITMAP_FONTSIZEX, NameValue CHAR_BITMAP_FONTSIZEY, NameValue CHAR_BITMAP_FONTFORECOLOR, NameValue CHAR_BITMAP_FONTBACKCOLOR, NameValue CHAR_BITMAP_HORI, NameValue CHAR_BITMAP_VERTI, NameValue CHAR_BITMAP_SAMLLFONTSIZE, NameValue CHAR_BITMAP_LARGEFONTSIZE, NameValue CHAR_BITMAP_MARGIN, NameValue CHAR_BLINK_GROUPBOX, NameValue CHAR_BLINK_USEED, NameValue CHAR_SPEED)
        {
            // The display editor has no enable flag and no datatype keys. Its font setters sit
            // directly on Control, and only the blink values go through CommomBlink.
            if (CHAR_FONTTYPE != null) Control.SET_CHAR_BASE_FONTTYPE(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_FONTTYPE));
            if (CHAR_VETOR_FONTNAME != null) Control.SET_CHAR_VETOR_FONTNAME(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_FONTNAME));
            if (CHAR_VETOR_FONTSIZE != null) Control.SET_CHAR_VETOR_FONTSIZE(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_FONTSIZE));
            if (CHAR_VETOR_FONTHSTRECH != null) Control.SET_CHAR_VETOR_FONTHSTRECH(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_FONTHSTRECH));
            if (CHAR_VETOR_FONTFORECOLOR != null) Control.SET_CHAR_VETOR_FONTFORECOLOR(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_FONTFORECOLOR));
            if (CHAR_VETOR_FONTBACKCOLOR != null) Control.SET_CHAR_VETOR_FONTBACKCOLOR(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_FONTBACKCOLOR));
            if (CHAR_VETOR_HORI != null) Control.SET_CHAR_VETOR_HORI(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_HORI));
            if (CHAR_VETOR_VERTI != null) Control.SET_CHAR_VETOR_VERTI(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_VERTI));
            if (CHAR_VETOR_BOLD != null) Control.SET_CHAR_VETOR_BOLD(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_BOLD));
            if (CHAR_VETOR_FONTITALIC != null) Control.SET_CHAR_VETOR_FONTITALIC(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_FONTITALIC));
            if (CHAR_VETOR_STRIKETHOUGHT != null) Control.SET_CHAR_VETOR_STRIKETHOUGHT(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_STRIKETHOUGHT));
            if (CHAR_VETOR_UNDERLINE != null) Control.SET_CHAR_VETOR_UNDERLINE(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_UNDERLINE));
            if (CHAR_VETOR_MARGIN != null) Control.SET_CHAR_VETOR_MARGIN(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_VETOR_MARGIN));
            if (CHAR_BITMAP_FONTNAME != null) Control.SET_CHAR_BITMAP_FONTNAME(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_FONTNAME));
            if (CHAR_BITMAP_FONTSIZEX != null) Control.SET_CHAR_BITMAP_FONTSIZEX(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_FONTSIZEX));
            if (CHAR_BITMAP_FONTSIZEY != null) Control.SET_CHAR_BITMAP_FONTSIZEY(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_FONTSIZEY));
            if (CHAR_BITMAP_FONTFORECOLOR != null) Control.SET_CHAR_BITMAP_FONTFORECOLOR(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_FONTFORECOLOR));
            if (CHAR_BITMAP_FONTBACKCOLOR != null) Control.SET_CHAR_BITMAP_FONTBACKCOLOR(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_FONTBACKCOLOR));
            if (CHAR_BITMAP_HORI != null) Control.SET_CHAR_BITMAP_HORI(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_HORI));
            if (CHAR_BITMAP_VERTI != null) Control.SET_CHAR_BITMAP_VERTI(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_VERTI));
            if (CHAR_BITMAP_SAMLLFONTSIZE != null) Control.SET_CHAR_BITMAP_SAMLLFONTSIZE(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_SAMLLFONTSIZE));
            if (CHAR_BITMAP_LARGEFONTSIZE != null) Control.SET_CHAR_BITMAP_LARGEFONTSIZE(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_LARGEFONTSIZE));
            if (CHAR_BITMAP_MARGIN != null) Control.SET_CHAR_BITMAP_MARGIN(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BITMAP_MARGIN));
            if (CHAR_BLINK_GROUPBOX != null) Control.CommomBlink.SETBLINK_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BLINK_GROUPBOX));
            if (CHAR_BLINK_USEED != null) Control.CommomBlink.SETBLINK_USEED(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_BLINK_USEED));
            if (CHAR_SPEED != null) Control.CommomBlink.SETBLINK_SPEED(ReferenceFileFunc.GetRefInfo(FindRefData, CHAR_SPEED));
        }

        /// <summary>
        /// EFFECT 용도
        /// </summary>
        public static void CommonEffectSetting(
                SortedList<string, ReferenceStruct> FindRefData,
                ModelSetting MData,
                UserCommEffectSet Control,
            NameValue COMMEFFECT_SHADOW_USE, NameValue COMMEFFECT_SHADOW_GROUPBOX, NameValue COMMEFFECT_SHADOW_COLOR, NameValue COMMEFFECT_SHADOW_DISTANCE, NameValue COMMEFFECT_SHADOW_DIRECT,
            NameValue COMMEFFECT_BLINK_GROUPBOX, NameValue COMMEFFECT_BLINK_USEED, NameValue COMMEFFECT_SPEED)
        {
            // The shadow values come first and the blink values second. Each value is applied only
            // when its key is given.
            if (COMMEFFECT_SHADOW_USE != null) Control.SETSHADOW_USED(ReferenceFileFunc.GetRefInfo(FindRefData, COMMEFFECT_SHADOW_USE));
            if (COMMEFFECT_SHADOW_GROUPBOX != null) Control.SETSHADOW_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, COMMEFFECT_SHADOW_GROUPBOX));
            if (COMMEFFECT_SHADOW_COLOR != null) Control.SETSHADOW_COLOR(ReferenceFileFunc.GetRefInfo(FindRefData, COMMEFFECT_SHADOW_COLOR));
            if (COMMEFFECT_SHADOW_DISTANCE != null) Control.SETSHADOW_DISTANCE(ReferenceFileFunc.GetRefInfo(FindRefData, COMMEFFECT_SHADOW_DISTANCE));
            if (COMMEFFECT_SHADOW_DIRECT != null) Control.SETSHADOW_DIRECT(ReferenceFileFunc.GetRefInfo(FindRefData, COMMEFFECT_SHADOW_DIRECT));
            if (COMMEFFECT_BLINK_GROUPBOX != null) Control.SETBLINK_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, COMMEFFECT_BLINK_GROUPBOX));
            if (COMMEFFECT_BLINK_USEED != null) Control.SETBLINK_USEED(ReferenceFileFunc.GetRefInfo(FindRefData, COMMEFFECT_BLINK_USEED));
            if (COMMEFFECT_SPEED != null) Control.SETBLINK_SPEED(ReferenceFileFunc.GetRefInfo(FindRefData, COMMEFFECT_SPEED));
        }

        /// <summary>
        /// EFFECT 용도
        /// </summary>
        public static void CommonEffectSetting(
                SortedList<string, ReferenceStruct> FindRefData,
                ModelSetting MData,
                UserProper_CommEffectSet Control,
            NameValue COMMEFFECT_SHADOW_USE, NameValue COMMEFFECT_SHADOW_GROUPBOX, NameValue COMMEFFECT_SHADOW_COLOR, NameValue COMMEFFECT_SHADOW_DISTANCE, NameValue COMMEFFECT_SHADOW_DIRECT,
            NameValue COMMEFFECT_BLINK_GROUPBOX, NameValue COMMEFFECT_BLINK_USEED, NameValue COMMEFFECT_SPEED)
        {
            // This is the same sequence as the UserCommEffectSet overload, applied to the
            // property-panel effect editor.
            if (COMMEFFECT_SHADOW_USE != null) Control.SETSHADOW_USED(ReferenceFileFunc.GetRefInfo(FindRefData, COMMEFFECT_SHADOW_USE));
            if (COMMEFFECT_SHADOW_GROUPBOX != null) Control.SETSHADOW_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, COMMEFFECT_SHADOW_GROUPBOX));
            if (COMMEFFECT_SHADOW_COLOR != null) Control.SETSHADOW_COLOR(ReferenceFileFunc.GetRefInfo(FindRefData, COMMEFFECT_SHADOW_COLOR));
            if (COMMEFFECT_SHADOW_DISTANCE != null) Control.SETSHADOW_DISTANCE(ReferenceFileFunc.GetRefInfo(FindRefData, COMMEFFECT_SHADOW_DISTANCE));
            if (COMMEFFECT_SHADOW_DIRECT != null) Control.SETSHADOW_DIRECT(ReferenceFileFunc.GetRefInfo(FindRefData, COMMEFFECT_SHADOW_DIRECT));
            if (COMMEFFECT_BLINK_GROUPBOX != null) Control.SETBLINK_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, COMMEFFECT_BLINK_GROUPBOX));
            if (COMMEFFECT_BLINK_USEED != null) Control.SETBLINK_USEED(ReferenceFileFunc.GetRefInfo(FindRefData, COMMEFFECT_BLINK_USEED));
            if (COMMEFFECT_SPEED != null) Control.SETBLINK_SPEED(ReferenceFileFunc.GetRefInfo(FindRefData, COMMEFFECT_SPEED));
        }
        /// <summary>
        /// ANIMATION 용도
        /// </summary>
        public static void AnimationSetting(
                SortedList<string, ReferenceStruct> FindRefData,
                ModelSetting MData,
                UserAnimationLayerSetting Control,
            NameValue ANIMATION_MOVE_GROUP, NameValue ANIMATION_MOVE_USEED, NameValue ANIMATION_MOVE_SPEED, NameValue ANIMATION_MOVE_REPEAT, NameValue ANIMATION_MOVE_DEVICETYPES, NameValue ANIMATION_MOVE_DIRECTTYPE, NameValue ANIMATION_MOVE_MAXCOUNT,
            NameValue ANIMATION_ROTATE_GROUP, NameValue ANIMATION_ROTATE_USEED, NameValue ANIMATION_ROTATE_SPEED, NameValue ANIMATION_ROTATE_REPEAT, NameValue ANIMATION_ROTATE_DEVICETYPES, NameValue ANIMATION_ROTATE_DIRECTTYPE, NameValue ANIMATION_ROTATE_MAXCOUNT)
        {
            // The group and enable flags are set on the layer control before the values of its
            // move and rotate sub-editors.
            if (ANIMATION_MOVE_GROUP != null) Control.SET_MOVE_GROUP(ReferenceFileFunc.GetRefInfo(FindRefData, ANIMATION_MOVE_GROUP));
            if (ANIMATION_MOVE_USEED != null) Control.SET_MOVE_USEED(ReferenceFileFunc.GetRefInfo(FindRefData, ANIMATION_MOVE_USEED));
            // Speed, repeat and max count go to the move animation editor. Device type and
            // direction go one level deeper, to its Info member.
            if (ANIMATION_MOVE_SPEED != null) Control.userMoveAni.SETSPEED(ReferenceFileFunc.GetRefInfo(FindRefData, ANIMATION_MOVE_SPEED));
            if (ANIMATION_MOVE_REPEAT != null) Control.userMoveAni.SETREPEAT(ReferenceFileFunc.GetRefInfo(FindRefData, ANIMATION_MOVE_REPEAT));
            if (ANIMATION_MOVE_DEVICETYPES != null) Control.userMoveAni.Info.SETDEVICETYPES(ReferenceFileFunc.GetRefInfo(FindRefData, ANIMATION_MOVE_DEVICETYPES));
            if (ANIMATION_MOVE_DIRECTTYPE != null) Control.userMoveAni.Info.SETDIRECTTYPE(ReferenceFileFunc.GetRefInfo(FindRefData, ANIMATION_MOVE_DIRECTTYPE));
            if (ANIMATION_MOVE_MAXCOUNT != null) Control.userMoveAni.SETMAXCOUNT(ReferenceFileFunc.GetRefInfo(FindRefData, ANIMATION_MOVE_MAXCOUNT));
            if (ANIMATION_ROTATE_GROUP != null) Control.SET_ROTATE_GROUP(ReferenceFileFunc.GetRefInfo(FindRefData, ANIMATION_ROTATE_GROUP));
            if (ANIMATION_ROTATE_USEED != null) Control.SET_ROTATE_USEED(ReferenceFileFunc.GetRefInfo(FindRefData, ANIMATION_ROTATE_USEED));
            // The rotate settings follow the same split as the move settings: speed, repeat and
            // max count go to userRotateAni, and device type and direction go to its Info member.
            if (ANIMATION_ROTATE_SPEED != null) Control.userRotateAni.SETSPEED(ReferenceFileFunc.GetRefInfo(FindRefData, ANIMATION_ROTATE_SPEED));
            if (ANIMATION_ROTATE_REPEAT != null) Control.userRotateAni.SETREPEAT(ReferenceFileFunc.GetRefInfo(FindRefData, ANIMATION_ROTATE_REPEAT));
            if (ANIMATION_ROTATE_DEVICETYPES != null) Control.userRotateAni.Info.SETDEVICETYPES(ReferenceFileFunc.GetRefInfo(FindRefData, ANIMATION_ROTATE_DEVICETYPES));
            if (ANIMATION_ROTATE_DIRECTTYPE != null) Control.userRotateAni.Info.SETDIRECTTYPE(ReferenceFileFunc.GetRefInfo(FindRefData, ANIMATION_ROTATE_DIRECTTYPE));
            if (ANIMATION_ROTATE_MAXCOUNT != null) Control.userRotateAni.SETMAXCOUNT(ReferenceFileFunc.GetRefInfo(FindRefData, ANIMATION_ROTATE_MAXCOUNT));
        }

        /// <summary>
        ///RULLER 용도
        /// </summary>
        public static void RullerSetting(
                SortedList<string, ReferenceStruct> FindRefData,
                ModelSetting MData,
                UserRullerSetting Control,
            NameValue SET_RULER_BASE_STARTPOSITION, NameValue SET_RULER_BASE_DIRECT, NameValue SET_RULER_BASE_COLOR, NameValue SET_RULER_BASE_THICKNESS, NameValue SET_RULER_BASE_RANGE, NameValue SET_RULER_BASE_LENGTH, NameValue SET_RULER_BASE_LARGECOUNT, NameValue SET_RULER_BASE_SMALLCOUNT, NameValue SET_RULER_BASE_USEMIDDLE)
        {
            // Each ruler value is applied on its own. Any relation between the values, such as
            // range, length and tick counts, is left to the editor.
            if (SET_RULER_BASE_STARTPOSITION != null) Control.SET_RULER_BASE_STARTPOSITION(ReferenceFileFunc.GetRefInfo(FindRefData, SET_RULER_BASE_STARTPOSITION));
            if (SET_RULER_BASE_DIRECT != null) Control.SET_RULER_BASE_DIRECT(ReferenceFileFunc.GetRefInfo(FindRefData, SET_RULER_BASE_DIRECT));
            if (SET_RULER_BASE_COLOR != null) Control.SET_RULER_BASE_COLOR(ReferenceFileFunc.GetRefInfo(FindRefData, SET_RULER_BASE_COLOR));
            if (SET_RULER_BASE_THICKNESS != null) Control.SET_RULER_BASE_THICKNESS(ReferenceFileFunc.GetRefInfo(FindRefData, SET_RULER_BASE_THICKNESS));
            if (SET_RULER_BASE_RANGE != null) Control.SET_RULER_BASE_RANGE(ReferenceFileFunc.GetRefInfo(FindRefData, SET_RULER_BASE_RANGE));
            if (SET_RULER_BASE_LENGTH != null) Control.SET_RULER_BASE_LENGTH(ReferenceFileFunc.GetRefInfo(FindRefData, SET_RULER_BASE_LENGTH));
            if (SET_RULER_BASE_LARGECOUNT != null) Control.SET_RULER_BASE_LARGECOUNT(ReferenceFileFunc.GetRefInfo(FindRefData, SET_RULER_BASE_LARGECOUNT));
            if (SET_RULER_BASE_SMALLCOUNT != null) Control.SET_RULER_BASE_SMALLCOUNT(ReferenceFileFunc.GetRefInfo(FindRefData, SET_RULER_BASE_SMALLCOUNT));
            if (SET_RULER_BASE_USEMIDDLE != null) Control.SET_RULER_BASE_USEMIDDLE(ReferenceFileFunc.GetRefInfo(FindRefData, SET_RULER_BASE_USEMIDDLE));
        }

        /// <summary>
        /// SECURITY_OBJECTAUTH 용도
        /// </summary>
        public static void Security_Auth(
                SortedList<string, ReferenceStruct> FindRefData,
                ModelSetting MData,
                UserCommonSetting Control,
            NameValue _OBJECTAUTH_GROUPBOX, NameValue _OBJECTAUTH_RANK, NameValue _OBJECTAUTH_ONLYONECHECK, NameValue _OBJECTAUTH_USESAVEHIDE, NameValue _OBJECTAUTH_USENOAUTHWINDOW, NameValue _OBJECTAUTH_NOAUTHWINDOWID, NameValue _OBJECTAUTH_NOAUTHWINDOWIDBUTTON)
        {
            // The object authority group box and its fields are applied in the order of the
            // parameter list.
            if (_OBJECTAUTH_GROUPBOX != null) Control.SET_OBJECTAUTH_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, _OBJECTAUTH_GROUPBOX));
            if (_OBJECTAUTH_RANK != null) Control.SET_OBJECTAUTH_RANK(ReferenceFileFunc.GetRefInfo(FindRefData, _OBJECTAUTH_RANK));
            if (_OBJECTAUTH_ONLYONECHECK != null) Control.SET_OBJECTAUTH_ONLYONECHECK(ReferenceFileFunc.GetRefInfo(FindRefData, _OBJECTAUTH_ONLYONECHECK));
            if (_OBJECTAUTH_USESAVEHIDE != null) Control.SET_OBJECTAUTH_USESAVEHIDE(ReferenceFileFunc.GetRefInfo(FindRefData, _OBJECTAUTH_USESAVEHIDE));
            if (_OBJECTAUTH_USENOAUTHWINDOW != null) Control.SET_OBJECTAUTH_USENOAUTHWINDOW(ReferenceFileFunc.GetRefInfo(FindRefData, _OBJECTAUTH_USENOAUTHWINDOW));
            if (_OBJECTAUTH_NOAUTHWINDOWID != null) Control.SET_OBJECTAUTH_NOAUTHWINDOWID(ReferenceFileFunc.GetRefInfo(FindRefData, _OBJECTAUTH_NOAUTHWINDOWID));
            if (_OBJECTAUTH_NOAUTHWINDOWIDBUTTON != null) Control.SET_OBJECTAUTH_NOAUTHWINDOWIDBUTTON(ReferenceFileFunc.GetRefInfo(FindRefData, _OBJECTAUTH_NOAUTHWINDOWIDBUTTON));
        }

        /// <summary>
        /// SECURITY_OBJECTAUTH 용도
        /// </summary>
        public static void Security_Auth
            (
                SortedList<string, ReferenceStruct> FindRefData,
                ModelSetting MData,
                UserProper_CommonSetting Control,
            NameValue _OBJECTAUTH_GROUPBOX, NameValue _OBJECTAUTH_RANK, NameValue _OBJECTAUTH_ONLYONECHECK, NameValue _OBJECTAUTH_USESAVEHIDE, NameValue _OBJECTAUTH_USENOAUTHWINDOW, NameValue _OBJECTAUTH_NOAUTHWINDOWID, NameValue _OBJECTAUTH_NOAUTHWINDOWIDBUTTON)
        {
            // This is the same sequence as the UserCommonSetting overload, applied to the
            // property-panel variant.
            if (_OBJECTAUTH_GROUPBOX != null) Control.SET_OBJECTAUTH_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, _OBJECTAUTH_GROUPBOX));
            if (_OBJECTAUTH_RANK != null) Control.SET_OBJECTAUTH_RANK(ReferenceFileFunc.GetRefInfo(FindRefData, _OBJECTAUTH_RANK));
            if (_OBJECTAUTH_ONLYONECHECK != null) Control.SET_OBJECTAUTH_ONLYONECHECK(ReferenceFileFunc.GetRefInfo(FindRefData, _OBJECTAUTH_ONLYONECHECK));
            if (_OBJECTAUTH_USESAVEHIDE != null) Control.SET_OBJECTAUTH_USESAVEHIDE(ReferenceFileFunc.GetRefInfo(FindRefData, _OBJECTAUTH_USESAVEHIDE));
            if (_OBJECTAUTH_USENOAUTHWINDOW != null) Control.SET_OBJECTAUTH_USENOAUTHWINDOW(ReferenceFileFunc.GetRefInfo(FindRefData, _OBJECTAUTH_USENOAUTHWINDOW));
            if (_OBJECTAUTH_NOAUTHWINDOWID != null) Control.SET_OBJECTAUTH_NOAUTHWINDOWID(ReferenceFileFunc.GetRefInfo(FindRefData, _OBJECTAUTH_NOAUTHWINDOWID));
            if (_OBJECTAUTH_NOAUTHWINDOWIDBUTTON != null) Control.SET_OBJECTAUTH_NOAUTHWINDOWIDBUTTON(ReferenceFileFunc.GetRefInfo(FindRefData, _OBJECTAUTH_NOAUTHWINDOWIDBUTTON));
        }
        /// <summary>
        /// SECURITY_CLICK 용도
        /// </summary>
        public static void Security_ClickOption(
                SortedList<string, ReferenceStruct> FindRefData,
                ModelSetting MData,
                UserCommonSetting Control,
            NameValue _CLICKOPTIONGROUPBOX, NameValue _CLICKOPTION_USEMINCLICKTIME, NameValue _CLICKOPTION_MINCLICKTIME, NameValue _CLICKOPTION_CONFIRMWINDOW, NameValue _CLICKOPTION_CONFIRMWINDOWAUTOHIDE)
        {
            // The click option group box comes first, then the minimum click time values and the
            // confirm window values.
            if (_CLICKOPTIONGROUPBOX != null) Control.SET_CLICKOPTIONGROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, _CLICKOPTIONGROUPBOX));
            if (_CLICKOPTION_USEMINCLICKTIME != null) Control.SET_CLICKOPTION_USEMINCLICKTIME(ReferenceFileFunc.GetRefInfo(FindRefData, _CLICKOPTION_USEMINCLICKTIME));
            if (_CLICKOPTION_MINCLICKTIME != null) Control.SET_CLICKOPTION_MINCLICKTIME(ReferenceFileFunc.GetRefInfo(FindRefData, _CLICKOPTION_MINCLICKTIME));
            if (_CLICKOPTION_CONFIRMWINDOW != null) Control.SET_CLICKOPTION_CONFIRMWINDOW(ReferenceFileFunc.GetRefInfo(FindRefData, _CLICKOPTION_CONFIRMWINDOW));
            if (_CLICKOPTION_CONFIRMWINDOWAUTOHIDE != null) Control.SET_CLICKOPTION_CONFIRMWINDOWAUTOHIDE(ReferenceFileFunc.GetRefInfo(FindRefData, _CLICKOPTION_CONFIRMWINDOWAUTOHIDE));
        }
        /// <summary>
        /// SECURITY_CLICK 용도
        /// </summary>
        public static void Security_ClickOption(
                SortedList<string, ReferenceStruct> FindRefData,
                ModelSetting MData,
                UserProper_CommonSetting Control,
            NameValue _CLICKOPTIONGROUPBOX, NameValue _CLICKOPTION_USEMINCLICKTIME, NameValue _CLICKOPTION_MINCLICKTIME, NameValue _CLICKOPTION_CONFIRMWINDOW, NameValue _CLICKOPTION_CONFIRMWINDOWAUTOHIDE)
        {
            // This is the same sequence as the UserCommonSetting overload, applied to the
            // property-panel variant.
            if (_CLICKOPTIONGROUPBOX != null) Control.SET_CLICKOPTIONGROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, _CLICKOPTIONGROUPBOX));
            if (_CLICKOPTION_USEMINCLICKTIME != null) Control.SET_CLICKOPTION_USEMINCLICKTIME(ReferenceFileFunc.GetRefInfo(FindRefData, _CLICKOPTION_USEMINCLICKTIME));
            if (_CLICKOPTION_MINCLICKTIME != null) Control.SET_CLICKOPTION_MINCLICKTIME(ReferenceFileFunc.GetRefInfo(FindRefData, _CLICKOPTION_MINCLICKTIME));
            if (_CLICKOPTION_CONFIRMWINDOW != null) Control.SET_CLICKOPTION_CONFIRMWINDOW(ReferenceFileFunc.GetRefInfo(FindRefData, _CLICKOPTION_CONFIRMWINDOW));
            if (_CLICKOPTION_CONFIRMWINDOWAUTOHIDE != null) Control.SET_CLICKOPTION_CONFIRMWINDOWAUTOHIDE(ReferenceFileFunc.GetRefInfo(FindRefData, _CLICKOPTION_CONFIRMWINDOWAUTOHIDE));
        }

        /// <summary>
        /// SECURITY_INTERLOCK_DISPLAY 용도
        /// </summary>
        public static void interLock_Display(
                SortedList<string, ReferenceStruct> FindRefData,
                ModelSetting MData,
                UserCommonSetting Control,
            NameValue _INTERLOCK_DISPLAY_GROUPBOX, NameValue _INTERLOCK_DISPLAY_USECONDITION, NameValue _INTERLOCK_DISPLAY_TRANSTYPE, NameValue _INTERLOCK_DISPLAY_BITNUMBER, NameValue _INTERLOCK_DISPLAY_AREANUMBER)
        {
            // Display interlock values are written only through the DISPLAY setters. Control
            // interlock values go through interLock_Control.
            if (_INTERLOCK_DISPLAY_GROUPBOX != null) Control.SET_INTERLOCK_DISPLAY_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, _INTERLOCK_DISPLAY_GROUPBOX));
            if (_INTERLOCK_DISPLAY_USECONDITION != null) Control.SET_INTERLOCK_DISPLAY_USECONDITION(ReferenceFileFunc.GetRefInfo(FindRefData, _INTERLOCK_DISPLAY_USECONDITION));
            if (_INTERLOCK_DISPLAY_TRANSTYPE != null) Control.SET_INTERLOCK_DISPLAY_TRANSTYPE(ReferenceFileFunc.GetRefInfo(FindRefData, _INTERLOCK_DISPLAY_TRANSTYPE));
            if (_INTERLOCK_DISPLAY_BITNUMBER != null) Control.SET_INTERLOCK_DISPLAY_BITNUMBER(ReferenceFileFunc.GetRefInfo(FindRefData, _INTERLOCK_DISPLAY_BITNUMBER));
            if (_INTERLOCK_DISPLAY_AREANUMBER != null) Control.SET_INTERLOCK_DISPLAY_AREANUMBER(ReferenceFileFunc.GetRefInfo(FindRefData, _INTERLOCK_DISPLAY_AREANUMBER));
        }


        /// <summary>
        /// SECURITY_INTERLOCK_DISPLAY 용도
        /// </summary>
        public static void interLock_Display(
                SortedList<string, ReferenceStruct> FindRefData,
                ModelSetting MData,
                UserProper_CommonSetting Control,
            NameValue _INTERLOCK_DISPLAY_GROUPBOX, NameValue _INTERLOCK_DISPLAY_USECONDITION, NameValue _INTERLOCK_DISPLAY_TRANSTYPE, NameValue _INTERLOCK_DISPLAY_BITNUMBER, NameValue _INTERLOCK_DISPLAY_AREANUMBER)
        {
            // This is the same sequence as the UserCommonSetting overload, applied to the
            // property-panel variant.
            if (_INTERLOCK_DISPLAY_GROUPBOX != null) Control.SET_INTERLOCK_DISPLAY_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, _INTERLOCK_DISPLAY_GROUPBOX));
            if (_INTERLOCK_DISPLAY_USECONDITION != null) Control.SET_INTERLOCK_DISPLAY_USECONDITION(ReferenceFileFunc.GetRefInfo(FindRefData, _INTERLOCK_DISPLAY_USECONDITION));
            if (_INTERLOCK_DISPLAY_TRANSTYPE != null) Control.SET_INTERLOCK_DISPLAY_TRANSTYPE(ReferenceFileFunc.GetRefInfo(FindRefData, _INTERLOCK_DISPLAY_TRANSTYPE));
            if (_INTERLOCK_DISPLAY_BITNUMBER != null) Control.SET_INTERLOCK_DISPLAY_BITNUMBER(ReferenceFileFunc.GetRefInfo(FindRefData, _INTERLOCK_DISPLAY_BITNUMBER));
            if (_INTERLOCK_DISPLAY_AREANUMBER != null) Control.SET_INTERLOCK_DISPLAY_AREANUMBER(ReferenceFileFunc.GetRefInfo(FindRefData, _INTERLOCK_DISPLAY_AREANUMBER));
        }
        /// <summary>
        /// SECURITY_INTERLOCK_CONTROL 용도
        /// </summary>
        public static void interLock_Control(
                SortedList<string, ReferenceStruct> FindRefData,
                ModelSetting MData,
                UserCommonSetting Control,
            NameValue _INTERLOCK_CONTROL_GROUPBOX, NameValue _INTERLOCK_CONTROL_USECONDITION, NameValue _INTERLOCK_CONTROL_TRANSTYPE, NameValue _INTERLOCK_CONTROL_BITNUMBER, NameValue _INTERLOCK_CONTROL_AREANUMBER)
        {
            // Control interlock values are written only through the CONTROL setters, and are kept
            // separate from the display interlock values.
            if (_INTERLOCK_CONTROL_GROUPBOX != null) Control.SET_INTERLOCK_CONTROL_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, _INTERLOCK_CONTROL_GROUPBOX));
            if (_INTERLOCK_CONTROL_USECONDITION != null) Control.SET_INTERLOCK_CONTROL_USECONDITION(ReferenceFileFunc.GetRefInfo(FindRefData, _INTERLOCK_CONTROL_USECONDITION));
            if (_INTERLOCK_CONTROL_TRANSTYPE != null) Control.SET_INTERLOCK_CONTROL_TRANSTYPE(ReferenceFileFunc.GetRefInfo(FindRefData, _INTERLOCK_CONTROL_TRANSTYPE));
            if (_INTERLOCK_CONTROL_BITNUMBER != null) Control.SET_INTERLOCK_CONTROL_BITNUMBER(ReferenceFileFunc.GetRefInfo(FindRefData, _INTERLOCK_CONTROL_BITNUMBER));
            if (_INTERLOCK_CONTROL_AREANUMBER != null) Control.SET_INTERLOCK_CONTROL_AREANUMBER(ReferenceFileFunc.GetRefInfo(FindRefData, _INTERLOCK_CONTROL_AREANUMBER));
        }

        /// <summary>
        /// SECURITY_INTERLOCK_CONTROL 용도
        /// </summary>
        public static void interLock_Control(
                SortedList<string, ReferenceStruct> FindRefData,
                ModelSetting MData,
                UserProper_CommonSetting Control,
            NameValue _INTERLOCK_CONTROL_GROUPBOX, NameValue _INTERLOCK_CONTROL_USECONDITION, NameValue _INTERLOCK_CONTROL_TRANSTYPE, NameValue _INTERLOCK_CONTROL_BITNUMBER, NameValue _INTERLOCK_CONTROL_AREANUMBER)
        {
            // This is the same sequence as the UserCommonSetting overload, applied to the
            // property-panel variant.
            if (_INTERLOCK_CONTROL_GROUPBOX != null) Control.SET_INTERLOCK_CONTROL_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, _INTERLOCK_CONTROL_GROUPBOX));
            if (_INTERLOCK_CONTROL_USECONDITION != null) Control.SET_INTERLOCK_CONTROL_USECONDITION(ReferenceFileFunc.GetRefInfo(FindRefData, _INTERLOCK_CONTROL_USECONDITION));
            if (_INTERLOCK_CONTROL_TRANSTYPE != null) Control.SET_INTERLOCK_CONTROL_TRANSTYPE(ReferenceFileFunc.GetRefInfo(FindRefData, _INTERLOCK_CONTROL_TRANSTYPE));
            if (_INTERLOCK_CONTROL_BITNUMBER != null) Control.SET_INTERLOCK_CONTROL_BITNUMBER(ReferenceFileFunc.GetRefInfo(FindRefData, _INTERLOCK_CONTROL_BITNUMBER));
            if (_INTERLOCK_CONTROL_AREANUMBER != null) Control.SET_INTERLOCK_CONTROL_AREANUMBER(ReferenceFileFunc.GetRefInfo(FindRefData, _INTERLOCK_CONTROL_AREANUMBER));
        }

        /// <summary>
        /// SECURITY_OFFSET 용도
        /// </summary>
        public static void Offset_Setting(
                SortedList<string, ReferenceStruct> FindRefData,
                ModelSetting MData,
                UserCommonSetting Control,
            NameValue _OFFSET_GROUPBOX, NameValue _OFFSET_USEOFFSET)
        {
            // This sets the general offset group box and its use flag. The read and write offsets
            // have their own methods.
            if (_OFFSET_GROUPBOX != null) Control.SET_OFFSET_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, _OFFSET_GROUPBOX));
            if (_OFFSET_USEOFFSET != null) Control.SET_OFFSET_USEOFFSET(ReferenceFileFunc.GetRefInfo(FindRefData, _OFFSET_USEOFFSET));
        }
        /// <summary>
        /// SECURITY_OFFSET 용도
        /// </summary>
        public static void Offset_Setting(
                SortedList<string, ReferenceStruct> FindRefData,
                ModelSetting MData,
                UserProper_CommonSetting Control,
            NameValue _OFFSET_GROUPBOX, NameValue _OFFSET_USEOFFSET)
        {
            // This is the same sequence as the UserCommonSetting overload, applied to the
            // property-panel variant.
            if (_OFFSET_GROUPBOX != null) Control.SET_OFFSET_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, _OFFSET_GROUPBOX));
            if (_OFFSET_USEOFFSET != null) Control.SET_OFFSET_USEOFFSET(ReferenceFileFunc.GetRefInfo(FindRefData, _OFFSET_USEOFFSET));
        }
        /// <summary>
        /// SECURITY_OFFSET_READ 용도
        /// </summary>
        public static void Offset_Read(
                SortedList<string, ReferenceStruct> FindRefData,
                ModelSetting MData,
                UserCommonSetting Control,
            NameValue _OFFSET_READ_GROUPBOX, NameValue _OFFSET_READ_USEOFFSET)
        {
            // This sets only the read offset values.
            if (_OFFSET_READ_GROUPBOX != null) Control.SET_OFFSET_READ_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, _OFFSET_READ_GROUPBOX));
            if (_OFFSET_READ_USEOFFSET != null) Control.SET_OFFSET_READ_USEOFFSET(ReferenceFileFunc.GetRefInfo(FindRefData, _OFFSET_READ_USEOFFSET));
        }
        /// <summary>
        /// SECURITY_OFFSET_READ 용도
        /// </summary>
        public static void Offset_Read(
                SortedList<string, ReferenceStruct> FindRefData,
                ModelSetting MData,
                UserProper_CommonSetting Control,
            NameValue _OFFSET_READ_GROUPBOX, NameValue _OFFSET_READ_USEOFFSET)
        {
            // This sets only the read offset values, on the property-panel variant.
            if (_OFFSET_READ_GROUPBOX != null) Control.SET_OFFSET_READ_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, _OFFSET_READ_GROUPBOX));
            if (_OFFSET_READ_USEOFFSET != null) Control.SET_OFFSET_READ_USEOFFSET(ReferenceFileFunc.GetRefInfo(FindRefData, _OFFSET_READ_USEOFFSET));
        }
        /// <summary>
        /// SECURITY_OFFSET_WRITE 용도
        /// </summary>
        public static void Offset_Write(
                SortedList<string, ReferenceStruct> FindRefData,
                ModelSetting MData,
                UserCommonSetting Control,
            NameValue _OFFSET_WRITE_GROUPBOX, NameValue _OFFSET_WRITE_USEOFFSET, NameValue _OFFSET_WRITE_DEVICETIME)
        {
            // This sets only the write offset values. The device time setting exists only for
            // writes.
            if (_OFFSET_WRITE_GROUPBOX != null) Control.SET_OFFSET_WRITE_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, _OFFSET_WRITE_GROUPBOX));
            if (_OFFSET_WRITE_USEOFFSET != null) Control.SET_OFFSET_WRITE_USEOFFSET(ReferenceFileFunc.GetRefInfo(FindRefData, _OFFSET_WRITE_USEOFFSET));
            if (_OFFSET_WRITE_DEVICETIME != null) Control.SET_OFFSET_WRITE_DEVICETIME(ReferenceFileFunc.GetRefInfo(FindRefData, _OFFSET_WRITE_DEVICETIME));
        }
        /// <summary>
        /// SECURITY_OFFSET_WRITE 용도
        /// </summary>
        public static void Offset_Write(
                SortedList<string, ReferenceStruct> FindRefData,
                ModelSetting MData,
                UserProper_CommonSetting Control,
            NameValue _OFFSET_WRITE_GROUPBOX, NameValue _OFFSET_WRITE_USEOFFSET, NameValue _OFFSET_WRITE_DEVICETIME)
        {
            // This sets only the write offset values, on the property-panel variant.
            if (_OFFSET_WRITE_GROUPBOX != null) Control.SET_OFFSET_WRITE_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, _OFFSET_WRITE_GROUPBOX));
            if (_OFFSET_WRITE_USEOFFSET != null) Control.SET_OFFSET_WRITE_USEOFFSET(ReferenceFileFunc.GetRefInfo(FindRefData, _OFFSET_WRITE_USEOFFSET));
            if (_OFFSET_WRITE_DEVICETIME != null) Control.SET_OFFSET_WRITE_DEVICETIME(ReferenceFileFunc.GetRefInfo(FindRefData, _OFFSET_WRITE_DEVICETIME));
        }

        /// <summary>
        /// SECURITY_SCRIPT_INPUT 용도
        /// </summary>
        public static void Script_Input(
                SortedList<string, ReferenceStruct> FindRefData,
                ModelSetting MData,
                UserScriptSetting Control,
            NameValue _SCRIPT_INPUT_GROUPBOX, NameValue _SCRIPT_INPUT_USE)
        {
            // This sets only the script input values. Script output is set by Script_Output.
            if (_SCRIPT_INPUT_GROUPBOX != null) Control.SET_SCRIPT_INPUT_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, _SCRIPT_INPUT_GROUPBOX));
            if (_SCRIPT_INPUT_USE != null) Control.SET_SCRIPT_INPUT_USE(ReferenceFileFunc.GetRefInfo(FindRefData, _SCRIPT_INPUT_USE));
        }
        /// <summary>
        /// SECURITY_SCRIPT_INPUT 용도
        /// </summary>
        public static void Script_Input(
                SortedList<string, ReferenceStruct> FindRefData,
                ModelSetting MData,
                UserProper_ScriptSetting Control,
            NameValue _SCRIPT_INPUT_GROUPBOX, NameValue _SCRIPT_INPUT_USE)
        {
            // This sets only the script input values, on the property-panel variant.
            if (_SCRIPT_INPUT_GROUPBOX != null) Control.SET_SCRIPT_INPUT_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, _SCRIPT_INPUT_GROUPBOX));
            if (_SCRIPT_INPUT_USE != null) Control.SET_SCRIPT_INPUT_USE(ReferenceFileFunc.GetRefInfo(FindRefData, _SCRIPT_INPUT_USE));
        }
        /// <summary>
        /// SECURITY_SCRIPT_OUTPUT 용도
        /// </summary>
        public static void Script_Output(
                SortedList<string, ReferenceStruct> FindRefData,
                ModelSetting MData,
                UserScriptSetting Control,
            NameValue _SCRIPT_OUTPUT_GROUPBOX, NameValue _SCRIPT_OUTPUT_USE)
        {
            // This sets only the script output values.
            if (_SCRIPT_OUTPUT_GROUPBOX != null) Control.SET_SCRIPT_OUTPUT_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, _SCRIPT_OUTPUT_GROUPBOX));
            if (_SCRIPT_OUTPUT_USE != null) Control.SET_SCRIPT_OUTPUT_USE(ReferenceFileFunc.GetRefInfo(FindRefData, _SCRIPT_OUTPUT_USE));
        }

        /// <summary>
        /// SECURITY_SCRIPT_OUTPUT 용도
        /// </summary>
        public static void Script_Output(
                SortedList<string, ReferenceStruct> FindRefData,
                ModelSetting MData,
                UserProper_ScriptSetting Control,
            NameValue _SCRIPT_OUTPUT_GROUPBOX, NameValue _SCRIPT_OUTPUT_USE)
        {
            // This sets only the script output values, on the property-panel variant.
            if (_SCRIPT_OUTPUT_GROUPBOX != null) Control.SET_SCRIPT_OUTPUT_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, _SCRIPT_OUTPUT_GROUPBOX));
            if (_SCRIPT_OUTPUT_USE != null) Control.SET_SCRIPT_OUTPUT_USE(ReferenceFileFunc.GetRefInfo(FindRefData, _SCRIPT_OUTPUT_USE));
        }


        /// <summary>
        /// KEYPAD 용도
        /// </summary>
        public static void KeypadSetting(
                SortedList<string, ReferenceStruct> FindRefData,
                ModelSetting MData,
                UserKeyPadSetting Control,
            NameValue _KEYPAD_GROUPBOX, NameValue _KEYPAD_USEKEYPAD, NameValue _KEYPAD_SCREENID, NameValue _KEYPAD_SCREENIDBUTTON, NameValue _KEYPAD_FIXWINDOWLOCATION_GROUPBOX, NameValue _KEYPAD_FIXWINDOWLOCATION, NameValue _KEYPAD_XPOS, NameValue _KEYPAD_YPOS, NameValue _KEYPAD_USEAUTOCURSOR_GROUPBOX, NameValue _KEYPAD_USEAUTOCURSOR, NameValue _KEYPAD_INPUTSEQUENCE, NameValue _KEYPAD_USEGROUP, NameValue _KEYPAD_GROUPNO)
        {
            // The keypad values are applied in parameter order: the main group box and screen,
            // then the fixed window location and its X and Y positions, then the auto cursor, then
            // grouping.
            if (_KEYPAD_GROUPBOX != null) Control.SET_KEYPAD_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, _KEYPAD_GROUPBOX));
            if (_KEYPAD_USEKEYPAD != null) Control.SET_KEYPAD_USEKEYPAD(ReferenceFileFunc.GetRefInfo(FindRefData, _KEYPAD_USEKEYPAD));
            if (_KEYPAD_SCREENID != null) Control.SET_KEYPAD_SCREENID(ReferenceFileFunc.GetRefInfo(FindRefData, _KEYPAD_SCREENID));
            if (_KEYPAD_SCREENIDBUTTON != null) Control.SET_KEYPAD_SCREENIDBUTTON(ReferenceFileFunc.GetRefInfo(FindRefData, _KEYPAD_SCREENIDBUTTON));
            if (_KEYPAD_FIXWINDOWLOCATION_GROUPBOX != null) Control.SET_KEYPAD_FIXWINDOWLOCATION_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, _KEYPAD_FIXWINDOWLOCATION_GROUPBOX));
            if (_KEYPAD_FIXWINDOWLOCATION != null) Control.SET_KEYPAD_FIXWINDOWLOCATION(ReferenceFileFunc.GetRefInfo(FindRefData, _KEYPAD_FIXWINDOWLOCATION));
            if (_KEYPAD_XPOS != null) Control.SET_KEYPAD_XPOS(ReferenceFileFunc.GetRefInfo(FindRefData, _KEYPAD_XPOS));
            if (_KEYPAD_YPOS != null) Control.SET_KEYPAD_YPOS(ReferenceFileFunc.GetRefInfo(FindRefData, _KEYPAD_YPOS));
            if (_KEYPAD_USEAUTOCURSOR_GROUPBOX != null) Control.SET_KEYPAD_USEAUTOCURSOR_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, _KEYPAD_USEAUTOCURSOR_GROUPBOX));
            if (_KEYPAD_USEAUTOCURSOR != null) Control.SET_KEYPAD_USEAUTOCURSOR(ReferenceFileFunc.GetRefInfo(FindRefData, _KEYPAD_USEAUTOCURSOR));
            if (_KEYPAD_INPUTSEQUENCE != null) Control.SET_KEYPAD_INPUTSEQUENCE(ReferenceFileFunc.GetRefInfo(FindRefData, _KEYPAD_INPUTSEQUENCE));
            if (_KEYPAD_USEGROUP != null) Control.SET_KEYPAD_USEGROUP(ReferenceFileFunc.GetRefInfo(FindRefData, _KEYPAD_USEGROUP));
            if (_KEYPAD_GROUPNO != null) Control.SET_KEYPAD_GROUPNO(ReferenceFileFunc.GetRefInfo(FindRefData, _KEYPAD_GROUPNO));
        }

        /// <summary>
        /// KEYPAD 용도
        /// </summary>
        public static void KeypadSetting(
                SortedList<string, ReferenceStruct> FindRefData,
                ModelSetting MData,
                UserProper_KeyPadSetting Control,
            NameValue _KEYPAD_GROUPBOX, NameValue _KEYPAD_USEKEYPAD, NameValue _KEYPAD_SCREENID, NameValue _KEYPAD_SCREENIDBUTTON, NameValue _KEYPAD_FIXWINDOWLOCATION_GROUPBOX, NameValue _KEYPAD_FIXWINDOWLOCATION, NameValue _KEYPAD_XPOS, NameValue _KEYPAD_YPOS, NameValue _KEYPAD_USEAUTOCURSOR_GROUPBOX, NameValue _KEYPAD_USEAUTOCURSOR, NameValue _KEYPAD_INPUTSEQUENCE, NameValue _KEYPAD_USEGROUP, NameValue _KEYPAD_GROUPNO)
        {
            // This is the same sequence as the UserKeyPadSetting overload, applied to the
            // property-panel keypad editor.
            if (_KEYPAD_GROUPBOX != null) Control.SET_KEYPAD_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, _KEYPAD_GROUPBOX));
            if (_KEYPAD_USEKEYPAD != null) Control.SET_KEYPAD_USEKEYPAD(ReferenceFileFunc.GetRefInfo(FindRefData, _KEYPAD_USEKEYPAD));
            if (_KEYPAD_SCREENID != null) Control.SET_KEYPAD_SCREENID(ReferenceFileFunc.GetRefInfo(FindRefData, _KEYPAD_SCREENID));
            if (_KEYPAD_SCREENIDBUTTON != null) Control.SET_KEYPAD_SCREENIDBUTTON(ReferenceFileFunc.GetRefInfo(FindRefData, _KEYPAD_SCREENIDBUTTON));
            if (_KEYPAD_FIXWINDOWLOCATION_GROUPBOX != null) Control.SET_KEYPAD_FIXWINDOWLOCATION_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, _KEYPAD_FIXWINDOWLOCATION_GROUPBOX));
            if (_KEYPAD_FIXWINDOWLOCATION != null) Control.SET_KEYPAD_FIXWINDOWLOCATION(ReferenceFileFunc.GetRefInfo(FindRefData, _KEYPAD_FIXWINDOWLOCATION));
            if (_KEYPAD_XPOS != null) Control.SET_KEYPAD_XPOS(ReferenceFileFunc.GetRefInfo(FindRefData, _KEYPAD_XPOS));
            if (_KEYPAD_YPOS != null) Control.SET_KEYPAD_YPOS(ReferenceFileFunc.GetRefInfo(FindRefData, _KEYPAD_YPOS));
            if (_KEYPAD_USEAUTOCURSOR_GROUPBOX != null) Control.SET_KEYPAD_USEAUTOCURSOR_GROUPBOX(ReferenceFileFunc.GetRefInfo(FindRefData, _KEYPAD_USEAUTOCURSOR_GROUPBOX));
            if (_KEYPAD_USEAUTOCURSOR != null) Control.SET_KEYPAD_USEAUTOCURSOR(ReferenceFileFunc.GetRefInfo(FindRefData, _KEYPAD_USEAUTOCURSOR));
            if (_KEYPAD_INPUTSEQUENCE != null) Control.SET_KEYPAD_INPUTSEQUENCE(ReferenceFileFunc.GetRefInfo(FindRefData, _KEYPAD_INPUTSEQUENCE));
            if (_KEYPAD_USEGROUP != null) Control.SET_KEYPAD_USEGROUP(ReferenceFileFunc.GetRefInfo(FindRefData, _KEYPAD_USEGROUP));
            if (_KEYPAD_GROUPNO != null) Control.SET_KEYPAD_GROUPNO(ReferenceFileFunc.GetRefInfo(FindRefData, _KEYPAD_GROUPNO));
        }
    }
}
