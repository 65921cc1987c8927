/*
 * Builds the common-effect group box of the property panel for a graphic option list and sends
 * effect edits to the undo list. GraphicOptionList_COMMOMEFFECT creates the group box, applies its
 * visibility and enable rules through TabControl and adds it to MainSp. The effect editor is built
 * only the first time the box is expanded, and each edit produces before and after copies that go
 * to UndoListManage, which refreshes the item and then records the undo step on the drawing panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using sydetro;
using System.CodeDom.Compiler;
using GraphicDrawingPannelLibrary;
using LibrarySolution;



namespace ClientSolution
{
    /// <summary>
    /// UserProperti.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserProperti : UserControl
    {
        public enum PropertiModes
        {
            Shape = 0,
            Object = 1,
            Screen = 2
        }

        #region GraphicOptionList - 공통효과
        private void GraphicOptionList_COMMOMEFFECT(SortedList<String, ReferenceStruct> DrawDataRefs, GraphicOptionList DrawData)
        {
            
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0604", "공통효과", "", "", ""));
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs,ReferenceFileFunc.GRAPHICOPTIONLIST_TAB_COMMOMEFFECT), GroupBoxControl);
            // Captured by the closure below, so each group box gets its own flag; the editor is
            // built once and collapsing the box does not remove it.
            Boolean isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<Boolean>((Boolean isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommEffectSet UserProper_CommEffectSet = new UserProper_CommEffectSet();
                        GroupBoxControl.AddUIElement(UserProper_CommEffectSet);
                        // Reference settings are applied to the editor before Load fills it with
                        // the current effects.
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, PData.TargetMachine, UserProper_CommEffectSet,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICOPTIONLIST_COMMEFFECT_SHADOW_GROUPBOX,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICOPTIONLIST_COMMEFFECT_SHADOW_DISTANCE,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_COMMEFFECT_SHADOW_DIRECT, ReferenceFileFunc.GRAPHICOPTIONLIST_COMMEFFECT_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICOPTIONLIST_COMMEFFECT_BLINK_SPEED);
                        UserProper_CommEffectSet.Load(item, DrawData.GraphicLayer.FigureEffects, PData);
                        UserProper_CommEffectSet.EventPropertyChanged = new Action<CommonEffect>((CommonEffect Before) =>
                        {
                            // Both copies are taken from DrawData as it stands when the callback
                            // runs; only the before copy then has its FigureEffects replaced with
                            // the previous value passed in.
                            GraphicOptionList BeforeClass = new GraphicOptionList();
                            BeforeClass = sydetro.iasm.Convert.CopyHwCommStruct<GraphicOptionList>(DrawData);
                            BeforeClass.GraphicLayer.FigureEffects = Before;
                            GraphicOptionList AfterClass = new GraphicOptionList();
                            AfterClass = sydetro.iasm.Convert.CopyHwCommStruct<GraphicOptionList>(DrawData);
                            UndoListManage(BeforeClass, AfterClass);
                        });
                        isFirstLoad = false;
                    }
                }
            });
            // Added whatever visibility TabControl set, so a collapsed box stays in MainSp.
            MainSp.Children.Add(GroupBoxControl);

        }
        #endregion

        /// <summary>
        /// Null data leaves the box unchanged. A visible entry stays visible only when UserAuth
        /// contains the current user's authority; with IsVisble true and no match the box is
        /// collapsed, though IsEnabled still follows IsEnable.
        /// </summary>
        private void TabControl(LibrarySolution.ReferenceStruct Data, PropertiGroupBox GroupBoxControl)
        {
            if (Data == null) return;
            //보임유무 체크
            if (Data.IsVisble)
                GroupBoxControl.Visibility = Visibility.Visible;
            else
                GroupBoxControl.Visibility = Visibility.Collapsed;
            //사용자 권한 체크
            if (Data.IsVisble)
            {
                if (Data.UserAuth.Contains(LibrarySolution.PROJECTDEFINE.ObjectCONFIG.CurrentUserAuth))
                    GroupBoxControl.Visibility = Visibility.Visible;
                else
                    GroupBoxControl.Visibility = Visibility.Collapsed;
            }
            //사용 여부
            if (Data.IsEnable)
                GroupBoxControl.IsEnabled = true;
            else
                GroupBoxControl.IsEnabled = false;
        }

        /// <summary>
        /// The item is refreshed before the before and after copies are passed to the panel's undo
        /// list.
        /// </summary>
        private void UndoListManage(GraphicsCommStruct Before = null, GraphicsCommStruct After = null)
        {
            item.RefreshItem();
            DrawPannel.UndoListUpdate(Before, After);
        }

    }
}
