/*
 * Builds the collapsible property groups for three drawing-object types (GraphicRealDistribution,
 * GraphicLoggingDistribution and GraphicRecipeListEdit) and appends them to MainSp. Each method
 * that builds a group follows the same sequence. It creates a PropertiGroupBox titled from an app
 * resource, then registers the box through TabControl using the reference info that GetRefInfo
 * looks up in DrawDataRefs for a type-specific tab key. Finally it attaches an EventExpander
 * handler that creates, configures and loads the editing panel only on the first expand. Every
 * panel except the recipe-list base panel gets an EventPropertyChanged handler that passes a pair
 * of DrawData-based objects to UndoListManage.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using GraphicDrawingPannelLibrary;
using sydetro;

namespace ClientSolution
{
    public partial class UserProperti : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Adds the interlock group for a GraphicRealDistribution. The panel is a
        /// UserProper_CommonSetting limited to its Visble view, and its display-interlock controls
        /// are configured from the GRAPHICREALDISTRIBUTION_INTERLOCK_DISPLAY_* reference keys.
        /// </summary>
        void GraphicRealDistribution_INTERLOCK(SortedList<string, LibrarySolution.ReferenceStruct> DrawDataRefs, LibrarySolution.GraphicRealDistribution DrawData)
        {
            // The title comes from GetAppResource with a resource key and a literal text. The
            // third constructor argument is passed as null here, while the common-effect groups
            // use the two-argument constructor instead.
            LibrarySolution.PropertiGroupBox GroupBoxControl = new LibrarySolution.PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0602", "인터락"), null);
            
            TabControl(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICREALDISTRIBUTION_TAB_INTERLOCK), GroupBoxControl);//동적

            // This local is captured by the lambda below, so each call of this method gets its own
            // flag. It stays true until the panel has been built once, which makes later expands
            // reuse the existing panel instead of stacking new ones.
            var isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                // A collapse (isExpander false) does nothing. If the box is never expanded, no
                // panel is created and DrawData is never loaded into one.
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        ClientSolution.UserProper_CommonSetting Pannel = new UserProper_CommonSetting();
                        // The panel is placed in the group box before it is configured and loaded,
                        // so the RefControlSetting calls and Load below act on a panel that
                        // already has a parent.
                        GroupBoxControl.AddUIElement(Pannel);

                        // Passes the five display-interlock reference keys for this object type.
                        // The same call in the logging and recipe-list methods differs only in the
                        // key prefix, so these keys decide which interlock controls apply to this
                        // type.
                        RefControlSetting.interLock_Display(DrawDataRefs, PData.TargetMachine, Pannel, LibrarySolution.ReferenceFileFunc.GRAPHICREALDISTRIBUTION_INTERLOCK_DISPLAY_GROUPBOX,
                                                                                                        LibrarySolution.ReferenceFileFunc.GRAPHICREALDISTRIBUTION_INTERLOCK_DISPLAY_USECONDITION,
                                                                                                        LibrarySolution.ReferenceFileFunc.GRAPHICREALDISTRIBUTION_INTERLOCK_DISPLAY_TRANSTYPE,
                                                                                                        LibrarySolution.ReferenceFileFunc.GRAPHICREALDISTRIBUTION_INTERLOCK_DISPLAY_BITNUMBER,
                                                                                                        LibrarySolution.ReferenceFileFunc.GRAPHICREALDISTRIBUTION_INTERLOCK_DISPLAY_AREANUMBER);

                        // Gives the panel a fresh AddressExtend as its word-area default before
                        // Load runs, so Load sees this value rather than whatever the property
                        // held before.
                        Pannel.WordAreaDefaultData = new LibrarySolution.AddressExtend();
                        // The view list selects which sections of the shared common-settings panel
                        // are used. Here it is only Visble, while the recipe-list interlock also
                        // passes Enable and the security groups pass Auth.
                        Pannel.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Visble}, null); ;
                        // The handler's argument Before is placed into the Common of tempB. tempA
                        // is taken from DrawData as it stands when the event fires, so the pair
                        // represents the object with the argument's Common versus its current
                        // Common.
                        Pannel.EventPropertyChanged = (Before) =>
                        {
                            LibrarySolution.GraphicRealDistribution tempB = new LibrarySolution.GraphicRealDistribution();
                            tempB = iasm.Convert.CopyHwCommStruct(DrawData);
                            tempB.Common = Before;
                            LibrarySolution.GraphicRealDistribution tempA = new LibrarySolution.GraphicRealDistribution();
                            tempA = iasm.Convert.CopyHwCommStruct(DrawData);
                            // tempB is passed first and tempA second. Swapping the order would
                            // invert the pair that UndoListManage records.
                            UndoListManage(tempB, tempA);
                        };

                        // Cleared only after every step above has completed. If one of them
                        // throws, the flag stays true, and the next expand runs the whole block
                        // again and adds another panel to the group box.
                        isFirstLoad = false;
                    }
                }
            };

            // The box is appended after its expander handler is attached. Calling this method
            // twice appends two independent group boxes, each with its own first-load flag.
            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Adds the script group for a GraphicRealDistribution. It uses a UserProper_ScriptSetting
        /// panel that is configured from the script input and output reference keys, then loaded
        /// with DrawData.Common.
        /// </summary>
        void GraphicRealDistribution_Script(SortedList<string, LibrarySolution.ReferenceStruct> DrawDataRefs, LibrarySolution.GraphicRealDistribution DrawData)
        {
            LibrarySolution.PropertiGroupBox GroupBoxControl = new LibrarySolution.PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0183", "스크립트"), null);
            TabControl(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICREALDISTRIBUTION_TAB_SCRIPT), GroupBoxControl);//동적

            var isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_ScriptSetting Pannel = new UserProper_ScriptSetting();
                        GroupBoxControl.AddUIElement(Pannel);

                        // A new ReferenceStruct with IsVisble set to false serves as the setting
                        // for the script-input group box.
                        LibrarySolution.ReferenceStruct temp = new LibrarySolution.ReferenceStruct();
                        temp.IsVisble = false;
                        // This call runs before Script_Input, which also receives the input
                        // group-box key. Changing the order changes which of the two settings for
                        // that group box is applied last.
                        Pannel.SET_SCRIPT_INPUT_GROUPBOX(temp);
                        RefControlSetting.Script_Input(DrawDataRefs, PData.TargetMachine, Pannel, LibrarySolution.ReferenceFileFunc.GRAPHICREALDISTRIBUTION_SCRIPT_INPUT_GROUPBOX, LibrarySolution.ReferenceFileFunc.GRAPHICREALDISTRIBUTION_SCRIPT_INPUT_USE);
                        RefControlSetting.Script_Output(DrawDataRefs, PData.TargetMachine, Pannel, LibrarySolution.ReferenceFileFunc.GRAPHICREALDISTRIBUTION_SCRIPT_OUTPUT_GROUPBOX, LibrarySolution.ReferenceFileFunc.GRAPHICREALDISTRIBUTION_SCRIPT_OUTPUT_USE);

                        // The script panel's Load takes only PData and the Common block, with no
                        // view list.
                        Pannel.Load(PData, DrawData.Common);

                        Pannel.EventPropertyChanged = (Before) =>
                        {
                            LibrarySolution.GraphicRealDistribution tempB = new LibrarySolution.GraphicRealDistribution();
                            tempB = iasm.Convert.CopyHwCommStruct(DrawData);
                            tempB.Common = Before;
                            LibrarySolution.GraphicRealDistribution tempA = new LibrarySolution.GraphicRealDistribution();
                            tempA = iasm.Convert.CopyHwCommStruct(DrawData);
                            UndoListManage(tempB, tempA);
                        };

                        isFirstLoad = false;
                    }
                }
            };

            MainSp.Children.Add(GroupBoxControl);
        }

        void GraphicRealDistribution_COMMOMEFFECT(SortedList<string, LibrarySolution.ReferenceStruct> DrawDataRefs, LibrarySolution.GraphicRealDistribution DrawData)
        {
            // This uses the two-argument constructor, unlike the other groups in this file, which
            // pass null as a third argument.
            LibrarySolution.PropertiGroupBox GroupBoxControl = new LibrarySolution.PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0604", "공통효과"));
			TabControl(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICREALDISTRIBUTION_TAB_COMMOMEFFECT), GroupBoxControl);//동적

            var isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommEffectSet Pannel = new UserProper_CommEffectSet();
                        GroupBoxControl.AddUIElement(Pannel);

                        // Passes the shadow keys (used, group box, color, distance, direction) and
                        // then the blink keys (group box, used, speed). The parameter order
                        // differs between the two sets, so the keys must stay in exactly this
                        // sequence.
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, PData.TargetMachine, Pannel, LibrarySolution.ReferenceFileFunc.GRAPHICREALDISTRIBUTION_COMMEFFECT_SHADOW_USED,
                                                                                                         LibrarySolution.ReferenceFileFunc.GRAPHICREALDISTRIBUTION_COMMEFFECT_SHADOW_GROUPBOX,
                                                                                                         LibrarySolution.ReferenceFileFunc.GRAPHICREALDISTRIBUTION_COMMEFFECT_SHADOW_COLOR,
                                                                                                         LibrarySolution.ReferenceFileFunc.GRAPHICREALDISTRIBUTION_COMMEFFECT_SHADOW_DISTANCE,
                                                                                                         LibrarySolution.ReferenceFileFunc.GRAPHICREALDISTRIBUTION_COMMEFFECT_SHADOW_DIRECT,
                                                                                                         LibrarySolution.ReferenceFileFunc.GRAPHICREALDISTRIBUTION_COMMEFFECT_BLINK_GROUPBOX,
                                                                                                         LibrarySolution.ReferenceFileFunc.GRAPHICREALDISTRIBUTION_COMMEFFECT_BLINK_USEED,
                                                                                                         LibrarySolution.ReferenceFileFunc.GRAPHICREALDISTRIBUTION_COMMEFFECT_BLINK_SPEED);
                        // The argument order here is item, the effects object and then PData,
                        // which differs from the common and script panels that take PData first.
                        // The panel edits GraphicLayer.FigureEffects rather than Common.
                        Pannel.Load(item, DrawData.GraphicLayer.FigureEffects, PData);
                        Pannel.EventPropertyChanged = (Before) =>
                        {
                            LibrarySolution.GraphicRealDistribution tempB = new LibrarySolution.GraphicRealDistribution();
                            tempB = iasm.Convert.CopyHwCommStruct(DrawData);
                            // This replaces FigureEffects instead of Common on tempB, so the undo
                            // pair for this panel differs only in the effects block.
                            tempB.GraphicLayer.FigureEffects = Before;
                            LibrarySolution.GraphicRealDistribution tempA = new LibrarySolution.GraphicRealDistribution();
                            tempA = iasm.Convert.CopyHwCommStruct(DrawData);
                            UndoListManage(tempB, tempA);
                        };

                        isFirstLoad = false;
                    }
                }
            };

            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// This method has an empty body: it creates no group box and adds nothing to MainSp.
        /// </summary>
        void GraphicLoggingDistribution_Base(SortedList<string, LibrarySolution.ReferenceStruct> DrawDataRefs, LibrarySolution.GraphicLoggingDistribution DrawData)
        {
        }

        /// <summary>
        /// Adds the security group for a GraphicLoggingDistribution. It hides four object-authority
        /// elements and then applies the object-authority reference keys before loading the panel
        /// with its Auth view.
        /// </summary>
        void GraphicLoggingDistribution_SECURITY(SortedList<string, LibrarySolution.ReferenceStruct> DrawDataRefs, LibrarySolution.GraphicLoggingDistribution DrawData)
        {
            LibrarySolution.PropertiGroupBox GroupBoxControl = new LibrarySolution.PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0601", "보안"), null);
            TabControl(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_TAB_SECURITY), GroupBoxControl);//동적

            var isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommonSetting Pannel = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(Pannel);

                        // One hidden ReferenceStruct instance is passed to all four
                        // SET_OBJECTAUTH_* calls below. Each element receives the same IsVisble
                        // false setting.
                        LibrarySolution.ReferenceStruct temp = new LibrarySolution.ReferenceStruct();
                        temp.IsVisble = false;
                        Pannel.SET_OBJECTAUTH_USENOAUTHWINDOW(temp);
                        Pannel.SET_OBJECTAUTH_NOAUTHWINDOWID(temp);
                        Pannel.SET_OBJECTAUTH_NOAUTHWINDOWIDBUTTON(temp);
                        Pannel.SET_OBJECTAUTH_NOAUTHGROUP(temp);
                        // Three of the four elements hidden above (use-no-auth-window, window id
                        // and window-id button) also receive reference keys here and are set after
                        // being hidden. No key for NOAUTHGROUP appears in this call.
                        RefControlSetting.Security_Auth(DrawDataRefs, PData.TargetMachine, Pannel, LibrarySolution.ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_OBJECTAUTH_GROUPBOX,
                                                                                                         LibrarySolution.ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_OBJECTAUTH_RANK,
                                                                                                         LibrarySolution.ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_OBJECTAUTH_ONLYONECHECK,
                                                                                                         LibrarySolution.ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_OBJECTAUTH_USESAVEHIDE,
                                                                                                         LibrarySolution.ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_OBJECTAUTH_USENOAUTHWINDOW,
                                                                                                         LibrarySolution.ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_OBJECTAUTH_NOAUTHWINDOWID,
                                                                                                         LibrarySolution.ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
 
                        // Only the Auth view is requested. The recipe-list security group also
                        // adds Click, because it configures click options as well.
                        Pannel.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Auth }, null);
                        Pannel.EventPropertyChanged = (Before) =>
                        {
                            LibrarySolution.GraphicLoggingDistribution tempB = new LibrarySolution.GraphicLoggingDistribution();
                            tempB = iasm.Convert.CopyHwCommStruct(DrawData);
                            tempB.Common = Before;
                            LibrarySolution.GraphicLoggingDistribution tempA = new LibrarySolution.GraphicLoggingDistribution();
                            tempA = iasm.Convert.CopyHwCommStruct(DrawData);
                            UndoListManage(tempB, tempA);
                        };

                        isFirstLoad = false;
                    }
                }
            };

            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Same steps as the GraphicRealDistribution interlock group, using the
        /// GRAPHICLOGGINGDISTRIBUTION_* tab and display-interlock keys and the logging object type
        /// for the undo pair.
        /// </summary>
        void GraphicLoggingDistribution_INTERLOCK(SortedList<string, LibrarySolution.ReferenceStruct> DrawDataRefs, LibrarySolution.GraphicLoggingDistribution DrawData)
        {
            LibrarySolution.PropertiGroupBox GroupBoxControl = new LibrarySolution.PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0602", "인터락"), null);

            TabControl(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_TAB_INTERLOCK), GroupBoxControl);//동적

            var isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        ClientSolution.UserProper_CommonSetting Pannel = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(Pannel);

                        RefControlSetting.interLock_Display(DrawDataRefs, PData.TargetMachine, Pannel, LibrarySolution.ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_INTERLOCK_DISPLAY_GROUPBOX,
                                                                                                        LibrarySolution.ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_INTERLOCK_DISPLAY_USECONDITION,
                                                                                                        LibrarySolution.ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_INTERLOCK_DISPLAY_TRANSTYPE,
                                                                                                        LibrarySolution.ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_INTERLOCK_DISPLAY_BITNUMBER,
                                                                                                        LibrarySolution.ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_INTERLOCK_DISPLAY_AREANUMBER);

                        Pannel.WordAreaDefaultData = new LibrarySolution.AddressExtend();
                        Pannel.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Visble }, null);
                        Pannel.EventPropertyChanged = (Before) =>
                        {
                            LibrarySolution.GraphicLoggingDistribution tempB = new LibrarySolution.GraphicLoggingDistribution();
                            tempB = iasm.Convert.CopyHwCommStruct(DrawData);
                            tempB.Common = Before;
                            LibrarySolution.GraphicLoggingDistribution tempA = new LibrarySolution.GraphicLoggingDistribution();
                            tempA = iasm.Convert.CopyHwCommStruct(DrawData);
                            UndoListManage(tempB, tempA);
                        };

                        isFirstLoad = false;
                    }
                }
            };

            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Same steps as the GraphicRealDistribution script group: the input group box is hidden
        /// first, then the logging script input and output keys are applied, and the panel is
        /// loaded with DrawData.Common.
        /// </summary>
        void GraphicLoggingDistribution_Script(SortedList<string, LibrarySolution.ReferenceStruct> DrawDataRefs, LibrarySolution.GraphicLoggingDistribution DrawData)
        {
            LibrarySolution.PropertiGroupBox GroupBoxControl = new LibrarySolution.PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0183", "스크립트"), null);
            TabControl(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_TAB_SCRIPT), GroupBoxControl);//동적

            var isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_ScriptSetting Pannel = new UserProper_ScriptSetting();
                        GroupBoxControl.AddUIElement(Pannel);

                        LibrarySolution.ReferenceStruct temp = new LibrarySolution.ReferenceStruct();
                        temp.IsVisble = false;
                        Pannel.SET_SCRIPT_INPUT_GROUPBOX(temp);
                        RefControlSetting.Script_Input(DrawDataRefs, PData.TargetMachine, Pannel, LibrarySolution.ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_SCRIPT_INPUT_GROUPBOX, LibrarySolution.ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_SCRIPT_INPUT_USE);
                        RefControlSetting.Script_Output(DrawDataRefs, PData.TargetMachine, Pannel, LibrarySolution.ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_SCRIPT_OUTPUT_GROUPBOX, LibrarySolution.ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_SCRIPT_OUTPUT_USE);
                        
                        Pannel.Load(PData, DrawData.Common);

                        Pannel.EventPropertyChanged = (Before) =>
                        {
                            LibrarySolution.GraphicLoggingDistribution tempB = new LibrarySolution.GraphicLoggingDistribution();
                            tempB = iasm.Convert.CopyHwCommStruct(DrawData);
                            tempB.Common = Before;
                            LibrarySolution.GraphicLoggingDistribution tempA = new LibrarySolution.GraphicLoggingDistribution();
                            tempA = iasm.Convert.CopyHwCommStruct(DrawData);
                            UndoListManage(tempB, tempA);
                        };

                        isFirstLoad = false;
                    }
                }
            };

            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Same steps as the GraphicRealDistribution common-effect group, using the logging shadow
        /// and blink keys. The undo pair differs in GraphicLayer.FigureEffects.
        /// </summary>
        void GraphicLoggingDistribution_COMMOMEFFECT(SortedList<string, LibrarySolution.ReferenceStruct> DrawDataRefs, LibrarySolution.GraphicLoggingDistribution DrawData)
        {
            LibrarySolution.PropertiGroupBox GroupBoxControl = new LibrarySolution.PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0604", "공통효과"));
			TabControl(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_TAB_COMMOMEFFECT), GroupBoxControl);//동적

            var isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommEffectSet Pannel = new UserProper_CommEffectSet();
                        GroupBoxControl.AddUIElement(Pannel);

                        RefControlSetting.CommonEffectSetting(DrawDataRefs, PData.TargetMachine, Pannel, LibrarySolution.ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_COMMEFFECT_SHADOW_USED,
                                                                                                         LibrarySolution.ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_COMMEFFECT_SHADOW_GROUPBOX,
                                                                                                         LibrarySolution.ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_COMMEFFECT_SHADOW_COLOR,
                                                                                                         LibrarySolution.ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_COMMEFFECT_SHADOW_DISTANCE,
                                                                                                         LibrarySolution.ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_COMMEFFECT_SHADOW_DIRECT,
                                                                                                         LibrarySolution.ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_COMMEFFECT_BLINK_GROUPBOX,
                                                                                                         LibrarySolution.ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_COMMEFFECT_BLINK_USEED,
                                                                                                         LibrarySolution.ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_COMMEFFECT_BLINK_SPEED);
                        // The same argument order as the real-distribution version applies here:
                        // item, then the effects object, then PData.
                        Pannel.Load(item, DrawData.GraphicLayer.FigureEffects, PData);
                        Pannel.EventPropertyChanged = (Before) =>
                         {
                             LibrarySolution.GraphicLoggingDistribution tempB = new LibrarySolution.GraphicLoggingDistribution();
                             tempB = iasm.Convert.CopyHwCommStruct(DrawData);
                             tempB.GraphicLayer.FigureEffects = Before;
                             LibrarySolution.GraphicLoggingDistribution tempA = new LibrarySolution.GraphicLoggingDistribution();
                             tempA = iasm.Convert.CopyHwCommStruct(DrawData);
                             UndoListManage(tempB, tempA);
                         };

                        isFirstLoad = false;
                    }
                }
            };

            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Adds the basic-properties group for a GraphicRecipeListEdit using its own
        /// UserProper_RecipeListEdit_Base panel, which is built on the first expand like the other
        /// groups.
        /// </summary>
        void GraphicRecipeListEdit_Base(SortedList<string, LibrarySolution.ReferenceStruct> DrawDataRefs, LibrarySolution.GraphicRecipeListEdit DrawData)
        {
            LibrarySolution.PropertiGroupBox GroupBoxControl = new LibrarySolution.PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0038", "기본"), null);
            TabControl(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICRECIPELISTEDIT_TAB_BASE), GroupBoxControl);//동적

            var isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_RecipeListEdit_Base Pannel = new UserProper_RecipeListEdit_Base();
                        GroupBoxControl.AddUIElement(Pannel);
                        
                        // This panel receives DrawPannel and the whole DrawData object rather than
                        // a sub-block. No EventPropertyChanged handler is attached here, so this
                        // method records no undo pair for edits made in this panel.
                        Pannel.Load(PData, DrawPannel, item, DrawData);

                        isFirstLoad = false;
                    }
                }
            };

            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Adds the security group for a GraphicRecipeListEdit. It follows the logging security
        /// group and then applies click-option keys through Security_ClickOption.
        /// </summary>
        void GraphicRecipeListEdit_SECURITY(SortedList<string, LibrarySolution.ReferenceStruct> DrawDataRefs, LibrarySolution.GraphicRecipeListEdit DrawData)
        {
            LibrarySolution.PropertiGroupBox GroupBoxControl = new LibrarySolution.PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0601", "보안"), null);
            TabControl(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICRECIPELISTEDIT_TAB_SECURITY), GroupBoxControl);//동적

            var isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommonSetting Pannel = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(Pannel);

                        LibrarySolution.ReferenceStruct temp = new LibrarySolution.ReferenceStruct();
                        temp.IsVisble = false;
                        Pannel.SET_OBJECTAUTH_USENOAUTHWINDOW(temp);
                        Pannel.SET_OBJECTAUTH_NOAUTHWINDOWID(temp);
                        Pannel.SET_OBJECTAUTH_NOAUTHWINDOWIDBUTTON(temp);
                        Pannel.SET_OBJECTAUTH_NOAUTHGROUP(temp);
                        RefControlSetting.Security_Auth(DrawDataRefs, PData.TargetMachine, Pannel, LibrarySolution.ReferenceFileFunc.GRAPHICRECIPELISTEDIT_OBJECTAUTH_GROUPBOX,
                                                                                                         LibrarySolution.ReferenceFileFunc.GRAPHICRECIPELISTEDIT_OBJECTAUTH_RANK,
                                                                                                         LibrarySolution.ReferenceFileFunc.GRAPHICRECIPELISTEDIT_OBJECTAUTH_ONLYONECHECK,
                                                                                                         LibrarySolution.ReferenceFileFunc.GRAPHICRECIPELISTEDIT_OBJECTAUTH_USESAVEHIDE,
                                                                                                         LibrarySolution.ReferenceFileFunc.GRAPHICRECIPELISTEDIT_OBJECTAUTH_USENOAUTHWINDOW,
                                                                                                         LibrarySolution.ReferenceFileFunc.GRAPHICRECIPELISTEDIT_OBJECTAUTH_NOAUTHWINDOWID,
                                                                                                         LibrarySolution.ReferenceFileFunc.GRAPHICRECIPELISTEDIT_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                        // Applies the click-option keys: group box, use-minimum-click-time,
                        // minimum click time, confirm window and confirm-window auto-hide. These
                        // keys only take effect through the Click view requested in Load below.
                        RefControlSetting.Security_ClickOption(DrawDataRefs, PData.TargetMachine, Pannel, LibrarySolution.ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CLICKOPTIONGROUPBOX,
                                                                                                         LibrarySolution.ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CLICKOPTION_USEMINCLICKTIME,
                                                                                                         LibrarySolution.ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CLICKOPTION_MINCLICKTIME,

                                                                                                         LibrarySolution.ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CLICKOPTION_CONFIRMWINDOW,
                                                                                                         LibrarySolution.ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);
 
                        // Both Auth and Click are requested, matching the two RefControlSetting
                        // calls above. The last two arguments are PData's Common settings block
                        // and null, as in the other common-settings loads.
                        Pannel.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Auth, UserProper_CommonSetting.CommonSettingViews.Click }, null); ;
                        Pannel.EventPropertyChanged = (Before) =>
                         {
                             LibrarySolution.GraphicRecipeListEdit tempB = new LibrarySolution.GraphicRecipeListEdit();
                             tempB = iasm.Convert.CopyHwCommStruct(DrawData);
                             tempB.Common = Before;
                             LibrarySolution.GraphicRecipeListEdit tempA = new LibrarySolution.GraphicRecipeListEdit();
                             tempA = iasm.Convert.CopyHwCommStruct(DrawData);
                             UndoListManage(tempB, tempA);
                         };

                        isFirstLoad = false;
                    }
                }
            };

            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Adds the interlock group for a GraphicRecipeListEdit. Unlike the distribution types, it
        /// configures a control interlock in addition to the display interlock, and loads the
        /// Enable view alongside Visble.
        /// </summary>
        void GraphicRecipeListEdit_INTERLOCK(SortedList<string, LibrarySolution.ReferenceStruct> DrawDataRefs, LibrarySolution.GraphicRecipeListEdit DrawData)
        {
            LibrarySolution.PropertiGroupBox GroupBoxControl = new LibrarySolution.PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0602", "인터락"), null);
            
            TabControl(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICRECIPELISTEDIT_TAB_INTERLOCK), GroupBoxControl);//동적
            
            var isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        ClientSolution.UserProper_CommonSetting Pannel = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(Pannel);

                        RefControlSetting.interLock_Display(DrawDataRefs, PData.TargetMachine, Pannel, LibrarySolution.ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_DISPLAY_GROUPBOX,
                                                                                                        LibrarySolution.ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_DISPLAY_USECONDITION,
                                                                                                        LibrarySolution.ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_DISPLAY_TRANSTYPE,
                                                                                                        LibrarySolution.ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_DISPLAY_BITNUMBER,
                                                                                                        LibrarySolution.ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_DISPLAY_AREANUMBER);

                        // Passes the five control-interlock keys in the same parameter order as
                        // interLock_Display above: group box, use-condition, trans type, bit
                        // number and area number.
                        RefControlSetting.interLock_Control(DrawDataRefs, PData.TargetMachine, Pannel, LibrarySolution.ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_CONTROL_GROUPBOX,
                                                                                                        LibrarySolution.ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_CONTROL_USECONDITION,
                                                                                                        LibrarySolution.ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_CONTROL_TRANSTYPE,
                                                                                                        LibrarySolution.ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_CONTROL_BITNUMBER,
                                                                                                        LibrarySolution.ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_CONTROL_AREANUMBER);

                        Pannel.WordAreaDefaultData = new LibrarySolution.AddressExtend();
                        // Enable is requested along with Visble so the panel covers the
                        // control-interlock settings configured just above.
                        Pannel.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Visble, UserProper_CommonSetting.CommonSettingViews.Enable}, null);
                        Pannel.EventPropertyChanged = (Before) =>
                        {
                            LibrarySolution.GraphicRecipeListEdit tempB = new LibrarySolution.GraphicRecipeListEdit();
                            tempB = iasm.Convert.CopyHwCommStruct(DrawData);
                            tempB.Common = Before;
                            LibrarySolution.GraphicRecipeListEdit tempA = new LibrarySolution.GraphicRecipeListEdit();
                            tempA = iasm.Convert.CopyHwCommStruct(DrawData);
                            UndoListManage(tempB, tempA);
                        };

                        isFirstLoad = false;
                    }
                }
            };

            MainSp.Children.Add(GroupBoxControl);
        }

    }
}
