/*
 * Opens, closes, checks and fetches the logging document of a project, and keeps two logging menu
 * entries in step with it. It also exports and imports the project's logging settings as a binary
 * file. The document is reached through the project's "treeitem" tag, then the "projectlog" child
 * node, then that node's "logdocument" tag, which holds the DocumentPanel with the UserLogging
 * editor. HaveLoggingItemBase drives both the menu state and the reload path. Loading a file
 * replaces project.Logging before the document is closed and opened again.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Docking;
using LibrarySolution;
using System;
using System.Windows;
using System.Windows.Controls;
using sydetro.Type;
using System.Windows.Forms;
using sydetro;
using sydetro.Wpf.Extension;
using static sydetro.iasm;

namespace ClientSolution
{
    public partial class MainWindow 
    {
        /// <summary>
        /// 로깅 화면을 연다 (문서 열기 )
        /// </summary>
        /// <param name="project"></param>
        public void OpenDocument_Logging(ProjectData project)
        {
            TreeViewWithIcons treetop = project.GetTag("treeitem") as TreeViewWithIcons;
            TreeViewWithIcons Item = UIControlFunc.SearchTreeNode(treetop, "projectlog", "");
            DocumentPanel doc = Item.GetTag("logdocument") as DocumentPanel;
            // A tagged panel is reused, so a project shows at most one logging document.
            if (doc != null)
            {
                doc.IsActive = true;
            }
            else
            {
                UserLogging frm = new UserLogging();

                #region 로깅이 사용하는 UI 정보등을 넘겨준다.

                frm.SET_COMMON_LOGGING_MAXCOUNTER(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_LOGGING_MAXCOUNTER));
                #endregion

                frm.Load(project);
                doc = new DocumentPanel();
                // Caption example: project "Line1" gives "[Line1] " followed by the __SYS_0376
                // resource text, with "로깅" passed as its default.
                doc.Caption = "[" + project.CommonSetting.Information.ProjectName + "] " + Module.GetAppResource("__SYS_0376","로깅");
                doc.Content = frm;
                ThemeManager.SetThemeName(doc, "LightGray");
                MainArea.Items.Add(doc);
                frm.SetTag("project", project);
                frm.SetTag("treeitem", Item);
                Item.SetTag("logdocument", doc);
                doc.IsActive = true;
                if (Item != null)
                    if (Item != null)
                        if (Item.IsSelected == false)
                            Item.IsSelected = true;

                // Only the logging menu entries are refreshed here, not MenuCanExec as in the
                // other document openers.
                MenuLoggingCanExec(project);
            }
        }
        /// <summary>
        /// 로깅 문서를 닫는다.
        /// </summary>
        /// <param name="project"></param>
        public void CloseDocument_Logging(ProjectData project)
        {
            TreeViewWithIcons treetop = project.GetTag("treeitem") as TreeViewWithIcons;
            if (treetop == null) return;
            TreeViewWithIcons Item = UIControlFunc.SearchTreeNode(treetop, "projectlog", "");
            if (Item == null) return;
            DocumentPanel doc = Item.GetTag("logdocument") as DocumentPanel;
            if (doc == null) return;
            CloseDocument_Screen(doc);
        }
        /// <summary>
        /// 메뉴를 조정을 수정 합니다.
        /// </summary>
        /// <param name="project"></param>
        public void MenuLoggingCanExec(ProjectData project)
        {
            // While LastProjectData is set, exactly one entry is enabled: RB38_1 when no logging
            // document is open for the given project, and RB38_2 when one is. With LastProjectData
            // null, both are disabled.
            bool can = HaveLoggingItemBase(project);
            SetMenuEnable(RB38_1, LastProjectData != null && (can == false), MenuEnableExtension);
            SetMenuEnable(RB38_2, LastProjectData != null && (can == true), MenuEnableExtension);
        }
        /// <summary>
        /// 로깅 화면 객체를 얻을수 있는 함수
        /// </summary>
        /// <param name="project"></param>
        /// <returns></returns>
        public UserLogging GetUserLogging(ProjectData project)
        {
            // Returns null when any link from the project to the UserLogging editor is missing or
            // has another type.
            if (project == null) return null;
            TreeViewWithIcons treetop = project.GetTag("treeitem") as TreeViewWithIcons;
            if (treetop == null) return null;
            TreeViewWithIcons Item = UIControlFunc.SearchTreeNode(treetop, "projectlog", "");
            if (Item == null) return null;
            DocumentPanel doc = Item.GetTag("logdocument") as DocumentPanel;
            if (doc == null) return null;
            return doc.Content as UserLogging;
        }
        /// <summary>
        /// 로깅 문서가 열렸는지 확인 합니다.
        /// </summary>
        /// <param name="project"></param>
        public bool HaveLoggingItemBase(ProjectData project)
        {
            bool resultvlue = false;
            if (project == null) return resultvlue;
            TreeViewWithIcons treetop = project.GetTag("treeitem") as TreeViewWithIcons;
            if (treetop == null) return false;
            TreeViewWithIcons Item = UIControlFunc.SearchTreeNode(treetop, "projectlog", "");
            if (Item == null) return false;
            DocumentPanel doc = Item.GetTag("logdocument") as DocumentPanel;
            if (doc == null) return false;
            // Returns true only when the tagged panel's Content is also, by reference, the Content
            // of a DocumentPanel currently in MainArea.
            for (int i = 0; i < MainArea.Items.Count; i++)
            {
                DocumentPanel docpanel = MainArea.Items[i] as DocumentPanel;
                if (docpanel != null)
                {
                    var actview = docpanel.Content;
                    if (actview == doc.Content)
                    {
                        resultvlue = true;
                        break;
                    }
                }
            }
            return resultvlue;
        }
        #region 로깅 항목 버튼 함수
        public void LoggingExport(ProjectData project)
        {
            // With no log items, nothing is written and the user gets a stop message.
            if (project.Logging.LogItems.Count == 0)
            {
                sydetro.Type.MessageBoxEx.Show(Module.GetAppResource("__SYS_0758", "로깅 정보가 존재 하지 않습니다."), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Stop);
            }
            else
            {
                System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();
                // The save dialog starts on the desktop, suggests the name "Logging" and uses
                // PROJECTDEFINE.LoggingExt as both filter and default extension.
                dlg.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
                dlg.Title = "Logging Data Save";
                dlg.Filter = "Logging files (*." + PROJECTDEFINE.LoggingExt + ")|*." + PROJECTDEFINE.LoggingExt;
                dlg.DefaultExt = PROJECTDEFINE.LoggingExt;
                dlg.FileName = "Logging";
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    try
                    {
                        // The whole LogSetting is serialized with HwCommStruct.ToByteSW and
                        // written in one call. Any failure in serializing or writing is only shown
                        // as its message.
                        File.SaveBinary(dlg.FileName, sydetro.Type.HwCommStruct.ToByteSW(project.Logging));
                    }
                    catch (Exception e)
                    {
                        sydetro.Type.MessageBoxEx.Show(e.Message, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Stop);
                    }
                }
            }
        }
        public void LoggingLoad(ProjectData project)
        {
            System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
            dlg.Title = "Logging Data Save";
            dlg.Filter = "Logging files (*." + PROJECTDEFINE.LoggingExt + ")|*." + PROJECTDEFINE.LoggingExt;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // Deserialization finishes before the assignment, so a file that fails to load
                    // leaves project.Logging as it was and only shows the error.
                    LogSetting loaddata = HwCommStruct.FromByteSW<LogSetting>(File.OpenBinary(dlg.FileName, false));
                    project.Logging = loaddata;
                    // With the new settings in place, an open logging document is closed and
                    // OpenDocument_Logging is called. When no document was open, it is simply
                    // opened.
                    if (HaveLoggingItemBase(project))
                        CloseDocument_Logging(project);
                    OpenDocument_Logging(project);
                }
                catch (Exception e)
                {
                    sydetro.Type.MessageBoxEx.Show(e.Message, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Stop);
                }
            }
        }
        #endregion
    }
}
