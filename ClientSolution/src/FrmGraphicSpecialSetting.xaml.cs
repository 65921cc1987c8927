/*
 * Builds the editors behind two tabs of a settings window, once per form and only when the user
 * first opens each tab. Which editors get which ReferenceFileFunc keys depends on SelectType, one
 * of nine large graphic button types. TabItemSelected is the only entry point: the display
 * position fills Menu2 with a vertical stack holding a background fill editor above an outline
 * editor, and the character position puts a single text editor into Menu3. Each editor is bound
 * twice through RefControlSetting, first with false and OFF-named keys, then with true and
 * ON-named keys, and is then loaded from Pdata for one GraphicLayer. Every editor's change
 * callback redraws both IMGPreviewON and IMGPreviewOFF.
 */
using LibrarySolution;
using System;
using System.Windows;
using System.Windows.Controls;

namespace ClientSolution
{
    /// <summary>
    /// 그래픽 특수 속성 설정 폼입니다.
    /// </summary>
    public partial class FrmGraphicSpecialSetting : CustomWindows
    {
        /// <summary>
        /// 버튼에 대한 이벤트 입니다.
        /// </summary>
        private void TabItemSelected(int pos)
        {
            // pos is compared with two PROJECTDEFINE constants in turn. Any other value matches
            // neither branch, and the method returns without touching Menu2, Menu3 or
            // ShowUserControl. The first branch builds the background fill and outline editors,
            // and the else-if branch builds the text editor, so each tab position owns exactly one
            // host control.
            if (pos == PROJECTDEFINE.ObjectTab_DISPLAY)
            {
                // This runs on every selection of this tab, even when Menu2 was built earlier,
                // because it sits outside the null check below. ShowUserControl is passed by ref,
                // so the helper can reassign the form's own field and not only a copy of it.
                // Visibility.Hidden is handed through unchanged. Keep this call before the build
                // check if the check is ever restructured, or revisits of the tab would skip it.
                UIControlFunc.IsShowUserControl(Menu2, ref this.ShowUserControl, Visibility.Hidden);
                // Guards the build so it happens once per form instance. Menu2.Child is assigned
                // only at the very end of this block, so every later visit finds it non-null and
                // keeps the editors already created, with whatever state they hold. SelectType is
                // therefore read only on the first visit, and changing it afterwards does not
                // rebuild the panel. If any step below throws before the final assignment, Child
                // stays null and the next visit repeats the whole build from scratch.
                if (Menu2.Child == null)
                {
                    // Menu2 exposes a single Child, so the fill and outline editors cannot both be
                    // placed there directly. This stack becomes that one child and carries both
                    // editors.
                    StackPanel chdStack = new StackPanel();//자식 스택 패널

                    // Passes double.NaN for both numeric arguments. When a WPF element's Width or
                    // Height is NaN, the element sizes automatically to its content and container
                    // rather than to a fixed number of pixels.
                    UIControlFunc.UserControlSET(chdStack, double.NaN, double.NaN);

                    // Vertical orientation, together with the order of the two Children.Add calls
                    // further down, puts the background fill editor above the outline editor. A
                    // horizontal stack would lay them side by side instead.
                    chdStack.Orientation = Orientation.Vertical;

                    //배경 설정
                    UserDoubleFillSetting bkSetting = new UserDoubleFillSetting();

                    // Chooses which family of ReferenceFileFunc keys the fill editor is bound to.
                    // Each of the nine cases makes the same two FillSetting calls with the same
                    // argument layout and differs only in the key prefix. Adding a new graphic
                    // type therefore means adding a case here, in the outline switch and in the
                    // character switch. A type that is not listed falls to default and gets no
                    // bindings at all, yet its editor is still loaded and shown.
                    switch (SelectType)
                    {
                        // Log alarm graphic: both fill calls use keys whose names begin with
                        // GRAPHICLOGALARM_GRAPHICSPECIAL.
                        case SpButtonLargeType.NetProjectLogAlarmGraphic:
                            {
                                // First call of the pair: false together with the OFF-named keys.
                                // The bool and the key set must agree, because nothing here checks
                                // that an OFF key is never passed with true. The thirty keys are
                                // positional and follow FillSetting's parameter order: group box
                                // and fill type; solid, gradient and pattern with the pattern's
                                // two colours; the default-library and three stretch options;
                                // PROJECTFIND/FIND pairs for image, vector, GIF and part sources
                                // plus GIF_EDIT and DEFALUTLIB; the three base-shape keys; the
                                // mask trio; and the blink trio.
                                RefControlSetting.FillSetting(this.DrawDataRefs, this.Pdata.TargetMachine, false, bkSetting,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_TYPE,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_SOLIDFILL,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_GRADIENT,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERN,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNFORECOLOR,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBRARY,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_IMAGEIMAGESTRECH,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_VECTORIMAGESTRECH,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBESTRECH,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_FIND,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_FIND,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_FIND,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_EDIT,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_DEFALUTLIB,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_PART_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_PART_FIND,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPEFRAMECOLOR,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPEFLATECOLOR,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPETYPE,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_TYPE,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_PATTERN,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_SPEED);
                                // Second call of the pair, made on the same bkSetting instance
                                // with true and the ON-named keys in exactly the same thirty slots
                                // as the OFF call. Both states therefore end up in one editor
                                // object. Whenever a slot is added to or removed from FillSetting,
                                // change both lists line for line, or the ON and OFF bindings will
                                // drift apart.
                                RefControlSetting.FillSetting(this.DrawDataRefs, this.Pdata.TargetMachine, true, bkSetting,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_TYPE,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_SOLIDFILL,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_GRADIENT,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_PATTERN,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_PATTERNFORECOLOR,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_PATTERNBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBRARY,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_IMAGEIMAGESTRECH,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_VECTORIMAGESTRECH,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBESTRECH,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_FIND,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_FIND,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_GIF_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_GIF_FIND,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_GIF_EDIT,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_DEFALUTLIB,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_PART_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_PART_FIND,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPEFRAMECOLOR,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPEFLATECOLOR,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPETYPE,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_MASK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_MASK_TYPE,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_MASK_PATTERN,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_SPEED);
                            }
                            // Ends the log alarm case. C# does not allow a non-empty case section
                            // to run on into the next label, so every case here must finish with
                            // break.
                            break;
                        // Alarm explorer graphic: same two calls as the log alarm case, with the
                        // prefix GRAPHICALARMEXPLORER_GRAPHICSPECIAL in place of the log alarm
                        // one.
                        case SpButtonLargeType.NetProjectAlarmExplorerGraphic:
                            {
                                // OFF-state background bindings for the alarm explorer graphic.
                                // false is passed with the OFF_BACK_FILL keys, in the thirty-slot
                                // order fixed by FillSetting. The group box key comes first and
                                // the blink speed key last, as in every case.
                                RefControlSetting.FillSetting(this.DrawDataRefs, this.Pdata.TargetMachine, false, bkSetting,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_TYPE,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_SOLIDFILL,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_GRADIENT,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERN,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNFORECOLOR,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBRARY,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_IMAGEIMAGESTRECH,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_VECTORIMAGESTRECH,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBESTRECH,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_FIND,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_FIND,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_FIND,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_EDIT,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_DEFALUTLIB,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_PART_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_PART_FIND,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPEFRAMECOLOR,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPEFLATECOLOR,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPETYPE,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_TYPE,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_PATTERN,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_SPEED);
                                // ON-state background bindings for the alarm explorer graphic,
                                // made on the same editor right after the OFF call. Each key
                                // mirrors its OFF counterpart with ON in place of OFF, so the two
                                // blocks can be compared row by row.
                                RefControlSetting.FillSetting(this.DrawDataRefs, this.Pdata.TargetMachine, true, bkSetting,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_TYPE,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_SOLIDFILL,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_GRADIENT,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_PATTERN,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_PATTERNFORECOLOR,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_PATTERNBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBRARY,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_IMAGEIMAGESTRECH,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_VECTORIMAGESTRECH,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBESTRECH,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_FIND,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_FIND,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_GIF_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_GIF_FIND,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_GIF_EDIT,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_DEFALUTLIB,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_PART_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_PART_FIND,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPEFRAMECOLOR,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPEFLATECOLOR,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPETYPE,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_MASK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_MASK_TYPE,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_MASK_PATTERN,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_SPEED);
                            }
                            // Leaves the switch with bkSetting holding both alarm explorer
                            // bindings.
                            break;
                        // Log table graphic: keys carry the GRAPHICLOGTABLE_GRAPHICSPECIAL prefix.
                        case SpButtonLargeType.NetProjectLogTableGraphic:
                            {
                                // OFF-state fill bindings for the log table graphic. The slot
                                // order matches every other case, so comparing two cases should
                                // show only the prefix changing.
                                RefControlSetting.FillSetting(this.DrawDataRefs, this.Pdata.TargetMachine, false, bkSetting,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_TYPE,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_SOLIDFILL,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_GRADIENT,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERN,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNFORECOLOR,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBRARY,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_IMAGEIMAGESTRECH,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_VECTORIMAGESTRECH,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBESTRECH,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_FIND,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_FIND,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_FIND,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_EDIT,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_DEFALUTLIB,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_PART_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_PART_FIND,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPEFRAMECOLOR,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPEFLATECOLOR,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPETYPE,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_TYPE,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_PATTERN,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_SPEED);
                                // ON-state counterpart for the log table graphic, passed to the
                                // same bkSetting after the OFF call. Its true flag pairs with the
                                // ON key names.
                                RefControlSetting.FillSetting(this.DrawDataRefs, this.Pdata.TargetMachine, true, bkSetting,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_TYPE,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_SOLIDFILL,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_GRADIENT,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_PATTERN,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_PATTERNFORECOLOR,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_PATTERNBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBRARY,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_IMAGEIMAGESTRECH,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_VECTORIMAGESTRECH,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBESTRECH,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_FIND,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_FIND,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_GIF_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_GIF_FIND,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_GIF_EDIT,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_DEFALUTLIB,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_PART_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_PART_FIND,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPEFRAMECOLOR,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPEFLATECOLOR,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPETYPE,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_MASK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_MASK_TYPE,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_MASK_PATTERN,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_SPEED);
                            }
                            // Ends the log table case.
                            break;
                        // Logging trend graphic, keys prefixed GRAPHICLOGGINGTREND_GRAPHICSPECIAL.
                        // Unlike the other eight cases, its three base-shape keys are named
                        // OFF_BACK_BASESHAPE… and ON_BACK_BASESHAPE…, without the FILL_ segment.
                        // They still sit in the frame colour, flat colour and shape type slots.
                        case SpButtonLargeType.NetProjectLoggingTrendGraphic:
                            {
                                // OFF fill bindings for the logging trend graphic. When searching
                                // ReferenceFileFunc for this type's base-shape members, use the
                                // names without FILL_ that fill slots twenty-two to twenty-four
                                // here. Every other key follows the usual OFF_BACK_FILL pattern.
                                RefControlSetting.FillSetting(this.DrawDataRefs, this.Pdata.TargetMachine, false, bkSetting,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_TYPE,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_SOLIDFILL,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_GRADIENT,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERN,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNFORECOLOR,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBRARY,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_IMAGEIMAGESTRECH,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_VECTORIMAGESTRECH,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBESTRECH,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_FIND,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_FIND,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_FIND,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_EDIT,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_DEFALUTLIB,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_PART_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_PART_FIND,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_BASESHAPEFRAMECOLOR,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_BASESHAPEFLATECOLOR,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_BASESHAPETYPE,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_TYPE,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_PATTERN,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_SPEED);
                                // ON fill bindings for the logging trend graphic. It uses the same
                                // FILL_-less base-shape names as the OFF call, so the two lists
                                // stay symmetric slot for slot.
                                RefControlSetting.FillSetting(this.DrawDataRefs, this.Pdata.TargetMachine, true, bkSetting,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_TYPE,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_SOLIDFILL,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_GRADIENT,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_PATTERN,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_PATTERNFORECOLOR,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_PATTERNBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBRARY,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_IMAGEIMAGESTRECH,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_VECTORIMAGESTRECH,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBESTRECH,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_FIND,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_FIND,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_GIF_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_GIF_FIND,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_GIF_EDIT,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_DEFALUTLIB,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_PART_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_PART_FIND,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_BASESHAPEFRAMECOLOR,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_BASESHAPEFLATECOLOR,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_BASESHAPETYPE,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_MASK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_MASK_TYPE,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_MASK_PATTERN,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_SPEED);
                            }
                            // Ends the logging trend case.
                            break;
                        // System logging table graphic: keys prefixed
                        // GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL.
                        case SpButtonLargeType.NetProjectSystemLoggingTableGraphic:
                            {
                                // OFF background bindings for the system logging table graphic:
                                // false plus the thirty OFF_BACK_FILL keys in FillSetting's order,
                                // from group box through blink speed.
                                RefControlSetting.FillSetting(this.DrawDataRefs, this.Pdata.TargetMachine, false, bkSetting,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_TYPE,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_SOLIDFILL,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_GRADIENT,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERN,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNFORECOLOR,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBRARY,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_IMAGEIMAGESTRECH,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_VECTORIMAGESTRECH,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBESTRECH,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_FIND,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_FIND,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_FIND,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_EDIT,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_DEFALUTLIB,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_PART_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_PART_FIND,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPEFRAMECOLOR,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPEFLATECOLOR,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPETYPE,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_TYPE,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_PATTERN,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_SPEED);
                                // ON background bindings for the system logging table graphic. It
                                // is the same editor, with true and the ON_BACK_FILL keys in
                                // matching positions.
                                RefControlSetting.FillSetting(this.DrawDataRefs, this.Pdata.TargetMachine, true, bkSetting,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_TYPE,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_SOLIDFILL,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_GRADIENT,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_PATTERN,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_PATTERNFORECOLOR,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_PATTERNBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBRARY,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_IMAGEIMAGESTRECH,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_VECTORIMAGESTRECH,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBESTRECH,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_FIND,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_FIND,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_GIF_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_GIF_FIND,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_GIF_EDIT,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_DEFALUTLIB,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_PART_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_PART_FIND,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPEFRAMECOLOR,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPEFLATECOLOR,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPETYPE,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_MASK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_MASK_TYPE,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_MASK_PATTERN,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_SPEED);
                            }
                            // Ends the system logging table case.
                            break;
                        // Recipe list edit graphic: keys prefixed
                        // GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL. This label differs in form from
                        // the others because it does not start with NetProject, but the calls it
                        // makes are identical in shape.
                        case SpButtonLargeType.NetRecipeListEditGraphic:
                            {
                                // OFF fill bindings for the recipe list edit graphic, thirty
                                // positional keys ending with the blink group box, use flag and
                                // speed.
                                RefControlSetting.FillSetting(this.DrawDataRefs, this.Pdata.TargetMachine, false, bkSetting,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_TYPE,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_SOLIDFILL,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_GRADIENT,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERN,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNFORECOLOR,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBRARY,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_IMAGEIMAGESTRECH,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_VECTORIMAGESTRECH,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBESTRECH,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_FIND,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_FIND,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_FIND,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_EDIT,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_DEFALUTLIB,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_PART_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_PART_FIND,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPEFRAMECOLOR,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPEFLATECOLOR,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPETYPE,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_TYPE,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_PATTERN,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_SPEED);
                                // ON fill bindings for the recipe list edit graphic on the same
                                // bkSetting, keeping the OFF call's slot order exactly.
                                RefControlSetting.FillSetting(this.DrawDataRefs, this.Pdata.TargetMachine, true, bkSetting,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_TYPE,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_SOLIDFILL,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_GRADIENT,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_PATTERN,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_PATTERNFORECOLOR,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_PATTERNBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBRARY,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_IMAGEIMAGESTRECH,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_VECTORIMAGESTRECH,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBESTRECH,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_FIND,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_FIND,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_GIF_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_GIF_FIND,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_GIF_EDIT,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_DEFALUTLIB,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_PART_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_PART_FIND,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPEFRAMECOLOR,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPEFLATECOLOR,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPETYPE,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_MASK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_MASK_TYPE,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_MASK_PATTERN,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_SPEED);
                            }
                            // Ends the recipe list edit case.
                            break;
                        // File manager graphic: keys prefixed GRAPHICFILEMANAGER_GRAPHICSPECIAL.
                        case SpButtonLargeType.NetProjectFileManagerGraphic:
                            {
                                // OFF background bindings for the file manager graphic. Like every
                                // case, false selects the OFF side and the key names confirm it.
                                RefControlSetting.FillSetting(this.DrawDataRefs, this.Pdata.TargetMachine, false, bkSetting,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_TYPE,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_SOLIDFILL,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_GRADIENT,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERN,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNFORECOLOR,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBRARY,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_IMAGEIMAGESTRECH,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_VECTORIMAGESTRECH,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBESTRECH,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_FIND,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_FIND,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_FIND,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_EDIT,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_DEFALUTLIB,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_PART_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_PART_FIND,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPEFRAMECOLOR,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPEFLATECOLOR,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPETYPE,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_TYPE,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_PATTERN,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_SPEED);
                                // ON background bindings for the file manager graphic, mirroring
                                // the OFF list line for line on the same editor.
                                RefControlSetting.FillSetting(this.DrawDataRefs, this.Pdata.TargetMachine, true, bkSetting,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_TYPE,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_SOLIDFILL,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_GRADIENT,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_PATTERN,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_PATTERNFORECOLOR,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_PATTERNBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBRARY,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_IMAGEIMAGESTRECH,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_VECTORIMAGESTRECH,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBESTRECH,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_FIND,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_FIND,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_GIF_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_GIF_FIND,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_GIF_EDIT,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_DEFALUTLIB,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_PART_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_PART_FIND,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPEFRAMECOLOR,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPEFLATECOLOR,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPETYPE,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_MASK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_MASK_TYPE,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_MASK_PATTERN,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_SPEED);
                            }
                            // Ends the file manager case.
                            break;
                        // File list graphic: keys prefixed GRAPHICFILELIST_GRAPHICSPECIAL.
                        case SpButtonLargeType.NetProjectFileListGraphic:
                            {
                                // OFF fill bindings for the file list graphic, thirty keys in
                                // FillSetting's fixed order.
                                RefControlSetting.FillSetting(this.DrawDataRefs, this.Pdata.TargetMachine, false, bkSetting,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_TYPE,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_SOLIDFILL,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_GRADIENT,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERN,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNFORECOLOR,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBRARY,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_IMAGEIMAGESTRECH,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_VECTORIMAGESTRECH,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBESTRECH,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_FIND,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_FIND,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_FIND,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_EDIT,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_DEFALUTLIB,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_PART_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_PART_FIND,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPEFRAMECOLOR,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPEFLATECOLOR,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPETYPE,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_TYPE,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_PATTERN,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_SPEED);
                                // ON fill bindings for the file list graphic. The true flag and ON
                                // key names go to the same editor as the preceding OFF call.
                                RefControlSetting.FillSetting(this.DrawDataRefs, this.Pdata.TargetMachine, true, bkSetting,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_TYPE,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_SOLIDFILL,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_GRADIENT,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_PATTERN,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_PATTERNFORECOLOR,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_PATTERNBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBRARY,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_IMAGEIMAGESTRECH,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_VECTORIMAGESTRECH,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBESTRECH,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_FIND,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_FIND,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_GIF_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_GIF_FIND,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_GIF_EDIT,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_DEFALUTLIB,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_PART_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_PART_FIND,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPEFRAMECOLOR,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPEFLATECOLOR,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPETYPE,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_MASK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_MASK_TYPE,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_MASK_PATTERN,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_SPEED);
                            }
                            // Ends the file list case.
                            break;
                        // Multimedia graphic: keys prefixed GRAPHICMULTIMEDIA_GRAPHICSPECIAL. This
                        // is the last of the nine listed types, and it appears in the same
                        // position in all three switches.
                        case SpButtonLargeType.NetMultimediaGraphic:
                            {
                                // OFF background bindings for the multimedia graphic, with the
                                // same thirty-slot layout as the other cases.
                                RefControlSetting.FillSetting(this.DrawDataRefs, this.Pdata.TargetMachine, false, bkSetting,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_TYPE,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_SOLIDFILL,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_GRADIENT,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERN,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNFORECOLOR,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBRARY,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_IMAGEIMAGESTRECH,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_VECTORIMAGESTRECH,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBESTRECH,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_FIND,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_FIND,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_FIND,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_EDIT,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_DEFALUTLIB,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_PART_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_PART_FIND,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPEFRAMECOLOR,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPEFLATECOLOR,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPETYPE,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_TYPE,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_PATTERN,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_SPEED);
                                // ON background bindings for the multimedia graphic on the same
                                // bkSetting, keys matching the OFF list with ON in place of OFF.
                                RefControlSetting.FillSetting(this.DrawDataRefs, this.Pdata.TargetMachine, true, bkSetting,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_TYPE,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_SOLIDFILL,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_GRADIENT,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_PATTERN,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_PATTERNFORECOLOR,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_PATTERNBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBRARY,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_IMAGEIMAGESTRECH,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_VECTORIMAGESTRECH,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBESTRECH,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_FIND,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_FIND,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_GIF_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_GIF_FIND,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_GIF_EDIT,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_DEFALUTLIB,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_PART_PROJECTFIND,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_PART_FIND,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPEFRAMECOLOR,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPEFLATECOLOR,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPETYPE,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_MASK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_MASK_TYPE,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_MASK_PATTERN,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_SPEED);
                            }
                            // Ends the multimedia case.
                            break;
                        // Any SelectType not listed above lands here. The fill editor gets no
                        // reference bindings, but the code after the switch still loads it from
                        // Pdata and adds it to the stack. The tab therefore shows an editor even
                        // for a type this method has no keys for.
                        default:
                            // Nothing to bind; leaves the switch so the shared loading steps below
                            // still run.
                            break;
                    }

                    // Loads the fill editor from Pdata for the Background layer, after both
                    // FillSetting calls have run on it, so any bindings exist before the data is
                    // read. The layer argument is what ties this editor to the background. The
                    // outline editor below uses the same Pdata with the OutLine layer.
                    bkSetting.Load(this.Pdata, DrawData.GraphicLayer.Background);
                    // Assigned with =, which C# allows from outside a class only for a delegate
                    // field or property and not for an event. For a plain delegate member this
                    // replaces any handler stored earlier rather than adding to it. It is set
                    // after Load, so change notifications raised during Load, if any, do not reach
                    // this callback. The argument e is ignored: any change simply redraws both
                    // previews.
                    bkSetting.EventPropertyChanged = (e) =>
                    {
                        // Both previews are refreshed rather than only the one matching the edited
                        // state. One editor carries the ON and OFF settings together, and the
                        // callback is not told which side changed.
                        this.IMGPreviewON.Refresh();
                        // The OFF preview is refreshed right after the ON one, so both images
                        // reflect the edit.
                        this.IMGPreviewOFF.Refresh();
                    };

                    // Added first, so it sits at the top of the vertical stack, above the outline
                    // editor.
                    chdStack.Children.Add(bkSetting);


                    //라인 설정
                    UserDoubleLineSetting lineSetting = new UserDoubleLineSetting();

                    // Second switch over SelectType, choosing the outline key set. Its nine cases
                    // mirror the fill switch exactly, and unlisted types again get no bindings but
                    // still get a loaded editor.
                    switch (SelectType)
                    {
                        // Log alarm graphic: outline keys with the GRAPHICLOGALARM_GRAPHICSPECIAL
                        // prefix.
                        case SpButtonLargeType.NetProjectLogAlarmGraphic:
                            {
                                // OFF outline bindings: nine positional keys in LineSetting's
                                // order. These are the group box, use-line flag, colour,
                                // thickness, dash and line style, then the blink group box, use
                                // flag and speed. The names are spelled FREAME, and that spelling
                                // must be kept to match the ReferenceFileFunc members.
                                RefControlSetting.LineSetting(this.DrawDataRefs, this.Pdata.TargetMachine, false, lineSetting,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FREAME_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FREAME_USELINE,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FREAME_COLOR,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FREAME_THICKNESS,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FREAME_DASH,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FREAME_LINESTYLE,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_SPEED);
                                // ON outline bindings for the log alarm graphic on the same
                                // lineSetting, slot for slot like the OFF call. The true flag
                                // pairs with the ON key names.
                                RefControlSetting.LineSetting(this.DrawDataRefs, this.Pdata.TargetMachine, true, lineSetting,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FREAME_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FREAME_USELINE,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FREAME_COLOR,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FREAME_THICKNESS,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FREAME_DASH,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FREAME_LINESTYLE,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_SPEED);
                            }
                            // Ends the log alarm outline case.
                            break;
                        // Alarm explorer graphic: outline keys prefixed
                        // GRAPHICALARMEXPLORER_GRAPHICSPECIAL.
                        case SpButtonLargeType.NetProjectAlarmExplorerGraphic:
                            {
                                // OFF outline bindings for the alarm explorer graphic: false with
                                // the nine OFF_BACK_FREAME keys, running from group box to blink
                                // speed.
                                RefControlSetting.LineSetting(this.DrawDataRefs, this.Pdata.TargetMachine, false, lineSetting,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FREAME_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FREAME_USELINE,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FREAME_COLOR,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FREAME_THICKNESS,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FREAME_DASH,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FREAME_LINESTYLE,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_SPEED);
                                // ON outline bindings for the alarm explorer graphic; keep this
                                // list aligned with the OFF call above when LineSetting's slots
                                // change.
                                RefControlSetting.LineSetting(this.DrawDataRefs, this.Pdata.TargetMachine, true, lineSetting,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FREAME_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FREAME_USELINE,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FREAME_COLOR,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FREAME_THICKNESS,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FREAME_DASH,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FREAME_LINESTYLE,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_SPEED);
                            }
                            // Ends the alarm explorer outline case.
                            break;
                        // Log table graphic: outline keys prefixed GRAPHICLOGTABLE_GRAPHICSPECIAL.
                        case SpButtonLargeType.NetProjectLogTableGraphic:
                            {
                                // OFF outline bindings for the log table graphic. The line style
                                // key comes sixth, followed by the three blink keys.
                                RefControlSetting.LineSetting(this.DrawDataRefs, this.Pdata.TargetMachine, false, lineSetting,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FREAME_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FREAME_USELINE,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FREAME_COLOR,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FREAME_THICKNESS,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FREAME_DASH,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FREAME_LINESTYLE,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_SPEED);
                                // ON outline bindings for the log table graphic on the same
                                // editor, mirroring the OFF order.
                                RefControlSetting.LineSetting(this.DrawDataRefs, this.Pdata.TargetMachine, true, lineSetting,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FREAME_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FREAME_USELINE,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FREAME_COLOR,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FREAME_THICKNESS,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FREAME_DASH,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FREAME_LINESTYLE,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_SPEED);
                            }
                            // Ends the log table outline case.
                            break;
                        // Logging trend graphic: outline keys prefixed
                        // GRAPHICLOGGINGTREND_GRAPHICSPECIAL. Unlike its fill keys, these use the
                        // same OFF_BACK_FREAME pattern as every other type.
                        case SpButtonLargeType.NetProjectLoggingTrendGraphic:
                            {
                                // OFF outline bindings for the logging trend graphic, nine keys in
                                // LineSetting's order.
                                RefControlSetting.LineSetting(this.DrawDataRefs, this.Pdata.TargetMachine, false, lineSetting,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FREAME_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FREAME_USELINE,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FREAME_COLOR,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FREAME_THICKNESS,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FREAME_DASH,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FREAME_LINESTYLE,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_SPEED);
                                // ON outline bindings for the logging trend graphic, with true and
                                // the ON_BACK_FREAME keys.
                                RefControlSetting.LineSetting(this.DrawDataRefs, this.Pdata.TargetMachine, true, lineSetting,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FREAME_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FREAME_USELINE,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FREAME_COLOR,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FREAME_THICKNESS,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FREAME_DASH,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FREAME_LINESTYLE,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_SPEED);
                            }
                            // Ends the logging trend outline case.
                            break;
                        // System logging table graphic: outline keys prefixed
                        // GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL.
                        case SpButtonLargeType.NetProjectSystemLoggingTableGraphic:
                            {
                                // OFF outline bindings for the system logging table graphic,
                                // passed to lineSetting with false.
                                RefControlSetting.LineSetting(this.DrawDataRefs, this.Pdata.TargetMachine, false, lineSetting,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FREAME_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FREAME_USELINE,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FREAME_COLOR,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FREAME_THICKNESS,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FREAME_DASH,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FREAME_LINESTYLE,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_SPEED);
                                // ON outline bindings for the system logging table graphic,
                                // completing the pair on the same editor.
                                RefControlSetting.LineSetting(this.DrawDataRefs, this.Pdata.TargetMachine, true, lineSetting,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FREAME_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FREAME_USELINE,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FREAME_COLOR,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FREAME_THICKNESS,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FREAME_DASH,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FREAME_LINESTYLE,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_SPEED);
                            }
                            // Ends the system logging table outline case.
                            break;
                        // Recipe list edit graphic: outline keys prefixed
                        // GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL.
                        case SpButtonLargeType.NetRecipeListEditGraphic:
                            {
                                // OFF outline bindings for the recipe list edit graphic: use-line
                                // flag second, colour third, thickness fourth, as in every case.
                                RefControlSetting.LineSetting(this.DrawDataRefs, this.Pdata.TargetMachine, false, lineSetting,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FREAME_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FREAME_USELINE,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FREAME_COLOR,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FREAME_THICKNESS,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FREAME_DASH,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FREAME_LINESTYLE,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_SPEED);
                                // ON outline bindings for the recipe list edit graphic, in the
                                // same nine slots as the OFF call.
                                RefControlSetting.LineSetting(this.DrawDataRefs, this.Pdata.TargetMachine, true, lineSetting,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FREAME_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FREAME_USELINE,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FREAME_COLOR,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FREAME_THICKNESS,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FREAME_DASH,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FREAME_LINESTYLE,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_SPEED);
                            }
                            // Ends the recipe list edit outline case.
                            break;
                        // File manager graphic: outline keys prefixed
                        // GRAPHICFILEMANAGER_GRAPHICSPECIAL.
                        case SpButtonLargeType.NetProjectFileManagerGraphic:
                            {
                                // OFF outline bindings for the file manager graphic on
                                // lineSetting.
                                RefControlSetting.LineSetting(this.DrawDataRefs, this.Pdata.TargetMachine, false, lineSetting,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FREAME_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FREAME_USELINE,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FREAME_COLOR,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FREAME_THICKNESS,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FREAME_DASH,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FREAME_LINESTYLE,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_SPEED);
                                // ON outline bindings for the file manager graphic, mirroring the
                                // OFF call.
                                RefControlSetting.LineSetting(this.DrawDataRefs, this.Pdata.TargetMachine, true, lineSetting,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FREAME_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FREAME_USELINE,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FREAME_COLOR,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FREAME_THICKNESS,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FREAME_DASH,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FREAME_LINESTYLE,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_SPEED);
                            }
                            // Ends the file manager outline case.
                            break;
                        // File list graphic: outline keys prefixed GRAPHICFILELIST_GRAPHICSPECIAL.
                        case SpButtonLargeType.NetProjectFileListGraphic:
                            {
                                // OFF outline bindings for the file list graphic, nine positional
                                // keys.
                                RefControlSetting.LineSetting(this.DrawDataRefs, this.Pdata.TargetMachine, false, lineSetting,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FREAME_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FREAME_USELINE,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FREAME_COLOR,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FREAME_THICKNESS,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FREAME_DASH,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FREAME_LINESTYLE,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_SPEED);
                                // ON outline bindings for the file list graphic on the same
                                // editor.
                                RefControlSetting.LineSetting(this.DrawDataRefs, this.Pdata.TargetMachine, true, lineSetting,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FREAME_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FREAME_USELINE,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FREAME_COLOR,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FREAME_THICKNESS,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FREAME_DASH,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FREAME_LINESTYLE,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_SPEED);
                            }
                            // Ends the file list outline case.
                            break;
                        // Multimedia graphic: outline keys prefixed
                        // GRAPHICMULTIMEDIA_GRAPHICSPECIAL.
                        case SpButtonLargeType.NetMultimediaGraphic:
                            {
                                // OFF outline bindings for the multimedia graphic, with false and
                                // the OFF_BACK_FREAME keys.
                                RefControlSetting.LineSetting(this.DrawDataRefs, this.Pdata.TargetMachine, false, lineSetting,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FREAME_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FREAME_USELINE,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FREAME_COLOR,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FREAME_THICKNESS,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FREAME_DASH,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FREAME_LINESTYLE,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_SPEED);
                                // ON outline bindings for the multimedia graphic, the last
                                // registration before the outline editor is loaded.
                                RefControlSetting.LineSetting(this.DrawDataRefs, this.Pdata.TargetMachine, true, lineSetting,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FREAME_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FREAME_USELINE,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FREAME_COLOR,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FREAME_THICKNESS,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FREAME_DASH,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FREAME_LINESTYLE,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_SPEED);
                            }
                            // Ends the multimedia outline case.
                            break;
                        // Unlisted types leave lineSetting without bindings. As with the fill
                        // editor, it is still loaded and added to the stack.
                        default:
                            // Leaves the switch so the loading and callback steps below still run
                            // for unlisted types.
                            break;
                    }

                    // Loads the outline editor from the same Pdata as the fill editor but for the
                    // OutLine layer. As with the fill editor, this happens only after its bindings
                    // are registered.
                    lineSetting.Load(this.Pdata, DrawData.GraphicLayer.OutLine);
                    // Same callback pattern as the fill editor: it is set by assignment after
                    // Load, and for a plain delegate member it replaces any earlier handler. The
                    // ex argument is unused.
                    lineSetting.EventPropertyChanged = (ex) =>
                    {
                        // An outline change can alter either state's look, so the ON preview is
                        // redrawn.
                        this.IMGPreviewON.Refresh();
                        // The OFF preview is redrawn as well, for the same reason.
                        this.IMGPreviewOFF.Refresh();
                    };

                    // Added second, so it appears below the fill editor in the vertical stack.
                    chdStack.Children.Add(lineSetting);


                    // Publishing the finished stack is the last step. This assignment makes
                    // Menu2.Child non-null, which is what stops the build block from running again
                    // on later selections of this tab.
                    Menu2.Child = chdStack;
                }
            }
            else if (pos == PROJECTDEFINE.ObjectTab_CHAR)
            {
                // Character branch: the same helper is called for Menu3, with the same ref field
                // and Visibility.Hidden. It again runs before the build check, so it happens on
                // every visit to this tab.
                UIControlFunc.IsShowUserControl(Menu3, ref this.ShowUserControl, Visibility.Hidden);
                // Builds Menu3 only on the first visit. The display branch's rules apply here too:
                // SelectType is read only at that time, and a failure before the final assignment
                // leaves Child null so the build is retried.
                if (Menu3.Child == null)
                {
                    // A single editor is enough for this tab, so it becomes Menu3's child
                    // directly, with no wrapping StackPanel as the display tab needs.
                    UserDoubleCharSetting setting = new UserDoubleCharSetting();
                    // Same NaN sizing call as the stack received, applied to the text editor
                    // itself.
                    UIControlFunc.UserControlSET(setting, double.NaN, double.NaN);

                    // Third switch over SelectType, choosing the character key set. It has the
                    // same nine cases as the fill and outline switches, and a default that leaves
                    // the editor unbound.
                    switch (SelectType)
                    {
                        // Log alarm graphic: character keys prefixed
                        // GRAPHICLOGALARM_GRAPHICSPECIAL.
                        case SpButtonLargeType.NetProjectLogAlarmGraphic:
                            {
                                // OFF text bindings: twenty-nine positional keys in CharSetting's
                                // order. These are the use flag and font type, thirteen VETOR keys
                                // for the vector font, eleven BITMAP keys for the bitmap font, and
                                // the blink trio. VETOR, SAMLLFONTSIZE, FONTHSTRECH and
                                // STRIKETHOUGHT are the member names as declared and must be
                                // written that way.
                                RefControlSetting.CharSetting(this.DrawDataRefs, this.Pdata.TargetMachine, false, setting,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_USEED,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_FONTTYPE,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_DATATYPE,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTNAME,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTSIZE,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTHSTRECH,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTFORECOLOR,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_HORI,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_VERTI,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_BOLD,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTITALIC,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_UNDERLINE,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_MARGIN,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_DATATYPE,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTNAME,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEX,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEY,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_HORI,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_VERTI,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_MARGIN,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_SPEED);
                                // ON text bindings for the log alarm graphic on the same setting
                                // object. The twenty-nine keys line up with the OFF call, vector
                                // block first, then bitmap block, then blink.
                                RefControlSetting.CharSetting(this.DrawDataRefs, this.Pdata.TargetMachine, true, setting,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_USEED,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_FONTTYPE,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_DATATYPE,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTNAME,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTSIZE,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTHSTRECH,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTFORECOLOR,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_HORI,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_VERTI,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_BOLD,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTITALIC,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_UNDERLINE,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_MARGIN,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_DATATYPE,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTNAME,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEX,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEY,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_HORI,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_VERTI,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_MARGIN,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_SPEED);
                            }
                            // Ends the log alarm character case.
                            break;
                        // Alarm explorer graphic: character keys prefixed
                        // GRAPHICALARMEXPLORER_GRAPHICSPECIAL.
                        case SpButtonLargeType.NetProjectAlarmExplorerGraphic:
                            {
                                // OFF text bindings for the alarm explorer graphic. The bitmap
                                // block has separate X and Y font sizes plus small and large
                                // sizes, where the vector block has a single size and a stretch
                                // key.
                                RefControlSetting.CharSetting(this.DrawDataRefs, this.Pdata.TargetMachine, false, setting,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_USEED,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_FONTTYPE,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_DATATYPE,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTNAME,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTSIZE,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTHSTRECH,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTFORECOLOR,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_HORI,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_VERTI,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_BOLD,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTITALIC,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_UNDERLINE,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_MARGIN,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_DATATYPE,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTNAME,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEX,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEY,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_HORI,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_VERTI,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_MARGIN,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_SPEED);
                                // ON text bindings for the alarm explorer graphic, mirroring the
                                // OFF list slot for slot.
                                RefControlSetting.CharSetting(this.DrawDataRefs, this.Pdata.TargetMachine, true, setting,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_USEED,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_FONTTYPE,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_DATATYPE,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTNAME,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTSIZE,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTHSTRECH,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTFORECOLOR,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_HORI,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_VERTI,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_BOLD,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTITALIC,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_UNDERLINE,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_MARGIN,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_DATATYPE,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTNAME,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEX,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEY,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_HORI,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_VERTI,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_MARGIN,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_SPEED);
                            }
                            // Ends the alarm explorer character case.
                            break;
                        // Log table graphic: character keys prefixed
                        // GRAPHICLOGTABLE_GRAPHICSPECIAL.
                        case SpButtonLargeType.NetProjectLogTableGraphic:
                            {
                                // OFF text bindings for the log table graphic: false with the
                                // twenty-nine OFF_CHAR_BASE keys.
                                RefControlSetting.CharSetting(this.DrawDataRefs, this.Pdata.TargetMachine, false, setting,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_USEED,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_FONTTYPE,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_DATATYPE,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTNAME,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTSIZE,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTHSTRECH,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTFORECOLOR,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_HORI,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_VERTI,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_BOLD,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTITALIC,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_UNDERLINE,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_MARGIN,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_DATATYPE,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTNAME,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEX,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEY,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_HORI,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_VERTI,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_MARGIN,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_SPEED);
                                // ON text bindings for the log table graphic on the same editor.
                                RefControlSetting.CharSetting(this.DrawDataRefs, this.Pdata.TargetMachine, true, setting,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_USEED,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_FONTTYPE,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_DATATYPE,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTNAME,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTSIZE,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTHSTRECH,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTFORECOLOR,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_HORI,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_VERTI,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_BOLD,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTITALIC,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_UNDERLINE,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_MARGIN,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_DATATYPE,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTNAME,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEX,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEY,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_HORI,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_VERTI,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_MARGIN,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_SPEED);
                            }
                            // Ends the log table character case.
                            break;
                        // Logging trend graphic: character keys prefixed
                        // GRAPHICLOGGINGTREND_GRAPHICSPECIAL. These follow the usual CHAR_BASE
                        // naming with no exceptions.
                        case SpButtonLargeType.NetProjectLoggingTrendGraphic:
                            {
                                // OFF text bindings for the logging trend graphic, in
                                // CharSetting's fixed order.
                                RefControlSetting.CharSetting(this.DrawDataRefs, this.Pdata.TargetMachine, false, setting,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_USEED,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_FONTTYPE,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_DATATYPE,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTNAME,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTSIZE,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTHSTRECH,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTFORECOLOR,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_HORI,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_VERTI,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_BOLD,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTITALIC,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_UNDERLINE,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_MARGIN,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_DATATYPE,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTNAME,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEX,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEY,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_HORI,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_VERTI,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_MARGIN,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_SPEED);
                                // ON text bindings for the logging trend graphic, with true and
                                // the ON_CHAR_BASE keys.
                                RefControlSetting.CharSetting(this.DrawDataRefs, this.Pdata.TargetMachine, true, setting,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_USEED,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_FONTTYPE,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_DATATYPE,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTNAME,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTSIZE,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTHSTRECH,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTFORECOLOR,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_HORI,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_VERTI,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_BOLD,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTITALIC,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_UNDERLINE,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_MARGIN,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_DATATYPE,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTNAME,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEX,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEY,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_HORI,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_VERTI,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_MARGIN,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_SPEED);
                            }
                            // Ends the logging trend character case.
                            break;
                        // System logging table graphic: character keys prefixed
                        // GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL.
                        case SpButtonLargeType.NetProjectSystemLoggingTableGraphic:
                            {
                                // OFF text bindings for the system logging table graphic. The
                                // margin keys close both the vector block and the bitmap block,
                                // just before the blink trio.
                                RefControlSetting.CharSetting(this.DrawDataRefs, this.Pdata.TargetMachine, false, setting,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_USEED,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_FONTTYPE,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_DATATYPE,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTNAME,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTSIZE,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTHSTRECH,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTFORECOLOR,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_HORI,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_VERTI,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_BOLD,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTITALIC,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_UNDERLINE,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_MARGIN,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_DATATYPE,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTNAME,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEX,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEY,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_HORI,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_VERTI,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_MARGIN,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_SPEED);
                                // ON text bindings for the system logging table graphic, aligned
                                // with the OFF call.
                                RefControlSetting.CharSetting(this.DrawDataRefs, this.Pdata.TargetMachine, true, setting,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_USEED,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_FONTTYPE,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_DATATYPE,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTNAME,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTSIZE,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTHSTRECH,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTFORECOLOR,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_HORI,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_VERTI,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_BOLD,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTITALIC,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_UNDERLINE,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_MARGIN,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_DATATYPE,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTNAME,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEX,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEY,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_HORI,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_VERTI,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_MARGIN,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_SPEED);
                            }
                            // Ends the system logging table character case.
                            break;
                        // Recipe list edit graphic: character keys prefixed
                        // GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL.
                        case SpButtonLargeType.NetRecipeListEditGraphic:
                            {
                                // OFF text bindings for the recipe list edit graphic, twenty-nine
                                // positional keys.
                                RefControlSetting.CharSetting(this.DrawDataRefs, this.Pdata.TargetMachine, false, setting,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_USEED,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_FONTTYPE,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_DATATYPE,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTNAME,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTSIZE,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTHSTRECH,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTFORECOLOR,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_HORI,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_VERTI,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_BOLD,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTITALIC,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_UNDERLINE,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_MARGIN,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_DATATYPE,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTNAME,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEX,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEY,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_HORI,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_VERTI,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_MARGIN,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_SPEED);
                                // ON text bindings for the recipe list edit graphic on the same
                                // setting object.
                                RefControlSetting.CharSetting(this.DrawDataRefs, this.Pdata.TargetMachine, true, setting,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_USEED,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_FONTTYPE,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_DATATYPE,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTNAME,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTSIZE,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTHSTRECH,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTFORECOLOR,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_HORI,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_VERTI,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_BOLD,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTITALIC,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_UNDERLINE,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_MARGIN,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_DATATYPE,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTNAME,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEX,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEY,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_HORI,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_VERTI,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_MARGIN,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_SPEED);
                            }
                            // Ends the recipe list edit character case.
                            break;
                        // File manager graphic: character keys prefixed
                        // GRAPHICFILEMANAGER_GRAPHICSPECIAL.
                        case SpButtonLargeType.NetProjectFileManagerGraphic:
                            {
                                // OFF text bindings for the file manager graphic. Bold, italic,
                                // strikethrough and underline appear only in the vector block.
                                RefControlSetting.CharSetting(this.DrawDataRefs, this.Pdata.TargetMachine, false, setting,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_USEED,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_FONTTYPE,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_DATATYPE,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTNAME,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTSIZE,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTHSTRECH,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTFORECOLOR,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_HORI,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_VERTI,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_BOLD,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTITALIC,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_UNDERLINE,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_MARGIN,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_DATATYPE,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTNAME,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEX,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEY,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_HORI,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_VERTI,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_MARGIN,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_SPEED);
                                // ON text bindings for the file manager graphic, mirroring the OFF
                                // call.
                                RefControlSetting.CharSetting(this.DrawDataRefs, this.Pdata.TargetMachine, true, setting,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_USEED,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_FONTTYPE,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_DATATYPE,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTNAME,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTSIZE,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTHSTRECH,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTFORECOLOR,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_HORI,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_VERTI,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_BOLD,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTITALIC,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_UNDERLINE,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_MARGIN,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_DATATYPE,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTNAME,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEX,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEY,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_HORI,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_VERTI,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_MARGIN,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_SPEED);
                            }
                            // Ends the file manager character case.
                            break;
                        // File list graphic: character keys prefixed
                        // GRAPHICFILELIST_GRAPHICSPECIAL.
                        case SpButtonLargeType.NetProjectFileListGraphic:
                            {
                                // OFF text bindings for the file list graphic, with false and the
                                // OFF_CHAR_BASE keys.
                                RefControlSetting.CharSetting(this.DrawDataRefs, this.Pdata.TargetMachine, false, setting,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_USEED,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_FONTTYPE,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_DATATYPE,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTNAME,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTSIZE,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTHSTRECH,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTFORECOLOR,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_HORI,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_VERTI,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_BOLD,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTITALIC,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_UNDERLINE,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_MARGIN,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_DATATYPE,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTNAME,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEX,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEY,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_HORI,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_VERTI,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_MARGIN,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_SPEED);
                                // ON text bindings for the file list graphic on the same editor.
                                RefControlSetting.CharSetting(this.DrawDataRefs, this.Pdata.TargetMachine, true, setting,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_USEED,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_FONTTYPE,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_DATATYPE,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTNAME,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTSIZE,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTHSTRECH,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTFORECOLOR,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_HORI,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_VERTI,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_BOLD,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTITALIC,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_UNDERLINE,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_MARGIN,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_DATATYPE,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTNAME,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEX,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEY,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_HORI,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_VERTI,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_MARGIN,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_SPEED);
                            }
                            // Ends the file list character case.
                            break;
                        // Multimedia graphic: character keys prefixed
                        // GRAPHICMULTIMEDIA_GRAPHICSPECIAL.
                        case SpButtonLargeType.NetMultimediaGraphic:
                            {
                                // OFF text bindings for the multimedia graphic, in the same
                                // twenty-nine-slot layout as every case.
                                RefControlSetting.CharSetting(this.DrawDataRefs, this.Pdata.TargetMachine, false, setting,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_USEED,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_FONTTYPE,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_DATATYPE,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTNAME,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTSIZE,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTHSTRECH,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTFORECOLOR,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_HORI,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_VERTI,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_BOLD,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTITALIC,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_UNDERLINE,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_MARGIN,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_DATATYPE,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTNAME,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEX,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEY,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_HORI,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_VERTI,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_MARGIN,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_SPEED);
                                // ON text bindings for the multimedia graphic, the last
                                // registration before the text editor is loaded.
                                RefControlSetting.CharSetting(this.DrawDataRefs, this.Pdata.TargetMachine, true, setting,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_USEED,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_FONTTYPE,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_DATATYPE,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTNAME,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTSIZE,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTHSTRECH,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTFORECOLOR,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_HORI,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_VERTI,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_BOLD,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTITALIC,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_UNDERLINE,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_MARGIN,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_DATATYPE,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTNAME,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEX,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEY,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_HORI,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_VERTI,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_MARGIN,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_SPEED);
                            }
                            // Ends the multimedia character case.
                            break;
                        // Unlisted types leave the text editor unbound. It is still loaded and
                        // placed in Menu3 by the steps below.
                        default:
                            // Leaves the switch so loading still happens for unlisted types.
                            break;
                    }

                    // Loads the text editor for the Char layer, after its bindings are registered.
                    // The list passed has exactly two entries, String and Tag, in that order. A
                    // new list is built here, which costs little because this line runs only on
                    // the first build of the tab.
                    setting.Load(this.Pdata, DrawData.GraphicLayer.Char, new System.Collections.Generic.List<CharDataType>() { CharDataType.String, CharDataType.Tag });
                    // Assigned after Load like the other two callbacks, and for a plain delegate
                    // member it replaces any stored handler. The exx argument is ignored.
                    setting.EventPropertyChanged = (exx) =>
                    {
                        // A text change can affect either state, so the ON preview is redrawn.
                        this.IMGPreviewON.Refresh();
                        // The OFF preview is redrawn too, keeping both images in step with the
                        // editor.
                        this.IMGPreviewOFF.Refresh();
                    };

                    // Final step of the character build. Once Child is set, later selections of
                    // this tab skip the block and keep the existing editor with its state.
                    Menu3.Child = setting;
                }
            }
        }
    }
}
