/*
 * Opens, closes, checks and fetches the link device document of a project. The document hangs off
 * the project's tree: the project's "treeitem" tag gives the top node, and
 * UIControlFunc.SearchTreeNode finds the "projectlinkdevice" node below it. That node's
 * "projectlinkdevicedocument" tag holds the DocumentPanel, whose Content is the UserLinkDevice
 * editor. Only opening writes this tag; the other methods read the same chain and return early
 * when a step is missing.
 */
using System.Windows;
using DevExpress.Xpf.Core;
using LibrarySolution;
using DevExpress.Xpf.Docking;
using sydetro;
using sydetro.Wpf.Extension;
using static sydetro.iasm;

namespace ClientSolution
{
    public partial class MainWindow
    {
        /// <summary>
        /// 프로젝트 에 docuemnt 열게 하기 
        /// </summary>
        /// <param name="project"></param>
        public void OpenDocument_LinkDevice(ProjectData project)
        {
            // Unlike the other methods here, opening expects the project's tree node and its
            // "projectlinkdevice" child to exist.
            TreeViewWithIcons treetop = project.GetTag("treeitem") as TreeViewWithIcons;
            TreeViewWithIcons Item = UIControlFunc.SearchTreeNode(treetop, "projectlinkdevice", "");
            DocumentPanel doc = Item.GetTag("projectlinkdevicedocument") as DocumentPanel;
            
            // An existing panel is only activated, keeping one link device document per project.
            if (doc != null)
            {
                doc.IsActive = true;
            }
            else
            {
                UserLinkDevice frm = new UserLinkDevice();

                #region UI 에서 공유될수 있는 데이타를 넘긴다.
                // The maximum counter reference is passed only when the project returns one; when
                // it is null, the setter is skipped.
                ReferenceStruct retdata = ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_LINKDEVICE_MAXCOUNTER);
                if (retdata != null) frm.SET_COMMON_LINKDEVICE_MAXCOUNTER(retdata);
                #endregion

                // Load runs after the reference data is set and before the panel is created.
                frm.Load(project);
                doc = new DocumentPanel();
                doc.Caption = "[" + project.CommonSetting.Information.ProjectName + "] " + Module.GetAppResource("__SYS_0371", "링크디바이스");
                doc.Content = frm;
                ThemeManager.SetThemeName(doc, "LightGray");
                MainArea.Items.Add(doc);
                frm.SetTag("project", project);
                frm.SetTag("treeitem", Item);
                // CloseDocument_LinkDevice, HaveLinkDeviceBase and GetUserLinkDevice all look up
                // this tag later.
                Item.SetTag("projectlinkdevicedocument", doc);
                doc.IsActive = true;
                if (Item != null)
                    if (Item != null)
                        if (Item.IsSelected == false)
                            Item.IsSelected = true;

                MenuCanExec();
            }
        }
        /// <summary>
        /// 도큐 먼트를 닫는다. (프로 젝트 기반)
        /// </summary>
        /// <param name="project"></param>
        public void CloseDocument_LinkDevice(ProjectData project)
        {
            TreeViewWithIcons treetop = project.GetTag("treeitem") as TreeViewWithIcons;
            if (treetop == null) return;
            TreeViewWithIcons Item = UIControlFunc.SearchTreeNode(treetop, "projectlinkdevice", "");
            if (Item == null) return;
            DocumentPanel doc = Item.GetTag("projectlinkdevicedocument") as DocumentPanel;
            if (doc == null) return;
            CloseDocument_Screen(doc);
        }
        /// <summary>
        /// 링크 디바이스 문서가 열렸는지 확인 합니다.
        /// </summary>
        /// <param name="project"></param>
        public bool HaveLinkDeviceBase(ProjectData project)
        {
            bool resultvlue = false;
            if (project == null) return resultvlue;
            TreeViewWithIcons treetop = project.GetTag("treeitem") as TreeViewWithIcons;
            if (treetop == null) return false;
            TreeViewWithIcons Item = UIControlFunc.SearchTreeNode(treetop, "projectlinkdevice", "");
            if (Item == null) return false;
            DocumentPanel doc = Item.GetTag("projectlinkdevicedocument") as DocumentPanel;
            if (doc == null) return false;
            // The tag alone does not prove the document is still docked. The method returns true
            // only if a DocumentPanel in MainArea holds the same Content object.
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
        /// <summary>
        /// 링크 디바이스 화면 객체를 얻을수 있는 함수
        /// </summary>
        /// <param name="project"></param>
        /// <returns></returns>
        public UserLinkDevice GetUserLinkDevice(ProjectData project)
        {
            // Returns null for a null project, a missing tree node or child, a node with no tagged
            // panel, or Content of another type.
            if (project == null) return null;
            TreeViewWithIcons treetop = project.GetTag("treeitem") as TreeViewWithIcons;
            if (treetop == null) return null;
            TreeViewWithIcons Item = UIControlFunc.SearchTreeNode(treetop, "projectlinkdevice", "");
            if (Item == null) return null;
            DocumentPanel doc = Item.GetTag("projectlinkdevicedocument") as DocumentPanel;
            if (doc == null) return null;
            return doc.Content as UserLinkDevice;
        }
    }
}
