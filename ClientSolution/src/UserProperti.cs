/*
 * Builds the right-hand property sections for lamp, word-lamp and bit-switch symbols. Each method
 * creates a titled, collapsible PropertiGroupBox, passes it this section's reference entry from
 * DrawDataRefs through TabControl, and appends it to MainSp. The editor inside is built only on
 * the first expansion, guarded by a flag that the expander handler captures. Most editors raise
 * EventPropertyChanged with the pre-edit value. The handler turns that into an undo entry: it
 * takes two copies of DrawData, puts the old value back into the first copy, and passes both
 * copies to UndoListManage. All sections share the class members PData, item, DrawPannel,
 * ToggleStyle and MainSp.
 */
using sydetro;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Lifetime;
using System.Windows;
using System.Windows.Controls;

namespace ClientSolution
{
    public partial class UserProperti : UserControl
    {
        #region 심볼 속성 우측 화면 구성
        /// <summary>
        /// Adds the common-effect section for a GraphicNLamp. Its editor works on
        /// DrawData.GraphicLayer.FigureEffects, and each change reaches UndoListManage as a whole
        /// FigureEffects value rather than as one indexed element.
        /// </summary>
        private void GraphicNLamp_COMMOMEFFECT(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicNLamp DrawData)
        {
            // GetAppResource is given a resource key and a Korean literal, and the text it returns
            // becomes the group box title. Every section built in this class passes the same
            // ToggleStyle member.
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0604", "공통효과"));

            // GetRefInfo picks this section's entry out of DrawDataRefs by its tab key. TabControl
            // receives that entry together with the group box while the box is still empty.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNLAMP_TAB_COMMOMEFFECT), GroupBoxControl);

            // Each call of this method gets its own captured flag, so a newly built section always
            // starts unloaded, even if a section built earlier was already expanded.
            bool isFirstLoad = true;
            // The handler runs on every expand and collapse, but it builds only when expanding
            // with the flag still true. Later expansions reuse the same editor, so the
            // EventPropertyChanged subscription happens once. Because of this, one edit yields one
            // undo entry rather than one per expansion.
            GroupBoxControl.EventExpander += (isExpander) =>
            {
                if (isExpander == true)
                {
                    if (isFirstLoad == true)
                    {
                        UserProper_CommEffectSet CommEffectSet = new UserProper_CommEffectSet();

                        GroupBoxControl.AddUIElement(CommEffectSet);

                        // Hands the target machine, the editor, and the shadow and blink reference
                        // keys to RefControlSetting. This runs after the editor is placed in the
                        // group box and before Load gives it the symbol's values.
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, this.PData.TargetMachine, CommEffectSet, ReferenceFileFunc.GRAPHICNLAMP_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICNLAMP_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICNLAMP_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICNLAMP_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICNLAMP_COMMEFFECT_SHADOW_DIRECT, ReferenceFileFunc.GRAPHICNLAMP_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICNLAMP_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICNLAMP_COMMEFFECT_BLINK_SPEED);

                        // DrawData is captured by the closure, so Load receives the FigureEffects
                        // that DrawData holds at first expansion, not at the moment the section
                        // was created.
                        CommEffectSet.Load(item, DrawData.GraphicLayer.FigureEffects, this.PData);

                        // Before is the FigureEffects value from before the edit. Af is simply a
                        // copy of DrawData taken when the event fires, so the after-state is
                        // whatever DrawData holds at that moment.
                        CommEffectSet.EventPropertyChanged += (Before) =>
                        {
                            GraphicNLamp Bf = new GraphicNLamp(); // 이전 정보
                            Bf = sydetro.iasm.Convert.CopyHwCommStruct<GraphicNLamp>(DrawData);
                            // Only Bf gets the old FigureEffects back, and the rest of Bf matches
                            // DrawData, so the pair differs only in the edited part. For example,
                            // if the effects go from value A to value B, Bf carries A, Af carries
                            // B, and all other fields are equal.
                            Bf.GraphicLayer.FigureEffects = Before;

                            GraphicNLamp Af = new GraphicNLamp(); //변경 된 정보
                            Af = sydetro.iasm.Convert.CopyHwCommStruct<GraphicNLamp>(DrawData);

                            // The before object goes first and the after object second. Swapping
                            // them would record the change in the wrong direction.
                            UndoListManage(Bf, Af);
                        };

                        // The flag is cleared only after adding, loading and subscribing. If a
                        // call above throws, the flag stays true and the next expansion runs the
                        // whole build again.
                        isFirstLoad = false;
                    }
                }
            };

            // Children.Add appends, so sections appear in MainSp in the order their builder
            // methods are called. The box is added with no editor content yet.
            MainSp.Children.Add(GroupBoxControl);
        }
        #endregion
        #region 심볼 WORDLAMP 속성 우측 화면 구성
        /// <summary>
        /// Adds the basic section for a word lamp. It gives the editor's Load the whole DrawData
        /// object along with PData, DrawPannel and item, and no change handler is attached in this
        /// method.
        /// </summary>
        private void GraphicWordLamp_Base(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicWordLamp DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본"));

            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDLAMP_TAB_BASE), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander += (isExpander) =>
            {
                if (isExpander == true)
                {
                    if (isFirstLoad == true)
                    {
                        UserProper_WordLamp_Base DetailData = new UserProper_WordLamp_Base();

                        GroupBoxControl.AddUIElement(DetailData);

                        // Unlike the other sections, Load here receives the full GraphicWordLamp
                        // and the DrawPannel, not just one sub-part of the drawing data.
                        DetailData.Load(this.PData, DrawPannel, item, DrawData);

                        isFirstLoad = false;
                    }
                }
            };

            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Adds the display section for a word lamp, combining a fill editor and an outline editor.
        /// Both editors raise (Before, Index), where Index selects one element of
        /// GraphicLayer.Background or GraphicLayer.OutLine.
        /// </summary>
        private void GraphicWordLamp_Display(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicWordLamp DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0598", "표시"));

            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDLAMP_TAB_DIAPLY), GroupBoxControl);

            bool isFirstFillDataLoad = true;
            GroupBoxControl.EventExpander += (ex) =>
            {
                if (ex == true)
                {
                    if (isFirstFillDataLoad == true)
                    {
                        // The StackPanel places the fill editor above the outline editor, so the
                        // group box gets one child that holds both.
                        StackPanel sp = new StackPanel();
                        UserProper_FillSetting fill = new UserProper_FillSetting();
                        UserProper_LineSetting line =  new UserProper_LineSetting();

                        sp.Children.Add(fill);
                        sp.Children.Add(line);

                        GroupBoxControl.AddUIElement(sp);
                        #region 전경색 채움 사용 이벤트
                        // Before is one Background element and Index is its position. If element 1
                        // changes, Bf.GraphicLayer.Background[1] is set back to Before while Af
                        // keeps DrawData's current element 1. The assignment indexes directly, so
                        // an Index outside Background throws inside the handler.
                        fill.EventPropertyChanged += (Before, Index) =>
                        {
                            GraphicWordLamp Bf = new GraphicWordLamp(); // 이전 정보
                            Bf = sydetro.iasm.Convert.CopyHwCommStruct<GraphicWordLamp>(DrawData);
                            Bf.GraphicLayer.Background[Index] = Before;  

                            GraphicWordLamp Af = new GraphicWordLamp(); //변경 된 정보
                            Af = sydetro.iasm.Convert.CopyHwCommStruct<GraphicWordLamp>(DrawData);

                            UndoListManage(Bf, Af);
                        };
                        #endregion

                        #region 윤곽선 표시
                        // The outline handler follows the same pattern on GraphicLayer.OutLine.
                        // The two handlers touch different arrays, so fill edits and outline edits
                        // become separate undo entries.
                        line.EventPropertyChanged += (Before, Index) =>
                        {
                            GraphicWordLamp Bf = new GraphicWordLamp(); // 이전 정보
                            Bf = sydetro.iasm.Convert.CopyHwCommStruct<GraphicWordLamp>(DrawData);
                            Bf.GraphicLayer.OutLine[Index] = Before;

                            GraphicWordLamp Af = new GraphicWordLamp(); //변경 된 정보
                            Af = sydetro.iasm.Convert.CopyHwCommStruct<GraphicWordLamp>(DrawData);

                            UndoListManage(Bf, Af);
                        };
                        #endregion

                        isFirstFillDataLoad = false;
                    }
                }
                else
                {

                }
            };

            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Adds the character section for a word lamp. The character editor is adjusted before it
        /// is placed in the group box and filled from DrawData.GraphicLayer.Char.
        /// </summary>
        private void GraphicWordLamp_Char(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicWordLamp DrawData)
        {
            PropertiGroupBox CharTab = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0600", "문자"));

            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDLAMP_TAB_CHAR), CharTab);

            bool isFirstCharDataLoad = true;
            CharTab.EventExpander += (ex) =>
            {
                if (ex == true)
                {
                    if (isFirstCharDataLoad == true)
                    {
                        UserProper_CharSetting user_char = new UserProper_CharSetting();
                        // Both settings are applied to the new editor before AddUIElement and
                        // SETCharList run.
                        user_char.isCharGroupVisble = false;
                        user_char.userchar.UseHighQualityFont();

                        CharTab.AddUIElement(user_char);


                        // SETCharList receives item, PData, the Char collection of DrawData, and a
                        // list holding the single CharDataType Character_Lamp_Combine.
                        user_char.SETCharList(item, PData, DrawData.GraphicLayer.Char, new List<CharDataType>() { CharDataType.Character_Lamp_Combine });

                        // Index is a position in GraphicLayer.Char. For example, editing entry 0
                        // restores Bf.GraphicLayer.Char[0] to Before, while Af keeps the edited
                        // entry.
                        user_char.EventPropertyChanged += (Before, Index) =>
                        {
                            GraphicWordLamp Bf = new GraphicWordLamp(); // 이전 정보
                            Bf = sydetro.iasm.Convert.CopyHwCommStruct<GraphicWordLamp>(DrawData);
                            Bf.GraphicLayer.Char[Index] = Before;

                            GraphicWordLamp Af = new GraphicWordLamp(); //변경 된 정보
                            Af = sydetro.iasm.Convert.CopyHwCommStruct<GraphicWordLamp>(DrawData);

                            UndoListManage(Bf, Af);
                        };

                        isFirstCharDataLoad = false;
                    }
                }
                else
                {

                }
            };
            MainSp.Children.Add(CharTab);
        }

        /// <summary>
        /// Adds the security section for a word lamp. The common-setting editor shows only the Auth
        /// view and edits DrawData.Common.
        /// </summary>
        private void GraphicWordLamp_SECURITY(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicWordLamp DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0601", "보안"));

            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDLAMP_TAB_SECURITY), GroupBoxControl);

            bool isFirstLoad = true;

            GroupBoxControl.EventExpander += (isExpander) =>
            {
                if (isExpander == true)
                {
                    if (isFirstLoad == true)
                    {
                        UserProper_CommonSetting SecuritySet = new UserProper_CommonSetting();

                        GroupBoxControl.AddUIElement(SecuritySet);  

                        // Security_Auth receives seven object-authority reference keys, from the
                        // group box key through the no-authority window button key.
                        RefControlSetting.Security_Auth(DrawDataRefs, PData.TargetMachine, SecuritySet, ReferenceFileFunc.GRAPHICWORDLAMP_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICWORDLAMP_OBJECTAUTH_RANK, ReferenceFileFunc.GRAPHICWORDLAMP_OBJECTAUTH_ONLYONECHECK, ReferenceFileFunc.GRAPHICWORDLAMP_OBJECTAUTH_USESAVEHIDE, ReferenceFileFunc.GRAPHICWORDLAMP_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICWORDLAMP_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICWORDLAMP_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                        SecuritySet.Load(this.PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Auth });

                        // Before is a whole Common value, so the undo entry restores the entire
                        // Common block in Bf, not only the authority fields.
                        SecuritySet.EventPropertyChanged += (Before) =>
                        {
                            GraphicWordLamp Bf = new GraphicWordLamp(); // 이전 정보
                            Bf = sydetro.iasm.Convert.CopyHwCommStruct<GraphicWordLamp>(DrawData);
                            Bf.Common = Before;

                            GraphicWordLamp Af = new GraphicWordLamp(); //변경 된 정보
                            Af = sydetro.iasm.Convert.CopyHwCommStruct<GraphicWordLamp>(DrawData);

                            UndoListManage(Bf, Af);
                        };

                        isFirstLoad = false;
                    }
                }
            };

            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Adds the interlock section for a word lamp. It reuses the common-setting editor with
        /// only the Visble view, configured by interLock_Display.
        /// </summary>
        private void GraphicWordLamp_INTERLOCK(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicWordLamp DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0602", "인터락"));

            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDLAMP_TAB_INTERLOCK), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander += (isExpander) =>
            {
                if (isExpander == true)
                {
                    if (isFirstLoad == true)
                    {
                        UserProper_CommonSetting DisplaySet = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(DisplaySet);   
                        RefControlSetting.interLock_Display(DrawDataRefs, PData.TargetMachine, DisplaySet, ReferenceFileFunc.GRAPHICWORDLAMP_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICWORDLAMP_INTERLOCK_DISPLAY_USECONDITION , ReferenceFileFunc.GRAPHICWORDLAMP_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICWORDLAMP_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICWORDLAMP_INTERLOCK_DISPLAY_AREANUMBER);

                        // A new AddressExtend is assigned as WordAreaDefaultData before Load runs,
                        // so Load sees that value.
                        DisplaySet.WordAreaDefaultData = new AddressExtend(); 
                        DisplaySet.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Visble });

                        // Any interlock edit arrives as the previous Common value and is recorded
                        // as a whole-Common undo pair, the same as in the security section.
                        DisplaySet.EventPropertyChanged += (Before) =>
                        {
                            GraphicWordLamp Bf = new GraphicWordLamp(); // 이전 정보
                            Bf = sydetro.iasm.Convert.CopyHwCommStruct<GraphicWordLamp>(DrawData);
                            Bf.Common = Before;

                            GraphicWordLamp Af = new GraphicWordLamp(); //변경 된 정보
                            Af = sydetro.iasm.Convert.CopyHwCommStruct<GraphicWordLamp>(DrawData);

                            UndoListManage(Bf, Af);
                        };


                        isFirstLoad = false;
                    }
                }
            };
            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Adds the offset section for a word lamp. It uses two reference keys and the Offset view
        /// of the common-setting editor on DrawData.Common.
        /// </summary>
        private void GraphicWordLamp_OFFSET(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicWordLamp DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0603", "옵셋"));

            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDLAMP_TAB_OFFSET), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander += (isExpander) =>
            {
                if (isExpander == true)
                {
                    if (isFirstLoad == true)
                    {
                        UserProper_CommonSetting OffsetSet = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(OffsetSet);  

                        RefControlSetting.Offset_Setting(DrawDataRefs, PData.TargetMachine, OffsetSet, ReferenceFileFunc.GRAPHICWORDLAMP_OFFSET_GROUPBOX, ReferenceFileFunc.GRAPHICWORDLAMP_OFFSET_USEOFFSET);

                        OffsetSet.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Offset });

                        OffsetSet.EventPropertyChanged += (Before) =>
                        {
                            GraphicWordLamp Bf = new GraphicWordLamp(); // 이전 정보
                            Bf = sydetro.iasm.Convert.CopyHwCommStruct<GraphicWordLamp>(DrawData);
                            Bf.Common = Before;

                            GraphicWordLamp Af = new GraphicWordLamp(); //변경 된 정보
                            Af = sydetro.iasm.Convert.CopyHwCommStruct<GraphicWordLamp>(DrawData);

                            UndoListManage(Bf, Af);
                        };

                        isFirstLoad = false;
                    }
                }
            };
            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Adds the script section for a word lamp. Both Script_Input and Script_Output configure
        /// the same editor before Load.
        /// </summary>
        private void GraphicWordLamp_Script(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicWordLamp DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0183", "스크립트"));

            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDLAMP_TAB_SCRIPT), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander += (isExpander) =>
            {
                if (isExpander == true)
                {
                    if (isFirstLoad == true)
                    {
                        UserProper_ScriptSetting ScriptSet = new UserProper_ScriptSetting();
                        GroupBoxControl.AddUIElement(ScriptSet);    

                        RefControlSetting.Script_Input(DrawDataRefs, PData.TargetMachine, ScriptSet, ReferenceFileFunc.GRAPHICWORDLAMP_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICWORDLAMP_SCRIPT_INPUT_USE);
                        RefControlSetting.Script_Output(DrawDataRefs, PData.TargetMachine, ScriptSet, ReferenceFileFunc.GRAPHICWORDLAMP_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICWORDLAMP_SCRIPT_OUTPUT_USE);

                        // This Load overload takes PData and Common but no view list, unlike the
                        // UserProper_CommonSetting sections.
                        ScriptSet.Load(this.PData, DrawData.Common);


                        // Script edits also report the previous Common value, so input and output
                        // script changes each produce a whole-Common undo pair.
                        ScriptSet.EventPropertyChanged += (Before) =>
                        {
                            GraphicWordLamp Bf = new GraphicWordLamp(); // 이전 정보
                            Bf = sydetro.iasm.Convert.CopyHwCommStruct<GraphicWordLamp>(DrawData);
                            Bf.Common = Before;

                            GraphicWordLamp Af = new GraphicWordLamp(); //변경 된 정보
                            Af = sydetro.iasm.Convert.CopyHwCommStruct<GraphicWordLamp>(DrawData);

                            UndoListManage(Bf, Af);
                        };

                        isFirstLoad = false;
                    }
                }
            };
            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Matches the lamp common-effect section, but uses the GRAPHICWORDLAMP reference keys and
        /// GraphicWordLamp copies for the undo pair.
        /// </summary>
        private void GraphicWordLamp_COMMOMEFFECT(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicWordLamp DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0604", "공통효과"));

            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDLAMP_TAB_COMMOMEFFECT), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander += (isExpander) =>
            {
                if (isExpander == true)
                {
                    if (isFirstLoad == true)
                    {
                        UserProper_CommEffectSet CommEffectSet = new UserProper_CommEffectSet();

                        GroupBoxControl.AddUIElement(CommEffectSet);

                        RefControlSetting.CommonEffectSetting(DrawDataRefs, this.PData.TargetMachine, CommEffectSet, ReferenceFileFunc.GRAPHICWORDLAMP_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICWORDLAMP_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICWORDLAMP_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICWORDLAMP_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICWORDLAMP_COMMEFFECT_SHADOW_DIRECT, ReferenceFileFunc.GRAPHICWORDLAMP_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICWORDLAMP_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICWORDLAMP_COMMEFFECT_BLINK_SPEED);

                        CommEffectSet.Load(item, DrawData.GraphicLayer.FigureEffects, this.PData);

                        CommEffectSet.EventPropertyChanged += (Before) =>
                        {
                            GraphicWordLamp Bf = new GraphicWordLamp(); // 이전 정보
                            Bf = sydetro.iasm.Convert.CopyHwCommStruct<GraphicWordLamp>(DrawData);
                            Bf.GraphicLayer.FigureEffects = Before;

                            GraphicWordLamp Af = new GraphicWordLamp(); //변경 된 정보
                            Af = sydetro.iasm.Convert.CopyHwCommStruct<GraphicWordLamp>(DrawData);

                            UndoListManage(Bf, Af);
                        };

                        isFirstLoad = false;
                    }
                }
            };

            MainSp.Children.Add(GroupBoxControl);
        }
        #endregion
        #region 심볼 BITSWITCH 속성 우측 화면 구성
        /// <summary>
        /// Adds the basic section for a bit switch. Its editor's Load gets PData, DrawPannel, item
        /// and the full GraphicBitSwitch, and no change handler is attached here.
        /// </summary>
        private void GraphicBitSwitch_Base(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicBitSwitch DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본"));

            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITSWITCH_TAB_BASE), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander += (isExpander) =>
            {
                if (isExpander == true)
                {
                    if (isFirstLoad == true)
                    {
                        UserProper_BitSwitch_Base DetailData = new UserProper_BitSwitch_Base();

                        GroupBoxControl.AddUIElement(DetailData);

                        DetailData.Load(this.PData, DrawPannel, item, DrawData);

                        isFirstLoad = false;
                    }
                }
            };

            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Adds the display section for a bit switch. It builds the same layout as the word-lamp
        /// display section, a StackPanel with fill above outline, on first expansion.
        /// </summary>
        private void GraphicBitSwitch_Display(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicBitSwitch DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0598", "표시"));

            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITSWITCH_TAB_DIAPLY), GroupBoxControl);

            bool isFirstFillDataLoad = true;
            GroupBoxControl.EventExpander += (ex) =>
            {
                if (ex == true)
                {
                    if (isFirstFillDataLoad == true)
                    {
                        StackPanel sp = new StackPanel();
                        UserProper_FillSetting fill = new UserProper_FillSetting();
                        UserProper_LineSetting line = new UserProper_LineSetting();

                        sp.Children.Add(fill);
                        sp.Children.Add(line);

                        GroupBoxControl.AddUIElement(sp);

                        isFirstFillDataLoad = false;
                    }
                }
                else
                {

                }
            };

            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Adds the character section for a bit switch. It is set up like the word-lamp character
        /// section: group part hidden, high-quality font, and the single type
        /// Character_Lamp_Combine.
        /// </summary>
        private void GraphicBitSwitch_Char(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicBitSwitch DrawData)
        {
            PropertiGroupBox CharTab = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0600", "문자"));

            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITSWITCH_TAB_CHAR), CharTab);

            bool isFirstCharDataLoad = true;
            CharTab.EventExpander += (ex) =>
            {
                if (ex == true)
                {
                    if (isFirstCharDataLoad == true)
                    {
                        UserProper_CharSetting user_char = new UserProper_CharSetting();
                        user_char.isCharGroupVisble = false;
                        user_char.userchar.UseHighQualityFont();

                        CharTab.AddUIElement(user_char);

                        user_char.SETCharList(item, PData, DrawData.GraphicLayer.Char, new List<CharDataType>() { CharDataType.Character_Lamp_Combine });


                        isFirstCharDataLoad = false;
                    }
                }
                else
                {

                }
            };
            MainSp.Children.Add(CharTab);
        }

        /// <summary>
        /// Adds the security section for a bit switch. It shows both the authority and click-option
        /// settings of one common-setting editor working on DrawData.Common.
        /// </summary>
        private void GraphicBitSwitch_SECURITY(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicBitSwitch DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0601", "보안"));

            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITSWITCH_TAB_SECURITY), GroupBoxControl);

            bool isFirstLoad = true;

            GroupBoxControl.EventExpander += (isExpander) =>
            {
                if (isExpander == true)
                {
                    if (isFirstLoad == true)
                    {
                        UserProper_CommonSetting SecuritySet = new UserProper_CommonSetting();

                        GroupBoxControl.AddUIElement(SecuritySet);

                       // Security_Auth receives the seven bit-switch authority keys, and
                       // Security_ClickOption below receives five click-option keys. Both calls
                       // configure the same editor.
                       RefControlSetting.Security_Auth(DrawDataRefs, PData.TargetMachine, SecuritySet, ReferenceFileFunc.GRAPHICBITSWITCH_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICBITSWITCH_OBJECTAUTH_RANK, ReferenceFileFunc.GRAPHICBITSWITCH_OBJECTAUTH_ONLYONECHECK, ReferenceFileFunc.GRAPHICBITSWITCH_OBJECTAUTH_USESAVEHIDE, ReferenceFileFunc.GRAPHICBITSWITCH_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICBITSWITCH_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICBITSWITCH_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                       RefControlSetting.Security_ClickOption(DrawDataRefs, PData.TargetMachine, SecuritySet, ReferenceFileFunc.GRAPHICBITSWITCH_CLICKOPTIONGROUPBOX, ReferenceFileFunc.GRAPHICBITSWITCH_CLICKOPTION_USEMINCLICKTIME, ReferenceFileFunc.GRAPHICBITSWITCH_CLICKOPTION_MINCLICKTIME, ReferenceFileFunc.GRAPHICBITSWITCH_CLICKOPTION_CONFIRMWINDOW, ReferenceFileFunc.GRAPHICBITSWITCH_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);

                        // The Auth and Click views match the two RefControlSetting calls above.
                        // Both views are loaded from the same DrawData.Common.
                        SecuritySet.Load(this.PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Auth, UserProper_CommonSetting.CommonSettingViews.Click});

                        // Authority edits and click-option edits both report the previous Common
                        // value. Either kind therefore becomes one undo pair in which Bf holds the
                        // old Common block and Af the current one.
                        SecuritySet.EventPropertyChanged += (Before) =>
                        {
                            GraphicBitSwitch Bf = new GraphicBitSwitch(); // 이전 정보
                            Bf = sydetro.iasm.Convert.CopyHwCommStruct<GraphicBitSwitch>(DrawData);
                            Bf.Common = Before;

                            GraphicBitSwitch Af = new GraphicBitSwitch(); //변경 된 정보
                            Af = sydetro.iasm.Convert.CopyHwCommStruct<GraphicBitSwitch>(DrawData);

                            UndoListManage(Bf, Af);
                        };

                        isFirstLoad = false;
                    }
                }
            };

            MainSp.Children.Add(GroupBoxControl);
        }
        #endregion
    }
}
