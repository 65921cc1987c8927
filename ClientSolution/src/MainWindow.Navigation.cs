/*
 * Jump-to helpers take the user from a check result or list to what it refers to: a screen object,
 * link device row, alarm, scheduler, recipe, logging entry, tag, script line or project setting
 * tab. Most follow one order: open or activate the matching document through an OpenDocument_
 * call, then fetch its user control and select the row, object or line. The control is looked up
 * only after the document is open. Others open a modal dialog loaded with the item, and some
 * return whether it closed with true. Screen jumps reach the draw panel through tags stored on the
 * screen's tree item.
 */
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Extension;
using DevExpress.Xpf.Docking;
using GraphicDrawingPannelLibrary;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using static sydetro.iasm;

namespace ClientSolution
{
    public partial class MainWindow
    {
        //바로가기
        public void Move_ScreenObjectSelected(ProjectData Pdata, ScreenData ScData, int ObjectKey)
        {
            //여기에 화면 띄우고 메세지 보냄.
            TreeViewWithIcons item = (TreeViewWithIcons)ScData.GetTag("treeitem");
            // When the screen's document already exists it is only brought to the front, and its
            // draw panel comes from the tree item's "maindraw" tag.
            if (main.HaveScreenItemBase(ScData))
            {
                DocumentPanel item2 = item.GetTag("maindocument") as DocumentPanel;
                if (item2 != null)
                {
                    item2.IsActive = true;
                    MainDraw drawpanel = item.GetTag("maindraw") as MainDraw;
                    drawpanel.InvokeEx(() =>
                    {
                        drawpanel.SelectedItemKey(ObjectKey);
                    });
                }
            }
            else
            {
                // The screen is opened first, and the draw panel is read from the tree item only
                // after that.
                main.OpenDocument_Screen(Pdata, ScData);
                MainDraw drawpanel = item.GetTag("maindraw") as MainDraw;
                drawpanel.InvokeEx(() =>
                {
                    drawpanel.SelectedItemKey(ObjectKey);
                });
            }
        }

        //다름창
        public void Move_ObjectWindows(ProjectData PData, ScreenData ScData, int ObjectKey, Action<int> ChangeEvent)
        {
            //여기에 화면 띄우고 메세지 보냄.
            TreeViewWithIcons item = (TreeViewWithIcons)ScData.GetTag("treeitem");
            // Stays null when the screen counts as open but has no "maindocument" tag; nothing
            // is selected or edited then.
            MainDraw drawpanel = null;
            if (main.HaveScreenItemBase(ScData))
            {
                DocumentPanel item2 = item.GetTag("maindocument") as DocumentPanel;
                if (item2 != null)
                {
                    item2.IsActive = true;
                    drawpanel = item.GetTag("maindraw") as MainDraw;
                }
            }
            else
            {
                main.OpenDocument_Screen(PData, ScData);
                drawpanel = item.GetTag("maindraw") as MainDraw;
            }

            // The deferred edit runs only when a draw panel was found, either on an already open
            // document or after opening the screen.
            if (drawpanel == null) return;

            //정렬 우선순위를 내림..화면그려지고 나서 실행되라.
            this.BeginInvokeEx(() =>
            {
                drawpanel.SelectedItemKey(ObjectKey);

                var item3 = drawpanel.FindItem(ObjectKey);
                if (item3 == null)
                {
                    MessageBoxEx.Show(Module.GetAppResource("__SYS_0613", "오브젝트가 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Error, -1);
                    return;
                }

                // A true result from DrawItemUpdateOrNewADD in ItemUpdate mode leads to three
                // steps: a size check for just this object, a screen refresh, and one undo entry
                // built from the draw panel's "BeforeData" and "UpdateData" tags.
                if (DrawItemUpdateOrNewADD(drawpanel, ScData, item3, item3.Key, DrawItemFuncType.ItemUpdate))
                {
                    FixedObejctAutoSize.SizeChangeObjectCheck(PData, drawpanel, new List<GraphicDrawingPannelLibrary.ShapeEx>() { item3 });

                    RefreshScreentemp(ScData);
                    drawpanel.UndoListUpdate((GraphicsCommStruct)drawpanel.GetTag("BeforeData"), (GraphicsCommStruct)drawpanel.GetTag("UpdateData"));

                    // ChangeEvent is optional, and here it is only ever called with 0.
                    if (ChangeEvent != null) ChangeEvent(0);
                }
                else
                {
                    // On a false result both snapshot tags are cleared, so the next successful
                    // update does not find these values in them.
                    drawpanel.SetTag("BeforeData", null);
                    drawpanel.SetTag("UpdateData", null);
                }

                if (FrmView != null)
                {
                    FrmView.Activate();
                }
            });
        }
        /// <summary>
        /// The link device document is opened before its control is fetched, and ErrorIndexRow is
        /// passed to SelectRow unchanged.
        /// </summary>
        public void Move_LinkDevice(ProjectData Pdata, int ErrorIndexRow)
        {
            this.OpenDocument_LinkDevice(Pdata);
            UserLinkDevice item = GetUserLinkDevice(Pdata);
            if (item != null) item.SelectRow(ErrorIndexRow);
        }
        /// <summary>
        /// Opens a modal link device dialog for one item, and its result is not used.
        /// </summary>
        public void Move_LinkDeviceWindows(ProjectData Pdata, LinkItem item)
        {
            FrmLinkDevice frm = new FrmLinkDevice();
            frm.Load(Pdata, item);
            frm.ShowDialog();
        }

        public void Move_FlowAlarm(ProjectData Pdata)
        {
            this.OpenDocument_FlowAlarm(Pdata);
        }

        /// <summary>
        /// Opens the flow alarm document as the overload above does, then selects the given row if
        /// the control is found.
        /// </summary>
        public void Move_FlowAlarm(ProjectData Pdata, int index)
        {
            this.OpenDocument_FlowAlarm(Pdata);
            UserFlowAlram item = GetUserFlowAlram(Pdata);
            if (item != null) item.SelectRow(index);
        }

        public void Move_HistoryAlarmCommon(ProjectData Pdata)
        {
            this.OpenDocument_HistoryAlarmGroupCommom(Pdata);
        }
        /// <summary>
        /// An ErrorIndexRow of -1, the default, only opens the list and selects no row.
        /// </summary>
        public void Move_HistoryAlarmList(ProjectData Pdata, HistoryAlarmList item, int ErrorIndexRow = -1)
        {
            this.OpenDocument_HistoryAlarmList(Pdata, item);
            if (ErrorIndexRow != -1)
            {
                UserHistoryalarmList item2 = GetUserHistoryAlarmList(item);
                if (item2 != null) item2.SelectRow(ErrorIndexRow);
            }
        }

        public void Move_Scheduler(ProjectData Pdata, int ErrorIndexRow)
        {
            this.OpenDocument_Scheduler(Pdata);
            UserScheduler item = GetUserScheduler(Pdata);
            if (item != null) item.SelectRow(ErrorIndexRow);
        }

        /// <summary>
        /// Edits one scheduler item in a modal dialog loaded with the item's own Index. Returns the
        /// dialog result converted through ToBool.
        /// </summary>
        public bool Move_SchedulerWindows(ProjectData Pdata, SchedulerItem sitem)
        {
            FrmScheduler frm = new FrmScheduler();
            frm.Load(Pdata, sitem, sitem.Index, FrmScheduler.Modes.Scheduler);
            return frm.ShowDialog().ToBool();
        }

        /// <summary>
        /// LoadRun comes after Load, so the run entry is given to a dialog that is already loaded
        /// with its scheduler item.
        /// </summary>
        public bool Move_SchedulerWindowRun(ProjectData Pdata, SchedulerItem sitem, SchedulerRun ritem)
        {
            FrmScheduler frm = new FrmScheduler();
            frm.Load(Pdata, sitem, sitem.Index, FrmScheduler.Modes.Scheduler);
            frm.LoadRun(ritem);
            return frm.ShowDialog().ToBool();
        }

        public void Move_RecipeCommon(ProjectData Pdata)
        {
            this.OpenDocument_RecipeCommon(Pdata);
        }
        public void Move_RecipeMove(ProjectData Pdata, RecipeItem item, int Index = -1)
        {
            this.OpenDocument_Recipe(Pdata, item, Index);
        }

        public void Move_Logging(ProjectData Pdata, int ErrorIndexRow)
        {
            this.OpenDocument_Logging(Pdata);
            UserLogging item = GetUserLogging(Pdata);
            if (item != null) item.SelectRow(ErrorIndexRow);
        }

        /// <summary>
        /// LoggingIndex is narrowed to a byte for Load. A TabIndex of -1 leaves the dialog's
        /// default tab selected.
        /// </summary>
        public bool Move_LoggingWindows(ProjectData Pdata, LoggingItem item, int TabIndex = -1)
        {
            FrmLogging frm = new FrmLogging();
            frm.Load(Pdata, item, (byte)item.LoggingIndex);
            if (TabIndex != -1) frm.LoadTabSelected(TabIndex);

            return frm.ShowDialog().ToBool();
        }

        public void Move_LoggingCommom(ProjectData Pdata)
        {
            FrmLoggingSetting frm = new FrmLoggingSetting();
            frm.Load(Pdata.Logging.Setting, Pdata);
            frm.ShowDialog();
        }
        /// <summary>
        /// Finds the tag group with the given GroupKey that contains a tag whose TagID equals
        /// Index. If the tag window was not open, selection waits for the new control's Loaded
        /// event. If it was already open, the tag is selected at once.
        /// </summary>
        public void Move_Tag(ProjectData project, int GroupKey, int Index)
        {
            if (!this.HaveTagItemBase(project))
            {
                ///태그 윈도우를 띄우고. 마지막 선택된 태그 클릭 이벤트...
                this.OpenDocument_Tag(project);
                UserTagSetting tagui = GetTagWindows(project);
                if (tagui != null)
                {
                    tagui.Loaded += (o2, e2) =>
                    {
                        var targettag = project.AllTag.AllTagList.Find(f => f.GroupKey == GroupKey && f.TagItem.Exists(t => t.TagID == Index));
                        if (targettag != null) tagui.SelectTagData(targettag, Index);
                    };
                }
            }
            else
            {
                this.OpenDocument_Tag(project);
                UserTagSetting tagui = GetTagWindows(project);
                var targettag = project.AllTag.AllTagList.Find(f => f.GroupKey == GroupKey && f.TagItem.Exists(t => t.TagID == Index));
                if (targettag != null) tagui.SelectTagData(targettag, Index);
            }
        }
        /// <summary>
        /// The project is read from the "project" tag on the script's tree item. A negative Line
        /// only opens the script, while zero or more moves the editor to that line.
        /// </summary>
        public void Move_Scirpt(ScriptData Data, int Line)
        {
            TreeViewWithIcons item = Data.GetTag("treeitem") as TreeViewWithIcons;
            ProjectData PData = item.GetTag("project") as ProjectData;

            this.OpenDocument_Script(PData, Data);
            UserScript targetui = GetUserScript(Data);
            if (targetui != null)
            {
                if (Line >= 0)
                {
                    targetui.MoveLine(Line);
                }
                else
                {

                }
            }
        }
        public void Move_SystemLogging(ProjectData project)
        {
            OpenDocument_SystemLogging(project);
        }
        /// <summary>
        /// Opens project settings in ErrorShow mode on the given tab. After OK, the window title
        /// and model info are refreshed from StartProjectData, not from the project argument.
        /// </summary>
        public void Move_ProjectSetting(ProjectData project, int TabKey)
        {
            FrmProjectCommSetting frm = new FrmProjectCommSetting();
            frm.Load(project, FrmProjectCommSetting.Modes.ErrorShow);
            frm.ErrorTableSelected(TabKey);
            if (frm.ShowDialog() == true)
            {
                this.ProjectWindowsTitle(StartProjectData);
                this.ProjectModelNameInfo(StartProjectData);
            }
        }
    }

}
