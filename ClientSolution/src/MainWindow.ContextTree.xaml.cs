/*
 * Builds the right-click menus for MainWindow and stores each one in its own ContextMenuEx field.
 * InitContextTree checks every field on its own and fills it only while it is still null, so
 * calling it again never rebuilds a menu that already exists. Each action entry comes from
 * MakeMenuItemEx, given a key and the same MenuLinkFunction. The keys are RB constants, except in
 * the two PLC menus, which pass string literals. Entries are grouped with fresh Separator objects,
 * and submenus are plain MenuItem parents whose headers come from Module.GetAppResource. Two
 * outside inputs affect the result: CONFIG.CustomAuthMode, read at build time, and the existing
 * CurrentItem field, which is attached to the project-root menu.
 */
using DevExpress.Xpf.Ribbon;
using sydetro;
using sydetro.Wpf.Extension;
using System.Windows.Controls;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : DXRibbonWindow, System.ComponentModel.INotifyPropertyChanged
    {
        #region Context Tree와 ListView의 Context Menu Make (need context link, context define, context initialize, context prepare())
        //스크린 Tree 노드 하나 콘텍스트
        //베이스 Tree 노드 하나 콘텍스트
        //베이스아이템의 key 베이스
        //베이스아이템의 key 비 베이스
        //디바이스 항목
        //리소스 항목
        //비엠리소스 항목
        //알람 항목
        //비엠알람 항목
        //스케쥴러 항목
        //레시피 항목
        //태그 항목
        //로깅 항목
        //프로젝트 루트 항목 프로젝트 없음
        //프로젝트 정상적인 항목

        private void InitContextTree()
        {
            // Holds only the most recently made divider. Each divider below is a new instance
            // because a WPF element can have just one logical parent. Adding the same Separator
            // object to a second slot or menu would throw InvalidOperationException instead of
            // drawing another line.
            Separator separator = null;

            /* Context Screen */
            if (ContextScreen == null)
            {                
                // Because of the null guard this menu is built once per window, so a later call
                // skips it. Changed entries take effect only if the field is cleared and this runs
                // again. The result is six entries in four groups: RB3_1 | RB3_4 | RB4_5, RB4_6 |
                // RB3_5, RB3_6.
                ContextScreen = new ContextMenuEx();                
                // The visible order is exactly the order of the Add calls. Every entry in this
                // method is built from its key plus the same MenuLinkFunction.
                ContextScreen.Items.Add(MakeMenuItemEx(RB3_1, MenuLinkFunction));                
                separator = new Separator();
                ContextScreen.Items.Add(separator); //sep
                ContextScreen.Items.Add(MakeMenuItemEx(RB3_4, MenuLinkFunction));                
                separator = new Separator();
                ContextScreen.Items.Add(separator); //sep                
                ContextScreen.Items.Add(MakeMenuItemEx(RB4_5, MenuLinkFunction));                
                ContextScreen.Items.Add(MakeMenuItemEx(RB4_6, MenuLinkFunction));                
                separator = new Separator();
                ContextScreen.Items.Add(separator); //sep                
                ContextScreen.Items.Add(MakeMenuItemEx(RB3_5, MenuLinkFunction));                
                ContextScreen.Items.Add(MakeMenuItemEx(RB3_6, MenuLinkFunction));
            }


            /* Context Screen */
            if (ContextScreenBase == null)
            {
                // Same layout as ContextScreen with RB3_2 added after RB3_1 and a final group
                // holding RB19_3. The two are separate menus with separate items, so a shared
                // entry edited in one must be edited in the other too.
                ContextScreenBase = new ContextMenuEx();
                ContextScreenBase.Items.Add(MakeMenuItemEx(RB3_1, MenuLinkFunction));
                ContextScreenBase.Items.Add(MakeMenuItemEx(RB3_2, MenuLinkFunction));
                separator = new Separator(); ContextScreenBase.Items.Add(separator); //sep
                ContextScreenBase.Items.Add(MakeMenuItemEx(RB3_4, MenuLinkFunction));
                separator = new Separator(); ContextScreenBase.Items.Add(separator); //sep
                ContextScreenBase.Items.Add(MakeMenuItemEx(RB4_5, MenuLinkFunction));
                ContextScreenBase.Items.Add(MakeMenuItemEx(RB4_6, MenuLinkFunction));
                separator = new Separator(); ContextScreenBase.Items.Add(separator); //sep
                ContextScreenBase.Items.Add(MakeMenuItemEx(RB3_5, MenuLinkFunction));
                ContextScreenBase.Items.Add(MakeMenuItemEx(RB3_6, MenuLinkFunction));
                separator = new Separator(); ContextScreenBase.Items.Add(separator); //sep
                ContextScreenBase.Items.Add(MakeMenuItemEx(RB19_3, MenuLinkFunction));
            }
            if (ContextScreenItemBase == null)
            {
                // The four screen-item menus share a core sequence: RB4_1, RB4_2, RB4_7, RB4_9,
                // RB4_10 to RB4_12, RB4_20 to RB4_22, RB4_25, RB4_23, RB4_13 and the display
                // submenu. This one alone also carries RB4_8, and it ends with two extra
                // single-entry groups.
                ContextScreenItemBase = new ContextMenuEx();
                ContextScreenItemBase.Items.Add(MakeMenuItemEx(RB4_1, MenuLinkFunction));
                ContextScreenItemBase.Items.Add(MakeMenuItemEx(RB4_2, MenuLinkFunction));
                ContextScreenItemBase.Items.Add(MakeMenuItemEx(RB4_7, MenuLinkFunction));
                separator = new Separator(); ContextScreenItemBase.Items.Add(separator); //sep

                // RB4_8 sits in the same group as RB4_9 here; the other three screen-item menus
                // start that group directly with RB4_9.
                ContextScreenItemBase.Items.Add(MakeMenuItemEx(RB4_8, MenuLinkFunction));
                ContextScreenItemBase.Items.Add(MakeMenuItemEx(RB4_9, MenuLinkFunction));
                separator = new Separator(); ContextScreenItemBase.Items.Add(separator); //sep
                ContextScreenItemBase.Items.Add(MakeMenuItemEx(RB4_10, MenuLinkFunction));
                ContextScreenItemBase.Items.Add(MakeMenuItemEx(RB4_11, MenuLinkFunction));
                ContextScreenItemBase.Items.Add(MakeMenuItemEx(RB4_12, MenuLinkFunction));
                separator = new Separator(); ContextScreenItemBase.Items.Add(separator); //sep
                ContextScreenItemBase.Items.Add(MakeMenuItemEx(RB4_20, MenuLinkFunction));
                ContextScreenItemBase.Items.Add(MakeMenuItemEx(RB4_21, MenuLinkFunction));
                ContextScreenItemBase.Items.Add(MakeMenuItemEx(RB4_22, MenuLinkFunction));
                ContextScreenItemBase.Items.Add(MakeMenuItemEx(RB4_25, MenuLinkFunction));
                separator = new Separator(); ContextScreenItemBase.Items.Add(separator); //sep
                ContextScreenItemBase.Items.Add(MakeMenuItemEx(RB4_23, MenuLinkFunction));
                ContextScreenItemBase.Items.Add(MakeMenuItemEx(RB4_13, MenuLinkFunction));

                // A plain MenuItem with only a Header set acts as a cascading parent. Its children
                // appear as RB4_4 then RB4_3, which is the order of the Add calls, not the numeric
                // order of the keys.
                MenuItem item = new MenuItem();
                // Header text is looked up with key __SYS_1121; the Korean string passed with it
                // reads "change display".
                item.Header = Module.GetAppResource("__SYS_1121", "표시 변경");
                item.Items.Add(MakeMenuItemEx(RB4_4, MenuLinkFunction));
                item.Items.Add(MakeMenuItemEx(RB4_3, MenuLinkFunction));
                ContextScreenItemBase.Items.Add(item);

                // The menu closes with RB4_15 and RB4_17, each set off by a divider of its own,
                // after the display submenu.
                separator = new Separator(); ContextScreenItemBase.Items.Add(separator); //sep                
                ContextScreenItemBase.Items.Add(MakeMenuItemEx(RB4_15, MenuLinkFunction));
                separator = new Separator(); ContextScreenItemBase.Items.Add(separator); //sep
                ContextScreenItemBase.Items.Add(MakeMenuItemEx(RB4_17, MenuLinkFunction));
            }
            if (ContextScreenItemWindows == null)
            {
                // Same as ContextScreenItemBase without RB4_8 and without the trailing RB4_15 and
                // RB4_17 groups, so the display submenu is the last entry.
                ContextScreenItemWindows = new ContextMenuEx();
                ContextScreenItemWindows.Items.Add(MakeMenuItemEx(RB4_1, MenuLinkFunction));
                ContextScreenItemWindows.Items.Add(MakeMenuItemEx(RB4_2, MenuLinkFunction));
                ContextScreenItemWindows.Items.Add(MakeMenuItemEx(RB4_7, MenuLinkFunction));
                separator = new Separator(); ContextScreenItemWindows.Items.Add(separator); //sep                
                ContextScreenItemWindows.Items.Add(MakeMenuItemEx(RB4_9, MenuLinkFunction));
                separator = new Separator(); ContextScreenItemWindows.Items.Add(separator); //sep
                ContextScreenItemWindows.Items.Add(MakeMenuItemEx(RB4_10, MenuLinkFunction));
                ContextScreenItemWindows.Items.Add(MakeMenuItemEx(RB4_11, MenuLinkFunction));
                ContextScreenItemWindows.Items.Add(MakeMenuItemEx(RB4_12, MenuLinkFunction));
                separator = new Separator(); ContextScreenItemWindows.Items.Add(separator); //sep
                ContextScreenItemWindows.Items.Add(MakeMenuItemEx(RB4_20, MenuLinkFunction));
                ContextScreenItemWindows.Items.Add(MakeMenuItemEx(RB4_21, MenuLinkFunction));
                ContextScreenItemWindows.Items.Add(MakeMenuItemEx(RB4_22, MenuLinkFunction));
                ContextScreenItemWindows.Items.Add(MakeMenuItemEx(RB4_25, MenuLinkFunction));
                separator = new Separator(); ContextScreenItemWindows.Items.Add(separator); //sep
                ContextScreenItemWindows.Items.Add(MakeMenuItemEx(RB4_23, MenuLinkFunction));
                ContextScreenItemWindows.Items.Add(MakeMenuItemEx(RB4_13, MenuLinkFunction));                

                // A new parent and new child items are made for this menu rather than reusing the
                // ones in ContextScreenItemBase, since a MenuItem can belong to only one parent.
                // The local named item is scoped to this block, so the name can be reused in each
                // block.
                MenuItem item = new MenuItem();
                item.Header = Module.GetAppResource("__SYS_1121", "표시 변경");
                item.Items.Add(MakeMenuItemEx(RB4_4, MenuLinkFunction));
                item.Items.Add(MakeMenuItemEx(RB4_3, MenuLinkFunction));
                ContextScreenItemWindows.Items.Add(item);
            }
            if (ContextScreenItemOverlap == null)
            {
                // The shared sequence again, plus one extra group after the display submenu
                // holding RB4_18 and RB4_19.
                ContextScreenItemOverlap = new ContextMenuEx();
                ContextScreenItemOverlap.Items.Add(MakeMenuItemEx(RB4_1, MenuLinkFunction));
                ContextScreenItemOverlap.Items.Add(MakeMenuItemEx(RB4_2, MenuLinkFunction));
                ContextScreenItemOverlap.Items.Add(MakeMenuItemEx(RB4_7, MenuLinkFunction));
                separator = new Separator(); ContextScreenItemOverlap.Items.Add(separator); //sep                
                ContextScreenItemOverlap.Items.Add(MakeMenuItemEx(RB4_9, MenuLinkFunction));
                separator = new Separator(); ContextScreenItemOverlap.Items.Add(separator); //sep
                ContextScreenItemOverlap.Items.Add(MakeMenuItemEx(RB4_10, MenuLinkFunction));
                ContextScreenItemOverlap.Items.Add(MakeMenuItemEx(RB4_11, MenuLinkFunction));
                ContextScreenItemOverlap.Items.Add(MakeMenuItemEx(RB4_12, MenuLinkFunction));
                separator = new Separator(); ContextScreenItemOverlap.Items.Add(separator); //sep
                ContextScreenItemOverlap.Items.Add(MakeMenuItemEx(RB4_20, MenuLinkFunction));
                ContextScreenItemOverlap.Items.Add(MakeMenuItemEx(RB4_21, MenuLinkFunction));
                ContextScreenItemOverlap.Items.Add(MakeMenuItemEx(RB4_22, MenuLinkFunction));
                ContextScreenItemOverlap.Items.Add(MakeMenuItemEx(RB4_25, MenuLinkFunction));
                separator = new Separator(); ContextScreenItemOverlap.Items.Add(separator); //sep
                ContextScreenItemOverlap.Items.Add(MakeMenuItemEx(RB4_23, MenuLinkFunction));
                ContextScreenItemOverlap.Items.Add(MakeMenuItemEx(RB4_13, MenuLinkFunction));

                MenuItem item = new MenuItem();
                item.Header = Module.GetAppResource("__SYS_1121", "표시 변경");
                item.Items.Add(MakeMenuItemEx(RB4_4, MenuLinkFunction));
                item.Items.Add(MakeMenuItemEx(RB4_3, MenuLinkFunction));
                ContextScreenItemOverlap.Items.Add(item);

                // This divider separates the display submenu from the RB4_18 and RB4_19 pair,
                // which exists only in this variant.
                separator = new Separator(); ContextScreenItemOverlap.Items.Add(separator); //sep

                ContextScreenItemOverlap.Items.Add(MakeMenuItemEx(RB4_18, MenuLinkFunction));
                ContextScreenItemOverlap.Items.Add(MakeMenuItemEx(RB4_19, MenuLinkFunction));
            }
            if (ContextScreenItemKey == null)
            {
                // The shared sequence with no trailing divider. It gets one extra entry, but only
                // under a particular auth mode.
                ContextScreenItemKey = new ContextMenuEx();
                ContextScreenItemKey.Items.Add(MakeMenuItemEx(RB4_1, MenuLinkFunction));
                ContextScreenItemKey.Items.Add(MakeMenuItemEx(RB4_2, MenuLinkFunction));
                ContextScreenItemKey.Items.Add(MakeMenuItemEx(RB4_7, MenuLinkFunction));
                separator = new Separator(); ContextScreenItemKey.Items.Add(separator); //sep                
                ContextScreenItemKey.Items.Add(MakeMenuItemEx(RB4_9, MenuLinkFunction));
                separator = new Separator(); ContextScreenItemKey.Items.Add(separator); //sep
                ContextScreenItemKey.Items.Add(MakeMenuItemEx(RB4_10, MenuLinkFunction));
                ContextScreenItemKey.Items.Add(MakeMenuItemEx(RB4_11, MenuLinkFunction));
                ContextScreenItemKey.Items.Add(MakeMenuItemEx(RB4_12, MenuLinkFunction));
                separator = new Separator(); ContextScreenItemKey.Items.Add(separator); //sep
                ContextScreenItemKey.Items.Add(MakeMenuItemEx(RB4_20, MenuLinkFunction));
                ContextScreenItemKey.Items.Add(MakeMenuItemEx(RB4_21, MenuLinkFunction));
                ContextScreenItemKey.Items.Add(MakeMenuItemEx(RB4_22, MenuLinkFunction));
                ContextScreenItemKey.Items.Add(MakeMenuItemEx(RB4_25, MenuLinkFunction));
                separator = new Separator(); ContextScreenItemKey.Items.Add(separator); //sep
                ContextScreenItemKey.Items.Add(MakeMenuItemEx(RB4_23, MenuLinkFunction));
                ContextScreenItemKey.Items.Add(MakeMenuItemEx(RB4_13, MenuLinkFunction));

                MenuItem item = new MenuItem();
                item.Header = Module.GetAppResource("__SYS_1121", "표시 변경");
                item.Items.Add(MakeMenuItemEx(RB4_4, MenuLinkFunction));
                item.Items.Add(MakeMenuItemEx(RB4_3, MenuLinkFunction));
                ContextScreenItemKey.Items.Add(item);

                // The mode is read once, when this menu is first built, and the null guard then
                // stops any rebuild. A later change of CONFIG.CustomAuthMode therefore neither
                // adds nor removes RB4_24. Example: if the mode is COOL_WARM on the first call,
                // RB4_24 follows the display submenu directly with no divider; any other mode
                // leaves the submenu as the last entry.
                if (CONFIG.CustomAuthMode == LibrarySolution.CustomAuthMods.COOL_WARM)
                {
                    ContextScreenItemKey.Items.Add(MakeMenuItemEx(RB4_24, MenuLinkFunction));
                }
            }


            /* context link device */
            if (ContextLinkDevice == null)
            {
                // Two entries, RB30_1 and RB30_2, with no dividers.
                ContextLinkDevice = new ContextMenuEx();
                ContextLinkDevice.Items.Add(MakeMenuItemEx(RB30_1, MenuLinkFunction));
                ContextLinkDevice.Items.Add(MakeMenuItemEx(RB30_2, MenuLinkFunction));
            }
            /* context link resource table */
            if (ContextRessourceTable == null)
            {
                // RB32_1 and RB32_2, a divider, then RB32_3 and RB32_4. Here the dividers are
                // created inline instead of through the separator local; each one is still a fresh
                // instance.
                ContextRessourceTable = new ContextMenuEx();
                ContextRessourceTable.Items.Add(MakeMenuItemEx(RB32_1, MenuLinkFunction));
                ContextRessourceTable.Items.Add(MakeMenuItemEx(RB32_2, MenuLinkFunction));
                // An inline new Separator() gives the same result as the separator local used
                // above, since each call yields a new object.
                ContextRessourceTable.Items.Add(new Separator()); //sep                
                ContextRessourceTable.Items.Add(MakeMenuItemEx(RB32_3, MenuLinkFunction));
                ContextRessourceTable.Items.Add(MakeMenuItemEx(RB32_4, MenuLinkFunction));
            }
            if (ContextRessourceTableItem == null)
            {
                // Three groups of 2, 4 and 2 entries. The last group lists RB32_12 before RB32_11,
                // so the on-screen order follows the Add calls rather than the key numbering.
                ContextRessourceTableItem = new ContextMenuEx();
                ContextRessourceTableItem.Items.Add(MakeMenuItemEx(RB32_5, MenuLinkFunction));
                ContextRessourceTableItem.Items.Add(MakeMenuItemEx(RB32_6, MenuLinkFunction));
                ContextRessourceTableItem.Items.Add(new Separator()); //sep                
                ContextRessourceTableItem.Items.Add(MakeMenuItemEx(RB32_7, MenuLinkFunction));
                ContextRessourceTableItem.Items.Add(MakeMenuItemEx(RB32_8, MenuLinkFunction));
                ContextRessourceTableItem.Items.Add(MakeMenuItemEx(RB32_9, MenuLinkFunction));
                ContextRessourceTableItem.Items.Add(MakeMenuItemEx(RB32_10, MenuLinkFunction));
                ContextRessourceTableItem.Items.Add(new Separator()); //sep                
                ContextRessourceTableItem.Items.Add(MakeMenuItemEx(RB32_12, MenuLinkFunction));
                ContextRessourceTableItem.Items.Add(MakeMenuItemEx(RB32_11, MenuLinkFunction));
            }
            /* context link resource table */
            if (ContextBmRessourceTable == null)
            {
                // Mirrors ContextRessourceTable, using RB33 keys in the same two-plus-two split.
                ContextBmRessourceTable = new ContextMenuEx();
                ContextBmRessourceTable.Items.Add(MakeMenuItemEx(RB33_1, MenuLinkFunction));
                ContextBmRessourceTable.Items.Add(MakeMenuItemEx(RB33_2, MenuLinkFunction));
                ContextBmRessourceTable.Items.Add(new Separator()); //sep                
                ContextBmRessourceTable.Items.Add(MakeMenuItemEx(RB33_3, MenuLinkFunction));
                ContextBmRessourceTable.Items.Add(MakeMenuItemEx(RB33_4, MenuLinkFunction));
            }
            if (ContextBmRessourceTableItem == null)
            {
                // Mirrors ContextRessourceTableItem with RB33 keys. The one difference is that the
                // final pair keeps numeric order, RB33_11 then RB33_12.
                ContextBmRessourceTableItem = new ContextMenuEx();
                ContextBmRessourceTableItem.Items.Add(MakeMenuItemEx(RB33_5, MenuLinkFunction));
                ContextBmRessourceTableItem.Items.Add(MakeMenuItemEx(RB33_6, MenuLinkFunction));
                ContextBmRessourceTableItem.Items.Add(new Separator()); //sep                
                ContextBmRessourceTableItem.Items.Add(MakeMenuItemEx(RB33_7, MenuLinkFunction));
                ContextBmRessourceTableItem.Items.Add(MakeMenuItemEx(RB33_8, MenuLinkFunction));
                ContextBmRessourceTableItem.Items.Add(MakeMenuItemEx(RB33_9, MenuLinkFunction));
                ContextBmRessourceTableItem.Items.Add(MakeMenuItemEx(RB33_10, MenuLinkFunction));
                ContextBmRessourceTableItem.Items.Add(new Separator()); //sep
                ContextBmRessourceTableItem.Items.Add(MakeMenuItemEx(RB33_11, MenuLinkFunction));
                ContextBmRessourceTableItem.Items.Add(MakeMenuItemEx(RB33_12, MenuLinkFunction));
            }

            /* context link alram */
            if (ContextFlowAlram == null)
            {
                // Four entries, RB31_1 to RB31_4, in one group.
                ContextFlowAlram = new ContextMenuEx();
                ContextFlowAlram.Items.Add(MakeMenuItemEx(RB31_1, MenuLinkFunction));
                ContextFlowAlram.Items.Add(MakeMenuItemEx(RB31_2, MenuLinkFunction));
                ContextFlowAlram.Items.Add(MakeMenuItemEx(RB31_3, MenuLinkFunction));
                ContextFlowAlram.Items.Add(MakeMenuItemEx(RB31_4, MenuLinkFunction));
            }

            /* context history alram */
            if (ContextHistoryAlram == null)
            {
                // Top-level entries run RB34_1, RB34_2, RB34_17, RB34_18, then a divider and a
                // submenu. RB34_17 and RB34_18 come before the submenu even though their keys are
                // numbered higher.
                ContextHistoryAlram = new ContextMenuEx();
                ContextHistoryAlram.Items.Add(MakeMenuItemEx(RB34_1, MenuLinkFunction));
                ContextHistoryAlram.Items.Add(MakeMenuItemEx(RB34_2, MenuLinkFunction));
                ContextHistoryAlram.Items.Add(MakeMenuItemEx(RB34_17, MenuLinkFunction));
                ContextHistoryAlram.Items.Add(MakeMenuItemEx(RB34_18, MenuLinkFunction));

                ContextHistoryAlram.Items.Add(new Separator()); //sep                
                MenuItem item = new MenuItem();
                // Header key __SYS_0757; the Korean text reads "alarm group". The submenu holds
                // RB34_3 and RB34_4.
                item.Header = Module.GetAppResource("__SYS_0757", "알람그룹");
                item.Items.Add(MakeMenuItemEx(RB34_3, MenuLinkFunction));
                item.Items.Add(MakeMenuItemEx(RB34_4, MenuLinkFunction));
                ContextHistoryAlram.Items.Add(item);

            }

            /* context history alram group */
            if (ContextHistoryAlramGroup == null)
            {
                // Here the submenu comes first, ahead of the divider and the four entries RB34_7
                // to RB34_10. It is the only menu in this method that opens with a submenu.
                ContextHistoryAlramGroup = new ContextMenuEx();
                MenuItem item = new MenuItem();
                // Header key __SYS_0635; the Korean text reads "alarm list". Children are RB34_5
                // and RB34_6.
                item.Header = Module.GetAppResource("__SYS_0635", "알람목록");
                item.Items.Add(MakeMenuItemEx(RB34_5, MenuLinkFunction));
                item.Items.Add(MakeMenuItemEx(RB34_6, MenuLinkFunction));
                ContextHistoryAlramGroup.Items.Add(item);
                ContextHistoryAlramGroup.Items.Add(new Separator()); //sep                
                ContextHistoryAlramGroup.Items.Add(MakeMenuItemEx(RB34_7, MenuLinkFunction));
                ContextHistoryAlramGroup.Items.Add(MakeMenuItemEx(RB34_8, MenuLinkFunction));
                ContextHistoryAlramGroup.Items.Add(MakeMenuItemEx(RB34_9, MenuLinkFunction));
                ContextHistoryAlramGroup.Items.Add(MakeMenuItemEx(RB34_10, MenuLinkFunction));


            }

            /* context history alram group item */
            if (ContextHistoryAlramGroupitem == null)
            {
                // Two entries (RB34_11, RB34_12), a divider, then four more (RB34_13 to RB34_16).
                ContextHistoryAlramGroupitem = new ContextMenuEx();
                ContextHistoryAlramGroupitem.Items.Add(MakeMenuItemEx(RB34_11, MenuLinkFunction));
                ContextHistoryAlramGroupitem.Items.Add(MakeMenuItemEx(RB34_12, MenuLinkFunction));
                ContextHistoryAlramGroupitem.Items.Add(new Separator()); //sep                
                ContextHistoryAlramGroupitem.Items.Add(MakeMenuItemEx(RB34_13, MenuLinkFunction));
                ContextHistoryAlramGroupitem.Items.Add(MakeMenuItemEx(RB34_14, MenuLinkFunction));
                ContextHistoryAlramGroupitem.Items.Add(MakeMenuItemEx(RB34_15, MenuLinkFunction));
                ContextHistoryAlramGroupitem.Items.Add(MakeMenuItemEx(RB34_16, MenuLinkFunction));
            }

            /* context link scheduler */
            if (ContextScheduler == null)
            {
                // Four entries, RB35_1 to RB35_4, in a single group.
                ContextScheduler = new ContextMenuEx();
                ContextScheduler.Items.Add(MakeMenuItemEx(RB35_1, MenuLinkFunction));
                ContextScheduler.Items.Add(MakeMenuItemEx(RB35_2, MenuLinkFunction));
                ContextScheduler.Items.Add(MakeMenuItemEx(RB35_3, MenuLinkFunction));
                ContextScheduler.Items.Add(MakeMenuItemEx(RB35_4, MenuLinkFunction));
            }

            /* context link Recipe */
            if (ContextRecipe == null)
            {
                // The order is RB36_1, RB36_2, the submenu, a divider, then RB36_3 and RB36_4. The
                // submenu belongs to the first group because no divider comes before it.
                ContextRecipe = new ContextMenuEx();
                ContextRecipe.Items.Add(MakeMenuItemEx(RB36_1, MenuLinkFunction));
                ContextRecipe.Items.Add(MakeMenuItemEx(RB36_2, MenuLinkFunction));

                MenuItem item = new MenuItem();
                // Header key __SYS_0375; the Korean text reads "recipe". Children are RB36_5 and
                // RB36_6.
                item.Header = Module.GetAppResource("__SYS_0375", "레시피");
                item.Items.Add(MakeMenuItemEx(RB36_5, MenuLinkFunction));
                item.Items.Add(MakeMenuItemEx(RB36_6, MenuLinkFunction));
                ContextRecipe.Items.Add(item);

                ContextRecipe.Items.Add(new Separator()); //sep                
                ContextRecipe.Items.Add(MakeMenuItemEx(RB36_3, MenuLinkFunction));
                ContextRecipe.Items.Add(MakeMenuItemEx(RB36_4, MenuLinkFunction));
            }
            if (ContextRecipeItem == null)
            {
                // Three groups of 2, 5 and 2 entries. RB36_11 is added before RB36_10, so keys 9
                // to 13 appear in the order 9, 11, 10, 12, 13.
                ContextRecipeItem = new ContextMenuEx();
                ContextRecipeItem.Items.Add(MakeMenuItemEx(RB36_7, MenuLinkFunction));
                ContextRecipeItem.Items.Add(MakeMenuItemEx(RB36_8, MenuLinkFunction));
                ContextRecipeItem.Items.Add(new Separator()); //sep                
                ContextRecipeItem.Items.Add(MakeMenuItemEx(RB36_9, MenuLinkFunction));
                ContextRecipeItem.Items.Add(MakeMenuItemEx(RB36_11, MenuLinkFunction));
                ContextRecipeItem.Items.Add(MakeMenuItemEx(RB36_10, MenuLinkFunction));
                ContextRecipeItem.Items.Add(MakeMenuItemEx(RB36_12, MenuLinkFunction));
                ContextRecipeItem.Items.Add(MakeMenuItemEx(RB36_13, MenuLinkFunction));
                ContextRecipeItem.Items.Add(new Separator()); //sep
                ContextRecipeItem.Items.Add(MakeMenuItemEx(RB36_14, MenuLinkFunction));
                ContextRecipeItem.Items.Add(MakeMenuItemEx(RB36_15, MenuLinkFunction));
            }

            /* Context Logging */

            if (ContextLogging == null)
            {
                // RB38_1 and RB38_2, one divider, then RB38_3 and RB38_4.
                ContextLogging = new ContextMenuEx();
                ContextLogging.Items.Add(MakeMenuItemEx(RB38_1, MenuLinkFunction));
                ContextLogging.Items.Add(MakeMenuItemEx(RB38_2, MenuLinkFunction));
                ContextLogging.Items.Add(new Separator());
                ContextLogging.Items.Add(MakeMenuItemEx(RB38_3, MenuLinkFunction));
                ContextLogging.Items.Add(MakeMenuItemEx(RB38_4, MenuLinkFunction));
            }

            /* context link Tag */
            if (ContextTag == null)
            {
                // Two pairs split by a divider; the second pair lists RB37_4 before RB37_3.
                ContextTag = new ContextMenuEx();
                ContextTag.Items.Add(MakeMenuItemEx(RB37_1, MenuLinkFunction));
                ContextTag.Items.Add(MakeMenuItemEx(RB37_2, MenuLinkFunction));
                ContextTag.Items.Add(new Separator()); //sep                
                ContextTag.Items.Add(MakeMenuItemEx(RB37_4, MenuLinkFunction));
                ContextTag.Items.Add(MakeMenuItemEx(RB37_3, MenuLinkFunction));
            }

            /* context link Script */
            if (ContextScript == null)
            {
                // RB39_3 to RB39_5 come first and RB39_1, RB39_2 come after the divider; the order
                // again follows the Add calls.
                ContextScript = new ContextMenuEx();
                ContextScript.Items.Add(MakeMenuItemEx(RB39_3, MenuLinkFunction));
                ContextScript.Items.Add(MakeMenuItemEx(RB39_4, MenuLinkFunction));
                ContextScript.Items.Add(MakeMenuItemEx(RB39_5, MenuLinkFunction));
                ContextScript.Items.Add(new Separator()); //sep                
                ContextScript.Items.Add(MakeMenuItemEx(RB39_1, MenuLinkFunction));
                ContextScript.Items.Add(MakeMenuItemEx(RB39_2, MenuLinkFunction));
            }
            if (ContextScriptItem == null)
            {
                // Groups of 3, 4 and 2 entries. RB39_14 is placed in the first group, right after
                // RB39_7.
                ContextScriptItem = new ContextMenuEx();
                ContextScriptItem.Items.Add(MakeMenuItemEx(RB39_6, MenuLinkFunction));
                ContextScriptItem.Items.Add(MakeMenuItemEx(RB39_7, MenuLinkFunction));
                ContextScriptItem.Items.Add(MakeMenuItemEx(RB39_14, MenuLinkFunction));
                ContextScriptItem.Items.Add(new Separator()); //sep                
                ContextScriptItem.Items.Add(MakeMenuItemEx(RB39_8, MenuLinkFunction));
                ContextScriptItem.Items.Add(MakeMenuItemEx(RB39_9, MenuLinkFunction));
                ContextScriptItem.Items.Add(MakeMenuItemEx(RB39_10, MenuLinkFunction));
                ContextScriptItem.Items.Add(MakeMenuItemEx(RB39_11, MenuLinkFunction));
                ContextScriptItem.Items.Add(new Separator()); //sep                
                ContextScriptItem.Items.Add(MakeMenuItemEx(RB39_12, MenuLinkFunction));
                ContextScriptItem.Items.Add(MakeMenuItemEx(RB39_13, MenuLinkFunction));
            }

            /* context link Project Root */
            if (ContextProjectRoot == null)
            {
                // RB2_0 and RB1_2, a submenu of three entries, then CurrentItem as the last entry.
                // This menu has no dividers.
                ContextProjectRoot = new ContextMenuEx();
                ContextProjectRoot.Items.Add(MakeMenuItemEx(RB2_0, MenuLinkFunction));
                ContextProjectRoot.Items.Add(MakeMenuItemEx(RB1_2, MenuLinkFunction));
                MenuItem item = new MenuItem();
                // Header key __SYS_1123; the Korean text reads "add project". Children are RB1_6,
                // RB1_7 and RB1_8.
                item.Header = Module.GetAppResource("__SYS_1123", "프로젝트 추가");
                item.Items.Add(MakeMenuItemEx(RB1_6, MenuLinkFunction));
                item.Items.Add(MakeMenuItemEx(RB1_7, MenuLinkFunction));
                item.Items.Add(MakeMenuItemEx(RB1_8, MenuLinkFunction));
                ContextProjectRoot.Items.Add(item);
                // CurrentItem is not created here; it is an existing field that gets configured
                // and attached. It must already be non-null, or this line throws
                // NullReferenceException. Its header key __SYS_1124 carries Korean text reading
                // "open recent project".
                CurrentItem.Header = Module.GetAppResource("__SYS_1124", "최근 프로젝트 열기");
                CurrentItem.Name = "CurrentItem";
                // Because CurrentItem is a single element, it can sit in this menu only; adding it
                // to another menu as well would fail, since it already has a parent.
                ContextProjectRoot.Items.Add(CurrentItem);

            }

            /* context link Project */
            if (ContextProject == null)
            {
                // Opens with a divider before any entry. The groups then hold 2, 2, 1 and 5
                // entries.
                ContextProject = new ContextMenuEx();
                separator = new Separator(); ContextProject.Items.Add(separator); //sep
                ContextProject.Items.Add(MakeMenuItemEx(RB2_1_1, MenuLinkFunction));
                ContextProject.Items.Add(MakeMenuItemEx(RB2_2_1, MenuLinkFunction));
                separator = new Separator(); ContextProject.Items.Add(separator); //sep
                ContextProject.Items.Add(MakeMenuItemEx(RB2_3, MenuLinkFunction));
                ContextProject.Items.Add(MakeMenuItemEx(RB2_7_1, MenuLinkFunction));
                separator = new Separator(); ContextProject.Items.Add(separator); //sep
                ContextProject.Items.Add(MakeMenuItemEx(RB2_6_1, MenuLinkFunction));
                separator = new Separator(); ContextProject.Items.Add(separator); //sep
                ContextProject.Items.Add(MakeMenuItemEx(RB2_4, MenuLinkFunction));
                ContextProject.Items.Add(MakeMenuItemEx(RB21_5_1, MenuLinkFunction));
                ContextProject.Items.Add(MakeMenuItemEx(RB19_5_1, MenuLinkFunction));
                // RB2_5 is also the only entry of ContextProjectInfo. Each menu holds its own item
                // built from the same key, because one item cannot be shared.
                ContextProject.Items.Add(MakeMenuItemEx(RB2_5, MenuLinkFunction));
                ContextProject.Items.Add(MakeMenuItemEx(RB2_8_1, MenuLinkFunction));
            }


            /* context link Project */
            if (ContextProjectInfo == null)
            {
                // A single-entry menu with RB2_5, built separately from the RB2_5 entry in
                // ContextProject.
                ContextProjectInfo = new ContextMenuEx();
                ContextProjectInfo.Items.Add(MakeMenuItemEx(RB2_5, MenuLinkFunction));
            }

            /* context link Project */
            if (ContextSystemLogging == null)
            {
                // Pairs RB41_1 with RB42_2; the two keys come from different RB groups.
                ContextSystemLogging = new ContextMenuEx();
                ContextSystemLogging.Items.Add(MakeMenuItemEx(RB41_1, MenuLinkFunction));
                ContextSystemLogging.Items.Add(MakeMenuItemEx(RB42_2, MenuLinkFunction));
            }

            /* context link Sound */
            if (ContextSound == null)
            {
                // Two entries, RB40_1 and RB40_2, in one group.
                ContextSound = new ContextMenuEx();
                ContextSound.Items.Add(MakeMenuItemEx(RB40_1, MenuLinkFunction));
                ContextSound.Items.Add(MakeMenuItemEx(RB40_2, MenuLinkFunction));
            }

            /* PLCData */
            if (ContextPLCData == null)
            {
                // Both PLC menus pass string literals to MakeMenuItemEx instead of RB constants.
                // Every call shares MenuLinkFunction, so the first argument is the only thing that
                // differs between these entries.
                ContextPLCData = new ContextMenuEx();
                ContextPLCData.Items.Add(MakeMenuItemEx("NewPLC", MenuLinkFunction));
                ContextPLCData.Items.Add(MakeMenuItemEx("PastePLC", MenuLinkFunction));
                ContextPLCData.Items.Add(MakeMenuItemEx("ShowAllPLC", MenuLinkFunction));
                ContextPLCData.Items.Add(MakeMenuItemEx("CloseAllPLC", MenuLinkFunction));
            }

            // PLCitemOpen and PLCitemClose, a divider, then PLCitemCopy, PLCitemCut and
            // PLCitemDelete. Like every other block, this one is built only while the field is
            // null.
            if(ContextPLCDataSub == null)
            {
                ContextPLCDataSub = new ContextMenuEx();
                ContextPLCDataSub.Items.Add(MakeMenuItemEx("PLCitemOpen", MenuLinkFunction));
                ContextPLCDataSub.Items.Add(MakeMenuItemEx("PLCitemClose", MenuLinkFunction));
                ContextPLCDataSub.Items.Add(new Separator()); 
                ContextPLCDataSub.Items.Add(MakeMenuItemEx("PLCitemCopy", MenuLinkFunction));
                ContextPLCDataSub.Items.Add(MakeMenuItemEx("PLCitemCut", MenuLinkFunction));
                ContextPLCDataSub.Items.Add(MakeMenuItemEx("PLCitemDelete", MenuLinkFunction));
            }
        }
        #endregion
    }
}
