/*
 * Builds the collapsible property sections for two lamp drawing types, bit lamps and N lamps, and
 * each method appends one section to MainSp. Each section is a PropertiGroupBox titled through
 * iasm.Module.GetAppResource and handed to TabControl together with its reference entry from
 * DrawDataRefs. The editor inside a section is built lazily on the first expansion, loaded from
 * PData, item or DrawData, and, in all but the N lamp base section, given a change callback. Each
 * change callback takes two copies of DrawData with iasm.Convert.CopyHwCommStruct, puts the edited
 * value into one of them, and passes both copies to UndoListManage.
 */
using sydetro;
using LibrarySolution;
using MahApps.Metro.Controls;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using DevExpress.Xpf.Ribbon;


namespace ClientSolution
{
    /// <summary>
    /// UserProper.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserProperti : UserControl
    {
        #region GraphicBitLamp
        /// <summary>
        /// Adds the character section for a bit lamp. Its editor shows the entries of
        /// DrawData.GraphicLayer.Char and is limited to the GRAPHIC character type.
        /// </summary>
        void GraphicBitLamp_Char(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicBitLamp DrawData) //CHAR 설정
        {
            // The title comes from GetAppResource, which gets the resource key and the Korean
            // label passed next to it. The last two arguments are null and false.
            PropertiGroupBox CharTab = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0600", "문자", "", "", ""), null, false);                         //누를수있는 네모
            // GetRefInfo looks up the char-tab key in DrawDataRefs, and TabControl receives that
            // entry together with the box. This happens before the box is added to MainSp.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITLAMP_TAB_CHAR), CharTab);                      //문자에 대한 토글 버튼 생성

            // The lambda below captures this local flag. Each call of the method has its own flag,
            // so two bit lamp sections never share load state.
            bool isFirstCharDataLoad = true;                                                                                                 //처음 로드되면 클릭하지 않았을 떄 대비

            // EventExpander is called with true on expand and false on collapse. Only true does
            // any work, and collapsing leaves the loaded editor in the box.
            CharTab.EventExpander = (ex) =>                                                        //누를수있는 네모를 클릭하면 이벤트 실행!!!
            {
                if (ex == true)
                {
                    // The guard makes sure the editor is created and added only once. Without it,
                    // every expansion would add one more UserProper_CharSetting to the same box.
                    if (isFirstCharDataLoad)                                                       //처음 클릭했다면 로딩해라!!!!
                    {
                        UserProper_CharSetting charsetting = new UserProper_CharSetting();
                        // The group visibility and the high-quality font are set before the
                        // control is added and filled.
                        charsetting.isCharGroupVisble = false;
                        charsetting.userchar.UseHighQualityFont();
                        CharTab.AddUIElement(charsetting);
                        // Fills the editor from item, PData and the Char array, with GRAPHIC as
                        // the only allowed type and an empty string array as the last argument.
                        charsetting.SETCharList(item, PData, DrawData.GraphicLayer.Char, new List<CharDataType>() { CharDataType.GRAPHIC }, new string[] { });          //List에 문자에 대한 내용 채우기,셋팅
                        // The callback receives the edited character value and its position in the
                        // Char array.
                        charsetting.EventPropertyChanged = (Before, Index) =>
                        {
                            GraphicBitLamp ModifyAfterData = new GraphicBitLamp();
                            // The copy is taken when the change fires, not when the section was
                            // built. It therefore reflects DrawData as it stands at that moment.
                            ModifyAfterData = iasm.Convert.CopyHwCommStruct(DrawData);
                            // Only the element at Index is replaced. For example, if Index is 1,
                            // element 1 holds the callback value and every other element keeps
                            // what the copy took from DrawData.
                            ModifyAfterData.GraphicLayer.Char[Index] = Before;

                            GraphicBitLamp ModifyBeforeData = new GraphicBitLamp();
                            // A second, unmodified copy of DrawData.
                            ModifyBeforeData = iasm.Convert.CopyHwCommStruct(DrawData);

                            // The copy holding the callback value goes first and the plain copy
                            // goes second.
                            UndoListManage(ModifyAfterData, ModifyBeforeData);
                        };
                        // The flag is cleared only after every step above has run. If one of them
                        // throws, the next expansion builds and adds the editor again.
                        isFirstCharDataLoad = false;
                    }
                }
                else
                {

                }
            };
            // The section is appended at the end of MainSp. The order of the sections on screen
            // follows the order in which these methods are called.
            MainSp.Children.Add(CharTab);
        }
        /// <summary>
        /// Adds the security section for a bit lamp. Its editor works on DrawData.Common and shows
        /// only the Auth view.
        /// </summary>
        void GraphicBitLamp_SECURITY(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicBitLamp DrawData)            //보안
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0601", "보안", "", "", ""), null, false);   //code 에서 받기
            // The reference entry is looked up under the bit lamp security-tab key.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITLAMP_TAB_SECURITY), GroupBoxControl);   //code 에서 받기

            bool isFirstLoad = true;                                                                                                  //처음 로드되면 클릭하지 않았을 떄 유무

            // Same lazy pattern as the character section. Work happens only when the box is
            // expanded and the editor has not been built yet.
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander == true)                                                                                               //클릭시 실행!!!
                {
                    if (isFirstLoad)                                                                                                  //처음 클릭했다면 로딩해라!!!!
                    {
                        UserProper_CommonSetting authSetting = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(authSetting);
                        // Security_Auth applies the reference entries of the listed object-auth
                        // keys, looked up in DrawDataRefs for PData.TargetMachine, to authSetting.
                        // It runs after the control is added and before Load fills it.
                        RefControlSetting.Security_Auth(DrawDataRefs, PData.TargetMachine, authSetting,                            //List에 보안에 대한 내용 채우기,셋팅
                            ReferenceFileFunc.GRAPHICBITLAMP_OBJECTAUTH_GROUPBOX,
                            ReferenceFileFunc.GRAPHICBITLAMP_OBJECTAUTH_RANK,
                            ReferenceFileFunc.GRAPHICBITLAMP_OBJECTAUTH_ONLYONECHECK,
                            ReferenceFileFunc.GRAPHICBITLAMP_OBJECTAUTH_USESAVEHIDE,
                            ReferenceFileFunc.GRAPHICBITLAMP_OBJECTAUTH_USENOAUTHWINDOW,
                            ReferenceFileFunc.GRAPHICBITLAMP_OBJECTAUTH_NOAUTHWINDOWID,
                            ReferenceFileFunc.GRAPHICBITLAMP_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                        // The view list holds only Auth, and the last argument is null.
                        authSetting.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Auth }, null);

                        // The callback value is a whole Common block. It replaces Common in the
                        // copy, not a single field.
                        authSetting.EventPropertyChanged = (Before) =>
                        {
                            GraphicBitLamp ModifyAfterData = new GraphicBitLamp();
                            ModifyAfterData = iasm.Convert.CopyHwCommStruct(DrawData);
                            ModifyAfterData.Common = Before;

                            GraphicBitLamp ModifyBeforeData = new GraphicBitLamp();
                            ModifyBeforeData = iasm.Convert.CopyHwCommStruct(DrawData);

                            UndoListManage(ModifyAfterData, ModifyBeforeData);
                        };

                        // Cleared last, so a failure above leaves the flag set and the build is
                        // retried on the next expansion.
                        isFirstLoad = false;
                    }
                }
            };
            MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// Adds the interlock section for a bit lamp. It uses the common settings editor with only
        /// the Visble view, working on DrawData.Common.
        /// </summary>
        void GraphicBitLamp_INTERLOCK(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicBitLamp DrawData)          //인터락
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0602", "인터락", "", "", ""), null, false);   //code 에서 받기
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITLAMP_TAB_INTERLOCK), GroupBoxControl);   //code 에서 받기

            bool isFirstLoad = true;                                                                                                  //처음 로드되면 클릭하지 않았을 떄 유무

            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander == true)                                                                                               //클릭시 실행!!!
                {
                    if (isFirstLoad)                                                                                                  //처음 클릭했다면 로딩해라!!!!
                    {
                        UserProper_CommonSetting displaySetting = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(displaySetting);
                        // interLock_Display applies the reference entries of the interlock display
                        // keys (group box, use condition, trans type, bit number and area number)
                        // to displaySetting.
                        RefControlSetting.interLock_Display(DrawDataRefs, PData.TargetMachine, displaySetting,                    //List에 인터락에 대한 내용 채우기,셋팅
                            ReferenceFileFunc.GRAPHICBITLAMP_INTERLOCK_DISPLAY_GROUPBOX,
                            ReferenceFileFunc.GRAPHICBITLAMP_INTERLOCK_DISPLAY_USECONDITION,
                            ReferenceFileFunc.GRAPHICBITLAMP_INTERLOCK_DISPLAY_TRANSTYPE,
                            ReferenceFileFunc.GRAPHICBITLAMP_INTERLOCK_DISPLAY_BITNUMBER,
                            ReferenceFileFunc.GRAPHICBITLAMP_INTERLOCK_DISPLAY_AREANUMBER);

                        // A fresh AddressExtend is assigned before Load runs, so it is already in
                        // place while Load executes.
                        displaySetting.WordAreaDefaultData = new AddressExtend();
                        // The same common settings control as the security section, but the view
                        // list holds Visble instead of Auth.
                        displaySetting.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Visble }, null);
                        // Replaces the whole Common block in the copy with the callback value,
                        // then records both copies through UndoListManage.
                        displaySetting.EventPropertyChanged = (Before) =>
                        {
                            GraphicBitLamp ModifyAfterData = new GraphicBitLamp();
                            ModifyAfterData = iasm.Convert.CopyHwCommStruct(DrawData);
                            ModifyAfterData.Common = Before;

                            GraphicBitLamp ModifyBeforeData = new GraphicBitLamp();
                            ModifyBeforeData = iasm.Convert.CopyHwCommStruct(DrawData);

                            UndoListManage(ModifyAfterData, ModifyBeforeData);
                        };

                        // Set only after loading and wiring are done.
                        isFirstLoad = false;
                    }
                }
            };
            MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// Adds the offset section for a bit lamp. It uses the common settings editor with only the
        /// Offset view.
        /// </summary>
        void GraphicBitLamp_OFFSET(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicBitLamp DrawData)     //옵셋
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0603", "옵셋", "", "", ""), null, false);   //code 에서 받기
            // The reference entry is looked up under the bit lamp offset-tab key.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITLAMP_TAB_OFFSET), GroupBoxControl);   //code 에서 받기

            bool isFirstLoad = true;                                                                                                  //처음 로드되면 클릭하지 않았을 떄 유무

            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander == true)                                                                                               //클릭시 실행!!!
                {
                    if (isFirstLoad)                                                                                                  //처음 클릭했다면 로딩해라!!!!
                    {
                        UserProper_CommonSetting offsetSetting = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(offsetSetting);
                        // Offset_Setting takes only two reference keys, the group box key and the
                        // use-offset key.
                        RefControlSetting.Offset_Setting(DrawDataRefs, PData.TargetMachine, offsetSetting,            //List에 옵셋에 대한 내용 채우기,셋팅
                            ReferenceFileFunc.GRAPHICBITLAMP_OFFSET_GROUPBOX,
                            ReferenceFileFunc.GRAPHICBITLAMP_OFFSET_USEOFFSET);
                        // The Offset view is the only one requested, so Load receives
                        // DrawData.Common with that single view.
                        offsetSetting.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Offset }, null);

                        // Like the other Common editors, the callback swaps the entire Common
                        // block in the first copy.
                        offsetSetting.EventPropertyChanged = (Before) =>
                        {
                            GraphicBitLamp ModifyAfterData = new GraphicBitLamp();
                            ModifyAfterData = iasm.Convert.CopyHwCommStruct(DrawData);
                            ModifyAfterData.Common = Before;

                            GraphicBitLamp ModifyBeforeData = new GraphicBitLamp();
                            ModifyBeforeData = iasm.Convert.CopyHwCommStruct(DrawData);

                            UndoListManage(ModifyAfterData, ModifyBeforeData);
                        };
                        // From here on, expanding the box again only shows the control that is
                        // already loaded.
                        isFirstLoad = false;
                    }
                }
            };
            MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// Adds the script section for a bit lamp, with input and output script settings in one
        /// UserProper_ScriptSetting.
        /// </summary>
        void GraphicBitLamp_Script(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicBitLamp DrawData)            //이벤트(스크립트)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0183", "스크립트", "", "", ""), null, false); //code 에서 받기
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITLAMP_TAB_SCRIPT), GroupBoxControl);   //code 에서 받기
            // Flag for lazy loading, local to this call and captured by the lambda below.
            bool isFirstLoad = true;                                                                                                  //처음 로드되면 클릭하지 않았을 떄 유무

            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander == true)                                                                                               //클릭시 실행!!!
                {
                    if (isFirstLoad)                                                                                                  //처음 클릭했다면 로딩해라!!!!
                    {
                        UserProper_ScriptSetting ScriptRefSetting = new UserProper_ScriptSetting();
                        GroupBoxControl.AddUIElement(ScriptRefSetting);
                        // Input reference entries are applied first, then output entries, both to
                        // the same control and both before Load.
                        RefControlSetting.Script_Input(DrawDataRefs, PData.TargetMachine, ScriptRefSetting,
                            ReferenceFileFunc.GRAPHICBITLAMP_SCRIPT_INPUT_GROUPBOX,
                            ReferenceFileFunc.GRAPHICBITLAMP_SCRIPT_INPUT_USE);
                        RefControlSetting.Script_Output(DrawDataRefs, PData.TargetMachine, ScriptRefSetting,
                            ReferenceFileFunc.GRAPHICBITLAMP_SCRIPT_OUTPUT_GROUPBOX,
                            ReferenceFileFunc.GRAPHICBITLAMP_SCRIPT_OUTPUT_USE);
                        // Unlike the common settings control, this Load takes no view list and
                        // only PData with DrawData.Common.
                        ScriptRefSetting.Load(PData, DrawData.Common);

                        // The callback value replaces Common in the first copy, and UndoListManage
                        // receives both copies.
                        ScriptRefSetting.EventPropertyChanged = (Before) =>
                        {
                            GraphicBitLamp ModifyAfterData = new GraphicBitLamp();
                            ModifyAfterData = iasm.Convert.CopyHwCommStruct(DrawData);
                            ModifyAfterData.Common = Before;

                            GraphicBitLamp ModifyBeforeData = new GraphicBitLamp();
                            ModifyBeforeData = iasm.Convert.CopyHwCommStruct(DrawData);

                            UndoListManage(ModifyAfterData, ModifyBeforeData);
                        };
                        // Cleared last, as in the other sections.
                        isFirstLoad = false;
                    }
                }
            };
            MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// Adds the common effect section for a bit lamp, covering shadow and blink settings held
        /// in DrawData.GraphicLayer.FigureEffects.
        /// </summary>
        void GraphicBitLamp_COMMOMEFFECT(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicBitLamp DrawData)           //공통효과
        {
            // This constructor call passes only the style and the title. The remaining parameters
            // take whatever the constructor gives them.
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0604", "공통효과", "", "", ""));
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITLAMP_TAB_COMMOMEFFECT), GroupBoxControl);

            bool isFirstLoad = true;                                                                                                  //처음 로드되면 클릭하지 않았을 떄 유무

            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander == true)                                                                                               //클릭시 실행!!!
                {
                    if (isFirstLoad)                                                                                                  //처음 클릭했다면 로딩해라!!!!
                    {
                        UserProper_CommEffectSet setting = new UserProper_CommEffectSet();

                        GroupBoxControl.AddUIElement(setting);
                        // CommonEffectSetting receives eight reference keys, three to five for the
                        // shadow and three for blink, and applies their entries to the control.
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, PData.TargetMachine, setting,                               //List에 공통효과에 대한 내용 채우기,셋팅
                            ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_SHADOW_USED,
                            ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_SHADOW_GROUPBOX,
                            ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_SHADOW_COLOR,
                            ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_SHADOW_DISTANCE,
                            ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_SHADOW_DIRECT,
                            ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_BLINK_SPEED);
                        // Load takes item, the FigureEffects value and PData, in that order.
                        setting.Load(item, DrawData.GraphicLayer.FigureEffects, PData);
                        setting.EventPropertyChanged = (Before) =>
                        {
                            GraphicBitLamp ModifyAfterData = new GraphicBitLamp();
                            ModifyAfterData = iasm.Convert.CopyHwCommStruct(DrawData);
                            // The callback value replaces the whole FigureEffects member of
                            // GraphicLayer in the first copy.
                            ModifyAfterData.GraphicLayer.FigureEffects = Before;

                            GraphicBitLamp ModifyBeforeData = new GraphicBitLamp();
                            ModifyBeforeData = iasm.Convert.CopyHwCommStruct(DrawData);

                            UndoListManage(ModifyAfterData, ModifyBeforeData);
                        };
                        // Set after loading so later expansions reuse the control.
                        isFirstLoad = false;
                    }
                }
            };
            MainSp.Children.Add(GroupBoxControl);
        }
        #endregion

        #region GraphicNLamp
        /// <summary>
        /// Adds the base section for an N lamp. The editor receives DrawData itself, and no change
        /// callback is wired here.
        /// </summary>
        void GraphicNLamp_Base(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicNLamp DrawData)          //기본 탭 설정
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""), null, false);         //code 에서 받기
            // The reference entry is looked up under the N lamp base-tab key.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNLAMP_TAB_BASE), GroupBoxControl);   //code 에서 받기

            bool isFirstLoad = true;                                                                                                  //처음 로드되면 클릭하지 않았을 떄 유무
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander == true)                                                                                               //클릭시 실행!!!
                {
                    if (isFirstLoad)                                                                                                  //처음 클릭했다면 로딩해라!!!!
                    {
                        UserProper_NLamp_Base basesetting = new UserProper_NLamp_Base();
                        GroupBoxControl.AddUIElement(basesetting);
                        // Load receives PData, DrawPannel, item and the DrawData object. Any
                        // change handling is left to UserProper_NLamp_Base, because no
                        // EventPropertyChanged is set in this method.
                        basesetting.Load(PData, DrawPannel, item, DrawData);
                        // Set after Load, so a failing Load leaves the section ready to rebuild on
                        // the next expansion.
                        isFirstLoad = false;
                    }
                }
            };
            MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// Adds the display section for an N lamp. Fill and line editors for the GraphicLayer
        /// Background and OutLine arrays are stacked in one panel.
        /// </summary>
        void GraphicNLamp_Display(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicNLamp DrawData)   //표시 설정
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0598", "표시", "", "", ""), null, false);           //누를수있는 네모
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNLAMP_TAB_DIAPLY), GroupBoxControl);       //표시에 대한 토글 버튼 생성

            // One flag covers both editors, because they are created and loaded together.
            bool isFirstFillDataLoad = true;                                                                                            //처음 로드되면 클릭하지 않았을 떄 대비

            GroupBoxControl.EventExpander = (ex) =>                                                                                     //토글 버튼 누르면 이벤트 실행!!!
            {
                if (ex == true)
                {
                    if (isFirstFillDataLoad)                                                                                            //처음 클릭했다면 로딩해라!!!!
                    {
                        // Both editors go into one StackPanel, which is added to the box as a
                        // single element, fill above line.
                        StackPanel displayPanel = new StackPanel();
                        UserProper_FillSetting fillSetting = new UserProper_FillSetting();
                        UserProper_LineSetting lineSetting = new UserProper_LineSetting();
                        displayPanel.Children.Add(fillSetting);
                        displayPanel.Children.Add(lineSetting);
                        GroupBoxControl.AddUIElement(displayPanel);

                        // LoadArray receives the whole Background array, and each fill callback
                        // later names the element by Index.
                        fillSetting.LoadArray(PData, item, DrawPannel, DrawData.GraphicLayer.Background);
                        // SETLineList gets item first, then the OutLine array, then PData.
                        lineSetting.SETLineList(item, DrawData.GraphicLayer.OutLine, PData);

                        // A fill change replaces one Background element in the first copy.
                        fillSetting.EventPropertyChanged = (Before, Index) =>
                        {
                            GraphicNLamp ModifyAfterData = new GraphicNLamp();
                            ModifyAfterData = iasm.Convert.CopyHwCommStruct(DrawData);
                            // For example, if Index is 0, only Background[0] takes the callback
                            // value, and the other elements keep the values copied from DrawData.
                            ModifyAfterData.GraphicLayer.Background[Index] = Before;

                            GraphicNLamp ModifyBeforeData = new GraphicNLamp();
                            ModifyBeforeData = iasm.Convert.CopyHwCommStruct(DrawData);

                            UndoListManage(ModifyAfterData, ModifyBeforeData);
                        };
                        // A line change follows the same path, but writes into the OutLine array.
                        lineSetting.EventPropertyChanged = (Before, Index) =>
                        {
                            GraphicNLamp ModifyAfterData = new GraphicNLamp();
                            ModifyAfterData = iasm.Convert.CopyHwCommStruct(DrawData);
                            // Only OutLine[Index] is replaced. Background in this copy is left as
                            // copied from DrawData.
                            ModifyAfterData.GraphicLayer.OutLine[Index] = Before;

                            GraphicNLamp ModifyBeforeData = new GraphicNLamp();
                            ModifyBeforeData = iasm.Convert.CopyHwCommStruct(DrawData);

                            UndoListManage(ModifyAfterData, ModifyBeforeData);
                        };

                        // Cleared once both editors are loaded and both callbacks are wired.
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
        /// Adds the character section for an N lamp. It matches the bit lamp character section but
        /// builds GraphicNLamp copies.
        /// </summary>
        void GraphicNLamp_Char(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicNLamp DrawData) //CHAR 설정
        {
            PropertiGroupBox CharTab = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0600", "문자", "", "", ""), null, false);                         //누를수있는 네모
            // The reference entry is looked up under the N lamp char-tab key.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNLAMP_TAB_CHAR), CharTab);                      //문자에 대한 토글 버튼 생성

            bool isFirstCharDataLoad = true;                                                                                                 //처음 로드되면 클릭하지 않았을 떄 대비

            CharTab.EventExpander = (ex) =>                                                        //누를수있는 네모를 클릭하면 이벤트 실행!!!
            {
                if (ex == true)
                {
                    if (isFirstCharDataLoad)                                                       //처음 클릭했다면 로딩해라!!!!
                    {
                        UserProper_CharSetting charsetting = new UserProper_CharSetting();
                        // Configured before the control is added and before SETCharList fills it.
                        charsetting.isCharGroupVisble = false;
                        charsetting.userchar.UseHighQualityFont();
                        CharTab.AddUIElement(charsetting);
                        // Only the GRAPHIC character type is passed, and the string array is
                        // empty.
                        charsetting.SETCharList(item, PData, DrawData.GraphicLayer.Char, new List<CharDataType>() { CharDataType.GRAPHIC }, new string[] { });          //List에 문자에 대한 내용 채우기,셋팅
                        charsetting.EventPropertyChanged = (Before, Index) =>
                        {
                            GraphicNLamp ModifyAfterData = new GraphicNLamp();
                            ModifyAfterData = iasm.Convert.CopyHwCommStruct(DrawData);
                            // One Char element at Index takes the callback value in the copy, and
                            // the rest stay as copied.
                            ModifyAfterData.GraphicLayer.Char[Index] = Before;

                            GraphicNLamp ModifyBeforeData = new GraphicNLamp();
                            ModifyBeforeData = iasm.Convert.CopyHwCommStruct(DrawData);

                            UndoListManage(ModifyAfterData, ModifyBeforeData);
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
        /// Adds the security section for an N lamp, using the Auth view of the common settings
        /// editor on DrawData.Common.
        /// </summary>
        void GraphicNLamp_SECURITY(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicNLamp DrawData)            //보안
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0601", "보안", "", "", ""), null, false);   //code 에서 받기
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNLAMP_TAB_SECURITY), GroupBoxControl);   //code 에서 받기

            bool isFirstLoad = true;                                                                                                  //처음 로드되면 클릭하지 않았을 떄 유무

            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander == true)                                                                                               //클릭시 실행!!!
                {
                    if (isFirstLoad)                                                                                                  //처음 클릭했다면 로딩해라!!!!
                    {
                        UserProper_CommonSetting authSetting = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(authSetting);
                        // The same auth reference keys as the bit lamp version, taken from the N
                        // lamp set.
                        RefControlSetting.Security_Auth(DrawDataRefs, PData.TargetMachine, authSetting,                            //List에 보안에 대한 내용 채우기,셋팅
                            ReferenceFileFunc.GRAPHICNLAMP_OBJECTAUTH_GROUPBOX,
                            ReferenceFileFunc.GRAPHICNLAMP_OBJECTAUTH_RANK,
                            ReferenceFileFunc.GRAPHICNLAMP_OBJECTAUTH_ONLYONECHECK,
                            ReferenceFileFunc.GRAPHICNLAMP_OBJECTAUTH_USESAVEHIDE,
                            ReferenceFileFunc.GRAPHICNLAMP_OBJECTAUTH_USENOAUTHWINDOW,
                            ReferenceFileFunc.GRAPHICNLAMP_OBJECTAUTH_NOAUTHWINDOWID,
                            ReferenceFileFunc.GRAPHICNLAMP_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                        // The view list holds only Auth, and the last argument is null.
                        authSetting.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Auth }, null);
                        // The whole Common block in the copy is replaced, then both copies go to
                        // UndoListManage.
                        authSetting.EventPropertyChanged = (Before) =>
                        {
                            GraphicNLamp ModifyAfterData = new GraphicNLamp();
                            ModifyAfterData = iasm.Convert.CopyHwCommStruct(DrawData);
                            ModifyAfterData.Common = Before;

                            GraphicNLamp ModifyBeforeData = new GraphicNLamp();
                            ModifyBeforeData = iasm.Convert.CopyHwCommStruct(DrawData);

                            UndoListManage(ModifyAfterData, ModifyBeforeData);
                        };

                        isFirstLoad = false;
                    }
                }
            };
            MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// Adds the interlock section for an N lamp, using the Visble view of the common settings
        /// editor.
        /// </summary>
        void GraphicNLamp_INTERLOCK(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicNLamp DrawData)          //인터락
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0602", "인터락", "", "", ""), null, false);   //code 에서 받기
            // The reference entry is looked up under the N lamp interlock-tab key.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNLAMP_TAB_INTERLOCK), GroupBoxControl);   //code 에서 받기

            bool isFirstLoad = true;                                                                                                  //처음 로드되면 클릭하지 않았을 떄 유무

            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander == true)                                                                                               //클릭시 실행!!!
                {
                    if (isFirstLoad)                                                                                                  //처음 클릭했다면 로딩해라!!!!
                    {
                        UserProper_CommonSetting displaySetting = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(displaySetting);
                        RefControlSetting.interLock_Display(DrawDataRefs, PData.TargetMachine, displaySetting,                    //List에 인터락에 대한 내용 채우기,셋팅
                            ReferenceFileFunc.GRAPHICNLAMP_INTERLOCK_DISPLAY_GROUPBOX,
                            ReferenceFileFunc.GRAPHICNLAMP_INTERLOCK_DISPLAY_USECONDITION,
                            ReferenceFileFunc.GRAPHICNLAMP_INTERLOCK_DISPLAY_TRANSTYPE,
                            ReferenceFileFunc.GRAPHICNLAMP_INTERLOCK_DISPLAY_BITNUMBER,
                            ReferenceFileFunc.GRAPHICNLAMP_INTERLOCK_DISPLAY_AREANUMBER);

                        // Assigned before Load, as in the bit lamp interlock section.
                        displaySetting.WordAreaDefaultData = new AddressExtend();
                        displaySetting.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Visble }, null);
                        // Replaces Common in the first copy with the callback value.
                        displaySetting.EventPropertyChanged = (Before) =>
                        {
                            GraphicNLamp ModifyAfterData = new GraphicNLamp();
                            ModifyAfterData = iasm.Convert.CopyHwCommStruct(DrawData);
                            ModifyAfterData.Common = Before;

                            GraphicNLamp ModifyBeforeData = new GraphicNLamp();
                            ModifyBeforeData = iasm.Convert.CopyHwCommStruct(DrawData);

                            UndoListManage(ModifyAfterData, ModifyBeforeData);
                        };

                        isFirstLoad = false;
                    }
                }
            };
            MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// Adds the script section for an N lamp, with input and output script settings in one
        /// control.
        /// </summary>
        void GraphicNLamp_Script(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicNLamp DrawData)            //이벤트(스크립트)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0183", "스크립트", "", "", ""), null, false);         //code 에서 받기
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNLAMP_TAB_SCRIPT), GroupBoxControl);   //code 에서 받기
            // Flag local to this call, so each N lamp script section loads on its own first
            // expansion.
            bool isFirstLoad = true;                                                                                                  //처음 로드되면 클릭하지 않았을 떄 유무

            GroupBoxControl.EventExpander = (isExpander) =>
                {
                    if (isExpander == true)                                                                                               //클릭시 실행!!!
                    {
                        if (isFirstLoad)                                                                                                  //처음 클릭했다면 로딩해라!!!!
                        {
                            UserProper_ScriptSetting ScriptRefSetting = new UserProper_ScriptSetting();
                            GroupBoxControl.AddUIElement(ScriptRefSetting);
                            RefControlSetting.Script_Input(DrawDataRefs, PData.TargetMachine, ScriptRefSetting,
                                ReferenceFileFunc.GRAPHICNLAMP_SCRIPT_INPUT_GROUPBOX,
                                ReferenceFileFunc.GRAPHICNLAMP_SCRIPT_INPUT_USE);
                            RefControlSetting.Script_Output(DrawDataRefs, PData.TargetMachine, ScriptRefSetting,
                                ReferenceFileFunc.GRAPHICNLAMP_SCRIPT_OUTPUT_GROUPBOX,
                                ReferenceFileFunc.GRAPHICNLAMP_SCRIPT_OUTPUT_USE);
                            // Load takes PData and DrawData.Common only, with no view list.
                            ScriptRefSetting.Load(PData, DrawData.Common);

                            // The callback value becomes Common in the first copy, and the second
                            // copy is taken unmodified.
                            ScriptRefSetting.EventPropertyChanged = (Before) =>
                            {
                                GraphicNLamp ModifyAfterData = new GraphicNLamp();
                                ModifyAfterData = iasm.Convert.CopyHwCommStruct(DrawData);
                                ModifyAfterData.Common = Before;

                                GraphicNLamp ModifyBeforeData = new GraphicNLamp();
                                ModifyBeforeData = iasm.Convert.CopyHwCommStruct(DrawData);

                                UndoListManage(ModifyAfterData, ModifyBeforeData);
                            };
                            // Cleared after loading and wiring, so later expansions only show the
                            // existing control.
                            isFirstLoad = false;
                        }
                    }
                };
            MainSp.Children.Add(GroupBoxControl);
        }
        #endregion
    }
}
