/*
 * Closes document tabs in the MainArea docking host, either one panel at a time or every panel
 * that belongs to a given project. The project overload walks MainArea.Items, reads the "project"
 * tag that each page carries, and passes each matching panel to the panel overload, which does the
 * actual removal. The panel overload picks a branch by the exact runtime type of the panel's
 * content. It clears the reference stored on the page's tree item, removes the panel, and for some
 * page types refreshes menu command state. Every call that gets past its null check ends by
 * reloading the undo list from LastDrawPanel, or clearing it when that is null.
 */
namespace ClientSolution
{
    using DevExpress.Xpf.Core;
    using DevExpress.Xpf.Docking;
    using DevExpress.Xpf.Ribbon;
    using GraphicDrawingPannelLibrary;
    using sydetro.Wpf.Extension;
    using ICSharpCode.AvalonEdit;
    using LibrarySolution;
    using Microsoft.Win32;
    using SharpLua;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO.Compression;
    using System.Linq;
    using System.Net.NetworkInformation;
    using System.Net.Security;
    using System.Net.Sockets;
    using System.Security.Cryptography.X509Certificates;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Interop;
    using System.Windows.Threading;
    using Xceed.Wpf.Toolkit;

    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : DXRibbonWindow, INotifyPropertyChanged
    {
        /// <summary>
        /// Closes every open page whose "project" tag has the same ProjectKey as the given project.
        /// Fifteen content types have a branch here; start-screen pages have none, so they stay
        /// open. Matching uses exact type equality, so content of a derived type is not recognised.
        /// project must be non-null once any tagged page is reached, because its key is read in
        /// each comparison.
        /// </summary>
        public void CloseDocument_Screen(ProjectData project)
        {
            // Snapshot of the item count, compared after each close to detect whether the panel
            // overload actually removed an item.
            int itemscount = MainArea.Items.Count;
            // The bound is re-read on every pass, so the loop ends correctly as items are removed
            // underneath it.
            for (int i = 0; i < MainArea.Items.Count; i++)
            {
                // Anything in MainArea.Items that is not a DocumentPanel is passed over.
                if (!(MainArea.Items[i] is DocumentPanel document)) continue;
                var content = document.Content;

                // Panels with no content are skipped here, so closing a project leaves them open,
                // although the panel overload would remove them if called directly.
                if (content == null) continue;
                var type = content.GetType();

                if (type == typeof(MainDraw))
                {
                    MainDraw drawpanel = (MainDraw)content;
                    TreeViewWithIcons treeview = (TreeViewWithIcons)drawpanel.GetTag("treeitem");
                    // The as cast yields null when the page has no project tag or holds an object
                    // of another type there; the null check below then skips the page instead of
                    // throwing.
                    ProjectData tag = drawpanel.GetTag("project") as ProjectData;
                    if ((tag != null) && (tag.CommonSetting.Information.ProjectKey == project.CommonSetting.Information.ProjectKey))
                    {
                        // The panel overload removes this item from MainArea.Items, which shifts
                        // every later item down by one index.
                        CloseDocument_Screen(document);
                        // The index is adjusted only when the count changed; if the close removed
                        // nothing, i is left alone, so the same item is not visited again
                        // endlessly.
                        if (!(itemscount == MainArea.Items.Count))
                        {
                            itemscount = MainArea.Items.Count;
                            // Step back so the item that slid into index i is examined next.
                            // Example: items [A, B, C] with A matching; at i = 0 A is removed, the
                            // count drops from 3 to 2, i becomes -1, and the loop increment brings
                            // it back to 0, where B now sits. Without this step B would be
                            // skipped.
                            i--;
                        }
                    }
                }
                else if (type == typeof(UserDataGridLanguageTable))
                {
                    // This and every later branch repeat the MainDraw pattern for one page type,
                    // reading both tags from the page itself and calling the same panel overload.
                    UserDataGridLanguageTable page = (UserDataGridLanguageTable)content;
                    TreeViewWithIcons treeview = (TreeViewWithIcons)page.GetTag("treeitem");
                    ProjectData tag = page.GetTag("project") as ProjectData;
                    if ((tag != null) && (tag.CommonSetting.Information.ProjectKey == project.CommonSetting.Information.ProjectKey))
                    {
                        CloseDocument_Screen(document);
                        if (!(itemscount == MainArea.Items.Count))
                        {
                            itemscount = MainArea.Items.Count;
                            i--;
                        }
                    }
                }
                else if (type == typeof(UserTagSetting))
                {
                    UserTagSetting page = (UserTagSetting)content;
                    TreeViewWithIcons treeview = (TreeViewWithIcons)page.GetTag("treeitem");
                    ProjectData tag = page.GetTag("project") as ProjectData;
                    if ((tag != null) && (tag.CommonSetting.Information.ProjectKey == project.CommonSetting.Information.ProjectKey))
                    {
                        CloseDocument_Screen(document);
                        if (!(itemscount == MainArea.Items.Count))
                        {
                            itemscount = MainArea.Items.Count;
                            i--;
                        }
                    }
                }
                else if (type == typeof(UserSoundInfo))
                {
                    UserSoundInfo page = (UserSoundInfo)content;
                    TreeViewWithIcons treeview = (TreeViewWithIcons)page.GetTag("treeitem");
                    ProjectData tag = page.GetTag("project") as ProjectData;
                    if ((tag != null) && (tag.CommonSetting.Information.ProjectKey == project.CommonSetting.Information.ProjectKey))
                    {
                        CloseDocument_Screen(document);
                        if (!(itemscount == MainArea.Items.Count))
                        {
                            itemscount = MainArea.Items.Count;
                            i--;
                        }
                    }
                }
                else if (type == typeof(UserLogging))
                {
                    UserLogging page = (UserLogging)content;
                    TreeViewWithIcons treeview = (TreeViewWithIcons)page.GetTag("treeitem");
                    ProjectData tag = page.GetTag("project") as ProjectData;
                    if ((tag != null) && (tag.CommonSetting.Information.ProjectKey == project.CommonSetting.Information.ProjectKey))
                    {
                        CloseDocument_Screen(document);
                        if (!(itemscount == MainArea.Items.Count))
                        {
                            itemscount = MainArea.Items.Count;
                            i--;
                        }
                    }
                }
                else if (type == typeof(UserScript))
                {
                    UserScript page = (UserScript)content;
                    TreeViewWithIcons treeview = (TreeViewWithIcons)page.GetTag("treeitem");
                    ProjectData tag = page.GetTag("project") as ProjectData;
                    if ((tag != null) && (tag.CommonSetting.Information.ProjectKey == project.CommonSetting.Information.ProjectKey))
                    {
                        CloseDocument_Screen(document);
                        if (!(itemscount == MainArea.Items.Count))
                        {
                            itemscount = MainArea.Items.Count;
                            i--;
                        }
                    }
                }
                else if (type == typeof(UserPlcData))
                {
                    UserPlcData page = (UserPlcData)content;
                    TreeViewWithIcons treeview = (TreeViewWithIcons)page.GetTag("treeitem");
                    ProjectData tag = page.GetTag("project") as ProjectData;
                    if ((tag != null) && (tag.CommonSetting.Information.ProjectKey == project.CommonSetting.Information.ProjectKey))
                    {
                        CloseDocument_Screen(document);
                        if (!(itemscount == MainArea.Items.Count))
                        {
                            itemscount = MainArea.Items.Count;
                            i--;
                        }
                    }
                }
                else if (type == typeof(UserFlowAlram))
                {
                    UserFlowAlram page = (UserFlowAlram)content;
                    TreeViewWithIcons treeview = (TreeViewWithIcons)page.GetTag("treeitem");
                    ProjectData tag = page.GetTag("project") as ProjectData;
                    if ((tag != null) && (tag.CommonSetting.Information.ProjectKey == project.CommonSetting.Information.ProjectKey))
                    {
                        CloseDocument_Screen(document);
                        if (!(itemscount == MainArea.Items.Count))
                        {
                            itemscount = MainArea.Items.Count;
                            i--;
                        }
                    }
                }
                else if (type == typeof(UserHistoryalarmCommSetting))
                {
                    UserHistoryalarmCommSetting page = (UserHistoryalarmCommSetting)content;
                    TreeViewWithIcons treeview = (TreeViewWithIcons)page.GetTag("treeitem");
                    ProjectData tag = page.GetTag("project") as ProjectData;
                    if ((tag != null) && (tag.CommonSetting.Information.ProjectKey == project.CommonSetting.Information.ProjectKey))
                    {
                        CloseDocument_Screen(document);
                        if (!(itemscount == MainArea.Items.Count))
                        {
                            itemscount = MainArea.Items.Count;
                            i--;
                        }
                    }
                }
                else if (type == typeof(UserHistoryalarmList))
                {
                    UserHistoryalarmList page = (UserHistoryalarmList)content;
                    TreeViewWithIcons treeview = (TreeViewWithIcons)page.GetTag("treeitem");
                    ProjectData tag = page.GetTag("project") as ProjectData;
                    if ((tag != null) && (tag.CommonSetting.Information.ProjectKey == project.CommonSetting.Information.ProjectKey))
                    {
                        CloseDocument_Screen(document);
                        if (!(itemscount == MainArea.Items.Count))
                        {
                            itemscount = MainArea.Items.Count;
                            i--;
                        }
                    }
                }
                else if (type == typeof(UserLinkDevice))
                {
                    UserLinkDevice page = (UserLinkDevice)content;
                    TreeViewWithIcons treeview = (TreeViewWithIcons)page.GetTag("treeitem");
                    ProjectData tag = page.GetTag("project") as ProjectData;
                    if ((tag != null) && (tag.CommonSetting.Information.ProjectKey == project.CommonSetting.Information.ProjectKey))
                    {
                        CloseDocument_Screen(document);
                        if (!(itemscount == MainArea.Items.Count))
                        {
                            itemscount = MainArea.Items.Count;
                            i--;
                        }
                    }
                }
                else if (type == typeof(UserScheduler))
                {
                    UserScheduler page = (UserScheduler)content;
                    TreeViewWithIcons treeview = (TreeViewWithIcons)page.GetTag("treeitem");
                    ProjectData tag = page.GetTag("project") as ProjectData;
                    if ((tag != null) && (tag.CommonSetting.Information.ProjectKey == project.CommonSetting.Information.ProjectKey))
                    {
                        CloseDocument_Screen(document);
                        if (!(itemscount == MainArea.Items.Count))
                        {
                            itemscount = MainArea.Items.Count;
                            i--;
                        }
                    }
                }
                else if (type == typeof(UserRecipeSetting))
                {
                    UserRecipeSetting page = (UserRecipeSetting)content;
                    TreeViewWithIcons treeview = (TreeViewWithIcons)page.GetTag("treeitem");
                    ProjectData tag = page.GetTag("project") as ProjectData;
                    if ((tag != null) && (tag.CommonSetting.Information.ProjectKey == project.CommonSetting.Information.ProjectKey))
                    {
                        CloseDocument_Screen(document);
                        if (!(itemscount == MainArea.Items.Count))
                        {
                            itemscount = MainArea.Items.Count;
                            i--;
                        }
                    }
                }
                else if (type == typeof(UserRecipeItemSetting))
                {
                    UserRecipeItemSetting page = (UserRecipeItemSetting)content;
                    TreeViewWithIcons treeview = (TreeViewWithIcons)page.GetTag("treeitem");
                    ProjectData tag = page.GetTag("project") as ProjectData;
                    if ((tag != null) && (tag.CommonSetting.Information.ProjectKey == project.CommonSetting.Information.ProjectKey))
                    {
                        CloseDocument_Screen(document);
                        if (!(itemscount == MainArea.Items.Count))
                        {
                            itemscount = MainArea.Items.Count;
                            i--;
                        }
                    }
                }
                else if (type == typeof(UserSystemLoggingSetting))
                {
                    UserSystemLoggingSetting page = (UserSystemLoggingSetting)content;
                    TreeViewWithIcons treeview = (TreeViewWithIcons)page.GetTag("treeitem");
                    ProjectData tag = page.GetTag("project") as ProjectData;
                    if ((tag != null) && (tag.CommonSetting.Information.ProjectKey == project.CommonSetting.Information.ProjectKey))
                    {
                        CloseDocument_Screen(document);
                        if (!(itemscount == MainArea.Items.Count))
                        {
                            itemscount = MainArea.Items.Count;
                            i--;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Removes one panel from MainArea and breaks the link between the page and its tree item.
        /// Each branch nulls a type-specific tag on the tree item, for example "tagdocument" for
        /// UserTagSetting. The keys are plain strings, so a mistyped key still compiles and simply
        /// clears a different tag.
        /// </summary>
        public void CloseDocument_Screen(DocumentPanel Document)
        {
            // A null panel returns at once, before the undo-list refresh at the end.
            if (Document == null) return;
            var content = Document.Content;

            if (content != null)
            {
                var type = content.GetType();

                // Dispatch uses the exact runtime type. Content of a type with no branch falls
                // through, so its panel stays in MainArea and only the undo refresh runs.
                if (type == typeof(MainDraw))
                {
                    MainDraw drawpanel = (MainDraw)content;
                    // Drawing panels go through CloseScreen before the panel is touched; this
                    // branch reads no tree-item tags.
                    CloseScreen(drawpanel);
                    // Detaches the MainDraw from the DocumentPanel before removal; the other typed
                    // branches leave Content set.
                    Document.Content = null;
                    MainArea.Items.Remove(Document);
                    MenuCanExec();
                }
                else if (type == typeof(UserDataGridLanguageTable))
                {
                    UserDataGridLanguageTable page = (UserDataGridLanguageTable)content;
                    // Hard cast: the page is expected to carry a TreeViewWithIcons under
                    // "treeitem", and the SetTag call on the next line relies on that value being
                    // non-null.
                    TreeViewWithIcons treeview = (TreeViewWithIcons)page.GetTag("treeitem");
                    // Clears the tree item's "maindocument" tag, the same key cleared for
                    // UserScript, UserPlcData and UserRecipeItemSetting pages.
                    treeview.SetTag("maindocument", null);
                    MainArea.Items.Remove(Document);
                    MenuCanExec();
                }
                else if (type == typeof(UserTagSetting))
                {
                    UserTagSetting page = (UserTagSetting)content;
                    TreeViewWithIcons treeview = (TreeViewWithIcons)page.GetTag("treeitem");
                    treeview.SetTag("tagdocument", null);
                    MainArea.Items.Remove(Document);
                    // The project passed to MenuTagCanExec is read from the tree item's own
                    // "project" tag, not from the page, and can be null because of the as cast.
                    // The sound and logging branches below do the same with their own refresh
                    // methods.
                    MenuTagCanExec(treeview.GetTag("project") as ProjectData);
                }
                else if (type == typeof(UserSoundInfo))
                {
                    UserSoundInfo page = (UserSoundInfo)content;
                    TreeViewWithIcons treeview = (TreeViewWithIcons)page.GetTag("treeitem");
                    treeview.SetTag("sounddocument", null);
                    MainArea.Items.Remove(Document);
                    MenuSoundCanExec(treeview.GetTag("project") as ProjectData);
                }
                else if (type == typeof(UserLogging))
                {
                    UserLogging page = (UserLogging)content;
                    TreeViewWithIcons treeview = (TreeViewWithIcons)page.GetTag("treeitem");
                    treeview.SetTag("logdocument", null);
                    MainArea.Items.Remove(Document);
                    MenuLoggingCanExec(treeview.GetTag("project") as ProjectData);
                }
                else if (type == typeof(UserStartScreenWin7) || (type == typeof(UserStartScreenWin10)))
                {
                    // Both start-screen variants share one branch. Both fields are cleared
                    // whichever variant was open, and neither a tree item nor a menu refresh is
                    // involved.
                    MainArea.Items.Remove(Document);
                    StartScreens7 = null;
                    StartScreens10 = null;
                }
                else if (type == typeof(UserScript))
                {
                    UserScript page = (UserScript)content;
                    TreeViewWithIcons treeview = (TreeViewWithIcons)page.GetTag("treeitem");
                    // Script pages clear two tree-item tags, "mainscript" and "maindocument".
                    // Neither this branch nor any later one calls a menu refresh.
                    treeview.SetTag("mainscript", null);
                    treeview.SetTag("maindocument", null);
                    MainArea.Items.Remove(Document);
                }
                else if (type == typeof(UserPlcData))
                {
                    UserPlcData page = (UserPlcData)content;
                    TreeViewWithIcons treeview = (TreeViewWithIcons)page.GetTag("treeitem");
                    // Same two-tag clearing as the script branch, with "mainplc" in place of
                    // "mainscript".
                    treeview.SetTag("mainplc", null);
                    treeview.SetTag("maindocument", null);
                    MainArea.Items.Remove(Document);
                }
                else if (type == typeof(UserFlowAlram))
                {
                    UserFlowAlram page = (UserFlowAlram)content;
                    TreeViewWithIcons treeview = (TreeViewWithIcons)page.GetTag("treeitem");
                    treeview.SetTag("flowalarmdocument", null);
                    MainArea.Items.Remove(Document);
                }
                else if (type == typeof(UserHistoryalarmCommSetting))
                {
                    UserHistoryalarmCommSetting page = (UserHistoryalarmCommSetting)content;
                    TreeViewWithIcons treeview = (TreeViewWithIcons)page.GetTag("treeitem");
                    treeview.SetTag("historyalarmdocument", null);
                    MainArea.Items.Remove(Document);
                }
                else if (type == typeof(UserHistoryalarmList))
                {
                    UserHistoryalarmList page = (UserHistoryalarmList)content;
                    TreeViewWithIcons treeview = (TreeViewWithIcons)page.GetTag("treeitem");
                    // History alarm list pages use their own key, separate from the
                    // "historyalarmdocument" key cleared for the communication setting page above.
                    treeview.SetTag("projecthistoryalarm_AlarmListdocument", null);
                    MainArea.Items.Remove(Document);
                }
                else if (type == typeof(UserLinkDevice))
                {
                    UserLinkDevice page = (UserLinkDevice)content;
                    TreeViewWithIcons treeview = (TreeViewWithIcons)page.GetTag("treeitem");
                    treeview.SetTag("projectlinkdevicedocument", null);
                    MainArea.Items.Remove(Document);
                }
                else if (type == typeof(UserScheduler))
                {
                    UserScheduler page = (UserScheduler)content;
                    TreeViewWithIcons treeview = (TreeViewWithIcons)page.GetTag("treeitem");
                    treeview.SetTag("projectschdulerdocument", null);
                    MainArea.Items.Remove(Document);
                }
                else if (type == typeof(UserRecipeSetting))
                {
                    UserRecipeSetting page = (UserRecipeSetting)content;
                    TreeViewWithIcons treeview = (TreeViewWithIcons)page.GetTag("treeitem");
                    treeview.SetTag("projectrecipedocument", null);
                    MainArea.Items.Remove(Document);
                }
                else if (type == typeof(UserRecipeItemSetting))
                {
                    UserRecipeItemSetting page = (UserRecipeItemSetting)content;
                    TreeViewWithIcons treeview = (TreeViewWithIcons)page.GetTag("treeitem");
                    // Recipe item pages clear "maindocument", not a recipe-specific key, unlike
                    // the recipe setting branch above.
                    treeview.SetTag("maindocument", null);
                    MainArea.Items.Remove(Document);
                }
                else if (type == typeof(UserSystemLoggingSetting))
                {
                    UserSystemLoggingSetting page = (UserSystemLoggingSetting)content;
                    TreeViewWithIcons treeview = (TreeViewWithIcons)page.GetTag("treeitem");
                    treeview.SetTag("SystemLoggingdocument", null);
                    MainArea.Items.Remove(Document);
                }
            }
            else
            {
                // A panel with no content is removed without any type check, and menu state is
                // refreshed in the same way as for drawing panels.
                Document.Content = null;
                MainArea.Items.Remove(Document);
                MenuCanExec();
            }
            // Runs after every branch, including the no-match fall-through: the undo list is
            // reloaded from LastDrawPanel when one is set and emptied otherwise.
            if (LastDrawPanel != null) UrUndoList.Load(LastDrawPanel);
            else UrUndoList.Clear();
        }
    }
}
