/*
 * Manages the docked editor document for one history alarm list, and finds a free alarm list ID.
 * Each document method follows the same chain: from the HistoryAlarmList to its tree node, from
 * the node to the DocumentPanel stored on it, and from the panel to the UserHistoryalarmList
 * editor held as its Content. Opening builds this chain or reuses a panel that already exists.
 * Getting, closing and the open check read the chain back and stop early where a link is absent.
 * AlignHistoryAlarmList does not touch documents; it only scans the IDs of a HistoryAlarmGroup.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Ribbon;
using GraphicDrawingPannelLibrary;
using sydetro;
using sydetro.Wpf.Extension;
using LibrarySolution;
using System;
using System.Windows;
using System.Windows.Controls;
using static sydetro.iasm;

namespace ClientSolution
{
    public partial class MainWindow : DXRibbonWindow
    {
        /// <summary>
        /// 이력알람 리스트의 Document를 만든다.
        /// 프로젝트 , 이력알람 리스트 를 넘기면.
        /// 열린 document를 만들수 있다. .
        /// </summary>
        /// <param name="project"></param>
        /// <param name="screen"></param>
        public void OpenDocument_HistoryAlarmList(ProjectData project, HistoryAlarmList screen)
        {
            // The screen reaches its document only through tags. The screen's "treeitem" tag holds
            // the tree node, and that node's "projecthistoryalarm_AlarmListdocument" tag holds the
            // panel written further down.
            TreeViewWithIcons Item = screen.GetTag("treeitem") as TreeViewWithIcons;
            DocumentPanel doc = Item.GetTag("projecthistoryalarm_AlarmListdocument") as DocumentPanel;
            // A panel already tagged on the node is only activated and no second editor is built,
            // so one alarm list has at most one document.
            if (doc != null)
            {
                doc.IsActive = true;
            }
            else
            {
                // Every COMMON_HISTORYALRAM_* reference setting of the project is handed to the
                // new editor before its Load call receives the project and screen.
                UserHistoryalarmList frm = new UserHistoryalarmList();

                #region 데이타 전달 
                frm.SET_COMMON_HISTORYALRAM_DEVICETYPE(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_HISTORYALRAM_DEVICETYPE));
                frm.SET_COMMON_HISTORYALRAM_DEVICESIGNTYPE(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_HISTORYALRAM_DEVICESIGNTYPE));
                frm.SET_COMMON_HISTORYALRAM_MULTILANGUAGETABLEINDEX(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_HISTORYALRAM_MULTILANGUAGETABLEINDEX));
                frm.SET_COMMON_HISTORYALRAM_POOLTIME(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_HISTORYALRAM_POOLTIME));
                frm.SET_COMMON_HISTORYALRAM_ALARMITEMCOUNT(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_HISTORYALRAM_ALARMITEMCOUNT));
                frm.SET_COMMON_HISTORYALRAM_USEALARMBACKUP(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_HISTORYALRAM_USEALARMBACKUP));
                frm.SET_COMMON_HISTORYALRAM_USESELECTEDALARMADDRESSGROUP(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_HISTORYALRAM_USESELECTEDALARMADDRESSGROUP));
                frm.SET_COMMON_HISTORYALRAM_USESELECTEDALARMADDRESS(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_HISTORYALRAM_USESELECTEDALARMADDRESS));
                frm.SET_COMMON_HISTORYALRAM_BASEGROUPBOX(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_HISTORYALRAM_BASEGROUPBOX));
                frm.SET_COMMON_HISTORYALRAM_ISDEVICECONTINUE(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_HISTORYALRAM_ISDEVICECONTINUE));
                frm.SET_COMMON_HISTORYALRAM_ISLANGTABLECONTINUE(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_HISTORYALRAM_ISLANGTABLECONTINUE));
                frm.SET_COMMON_HISTORYALRAM_USEEMAILGROUPBOX(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_HISTORYALRAM_USEEMAILGROUPBOX));
                frm.SET_COMMON_HISTORYALRAM_USEEMAIL(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_HISTORYALRAM_USEEMAIL));
                frm.SET_COMMON_HISTORYALRAM_ALARMCOUNTGROUPBOX(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_HISTORYALRAM_ALARMCOUNTGROUPBOX));
                frm.SET_COMMON_HISTORYALRAM_USEALARMSAVECOUNT(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_HISTORYALRAM_USEALARMSAVECOUNT));
                frm.SET_COMMON_HISTORYALRAM_ISALARMCOUNTCONTINUE(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_HISTORYALRAM_ISALARMCOUNTCONTINUE));
                frm.SET_COMMON_HISTORYALRAM_WINDOWSGROUPBOX(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_HISTORYALRAM_WINDOWSGROUPBOX));
                frm.SET_COMMON_HISTORYALRAM_USEWINDOWSDETAILSHOW(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_HISTORYALRAM_USEWINDOWSDETAILSHOW));
                frm.SET_COMMON_HISTORYALRAM_ISWINDOWSCONTINUE(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_HISTORYALRAM_ISWINDOWSCONTINUE));

                #endregion
                frm.Load(project, screen);
                doc = new DocumentPanel();
                // Caption example: project "Line1" with alarm list "Alarms" gives "[Line1]
                // Alarms".
                doc.Caption = "[" + project.CommonSetting.Information.ProjectName + "] " + screen.AlarmListName;
                doc.Content = frm;
                // This panel gets theme name "None", while the link device and logging panels use
                // "LightGray".
                ThemeManager.SetThemeName(doc, "None");
                MainArea.Items.Add(doc);
                // The editor keeps the project and tree node as tags. GetUserHistoryAlarmList,
                // CloseDocument_HistoryAlarmList and HaveHistoryAlarmListBase all depend on the
                // node tag written two lines below.
                frm.SetTag("project", project);
                frm.SetTag("treeitem", Item);
                Item.SetTag("projecthistoryalarm_AlarmListdocument", doc);
                // Activating the panel and selecting its tree node keep the tree in step with the
                // document now in front.
                doc.IsActive = true;
                if (Item != null)
                    if (Item != null)
                        if (Item.IsSelected == false)
                            Item.IsSelected = true;

                // With individual device continuation the user is warned that setting 20 or more
                // alarms individually may slow things down; the box offers only OK and opening
                // goes on either way.
                if (screen.isDeviceContinue == ContinueTypes.Individual)
                {
                    if (sydetro.Type.MessageBoxEx.Show(Module.GetAppResource("__SYS_3074", "알람을 개별로 20개 이상 설정 시 속도가 느려질수 있습니다."), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning) == System.Windows.Forms.DialogResult.OK)
                    { }
                }
                // Menu enabling is refreshed only when a new document was added to MainArea, not
                // when an existing one was activated.
                MenuCanExec();
            }
        }
        /// <summary>
        /// 이력알람 Doument 에 대해 UserHistoryalarmList 의 객체를 알아 오는 함수
        /// </summary>
        /// <param name="screen"></param>
        /// <returns></returns>
        public UserHistoryalarmList GetUserHistoryAlarmList(HistoryAlarmList screen)
        {
            // Returns null when the screen has no tree node, when the node has no panel, or when
            // the panel's Content is not a UserHistoryalarmList; callers must handle all three
            // cases.
            TreeViewWithIcons Item = screen.GetTag("treeitem") as TreeViewWithIcons;
            if (Item == null) return null;
            DocumentPanel doc = Item.GetTag("projecthistoryalarm_AlarmListdocument") as DocumentPanel;
            if (doc == null) return null;

            return doc.Content as UserHistoryalarmList;
        }
        /// <summary>
        /// 이력 알람 Document 를 닫는 함수 
        /// </summary>
        /// <param name="project"></param>
        /// <param name="screen"></param>
        public void CloseDocument_HistoryAlarmList(ProjectData project, HistoryAlarmList screen)
        {
            // Does nothing when either tag link is missing; otherwise the panel goes to
            // CloseDocument_Screen, which does the closing.
            TreeViewWithIcons Item = screen.GetTag("treeitem") as TreeViewWithIcons;
            if (Item == null) return;
            DocumentPanel doc = Item.GetTag("projecthistoryalarm_AlarmListdocument") as DocumentPanel;
            if (doc == null) return;
            CloseDocument_Screen(doc);
        }
        /// <summary>
        /// 이력알람 리스트의 ID 가 중복 되는경우 낮은 값중 비어 있는 값을 찾는함수
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public int AlignHistoryAlarmList(HistoryAlarmGroup datas)
        {
            // Finds the smallest positive ID that no list in the group uses, starting at 1 and
            // rescanning the whole list for each candidate. Example: IDs 1, 2 and 4 make 1 and 2
            // hit and 3 miss, so 3 is returned. An empty list returns 1. In the worst case the
            // cost grows with the square of the list size.
            int nextid = 1;
            while (true)
            {
                bool isok = false;
                for (int i = 0; i < datas.AlarmList.Count; i++)
                {
                    if (datas.AlarmList[i].AlarmListID == nextid)
                    {
                        isok = true;
                        break;
                    }
                }
                // No list holds nextid, so it is free and the search ends.
                if (isok == false) break;
                nextid = nextid + 1;
            }
            return nextid;
        }
    
        #region 이력 알람 기반에 의존된 함수들
        /// <summary>
        /// 이력알람 문서가 열려 있는지 확인 하는함수 .
        /// 한개의 이력알람 그룹 의한 리스트의 문서는 1개만열수 있다.
        /// </summary>
        /// <param name="item"></param>
        public bool HaveHistoryAlarmListBase(HistoryAlarmList item)
        {
            bool resultvlue = false;
            // Returns false when either tag link is absent.
            TreeViewWithIcons Item = item.GetTag("treeitem") as TreeViewWithIcons;
            if (Item == null) return resultvlue;
            DocumentPanel doc = (DocumentPanel)Item.GetTag("projecthistoryalarm_AlarmListdocument");
            if (doc == null) return resultvlue;
            // A tagged panel alone does not count as open. The method returns true only when some
            // DocumentPanel currently in MainArea holds the same Content object as the tagged
            // panel, compared by reference.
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
        #endregion
    }
    }
