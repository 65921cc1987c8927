/*
 * Turns ribbon input into editor commands and keeps the ribbon's enabled states in step with the
 * current selection. A button click gives the button's Name to MenuLink as a key. MenuLink
 * compares the key with the menu-name members and runs the matching project, screen,
 * resource-table, edit, zoom, rotate, alignment, ordering or option command. It then ends with the
 * same three steps for every key: ItemShapeOrObjectClick, MenuClickCheckEvent and MenuCanExec. The
 * handlers share the selection fields LastProjectData, StartProjectData, LastScreenData,
 * LastScreenType, LastResouceTableData and LastDrawPanel, and MenuCanExec reads these to enable or
 * disable menu items. Toggle buttons and check boxes go to Rbtn_Checked, which switches the
 * panel's mouse-drag mode, and gallery choices go to Itemrg_SelectionChanged, which sets the zoom
 * percent; both also raise MenuClickCheckEvent.
 */
using System.Windows.Controls.Ribbon;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Controls.Primitives;
using System.Windows.Xps.Packaging;
using System.Windows.Forms;
using System.Windows.Xps;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Runtime.Remoting.Messaging;
using sydetro.Type;

namespace sydetro.Wpf.Tool.BDEditor
{
    public partial class DrawEditor : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Runs the command for a ribbon key, which is the Name of the control that was clicked.
        /// The branches form one else-if chain, so at most one runs. A key that matches no branch
        /// still reaches the three trailing calls at the end of the method.
        /// </summary>
        private void MenuLink(string Key)
        {
            // Any insert in progress on the current panel is cancelled first, for every key,
            // including keys that match no branch.
            if (LastDrawPanel != null)
                LastDrawPanel.InsertCancel();

            if (Menu_Tree_ProjectNew == Key)
            {
                NewProject();
            }
            else if (Menu_Tree_ProjectSave == Key)
            {
                // Save and save-as need a current project; with none selected the command is
                // silently ignored, as are most project and screen commands below.
                if (LastProjectData != null)
                    SaveProject(LastProjectData, false, false);
            }
            else if (Menu_Tree_ProjectNameSave == Key)
            {
                if (LastProjectData != null)
                    SaveAsProject(LastProjectData, true, false, true);
            }
            else if (Menu_Tree_ProjectLoad == Key)
            {
                OpenProject("");
            }
            else if (Menu_Tree_ProjectClose == Key)
            {
                if (LastProjectData != null)
                    CloseProject(LastProjectData, false, false);
            }
            else if (Menu_Tree_ProjectEnable == Key)
            {
                // cancel stays true when there is no start project or when it differs from the
                // current one. For example, if the selected project already is the start project,
                // Equals returns true and SetStartProject is skipped.
                bool cancel = true;
                if (StartProjectData != null)
                {
                    if (StartProjectData.Equals(LastProjectData))
                        cancel = false;
                }

                if (cancel)
                    SetStartProject(LastProjectData, false);
            }
            else if (Menu_Tree_ProjectInfo == Key)
            {
                if (StartProjectData != null)
                {
                    // The settings dialog is built from StartProjectData, not LastProjectData, so
                    // it shows the start project even while another project is selected in the
                    // tree. ShowDialog blocks until the dialog closes.
                    FrmProjectSetting frm = new FrmProjectSetting(this, StartProjectData);
                    frm.ShowDialog();
                }
            }
            else if (Key == Menu_Tree_BaseWindowsSub_StartScreen)
            {
                if (LastProjectData != null)
                    if (LastScreenData != null)
                        SetStartScreen(LastProjectData, LastScreenData, true);
            }
            else if (Key == Menu_Tree_BaseWindows_New)
            {
                if (LastProjectData != null)
                    NewScreen(LastProjectData, BD_ScreenTypes.Screen, null);
            }
            else if (Key == Menu_Tree_BaseWindows_Paste)
            {
                if (LastProjectData != null)
                    PasteScreen(LastProjectData, BD_ScreenTypes.Screen);
            }
            else if (Key == Menu_Tree_BaseWindowsSub_Open)
            {
                // Opening is passed to BeginInvokeEx as a lambda, and the null checks sit inside
                // it, so they read the Last* fields when the lambda runs rather than when the key
                // arrived. Exceptions from the lambda are routed by the
                // AggregateExceptionHandle.MessageBox argument.
                this.BeginInvokeEx(new System.Action(() =>
                {
                    if (LastProjectData != null)
                        if (LastScreenData != null)
                            OpenDocument_Screen(LastProjectData, LastScreenData);
                }), AggregateExceptionHandle.MessageBox);
            }
            else if (Key == Menu_Tree_BaseWindowsSub_Close)
            {
                this.BeginInvokeEx(new System.Action(() =>
                {
                    if (LastProjectData != null)
                        if (LastScreenData != null)
                            CloseDocument_Screen(LastProjectData, LastScreenData);
                }), AggregateExceptionHandle.MessageBox);
            }
            else if (Key == Menu_Tree_BaseWindowsSub_Copy)
            {
                if (LastProjectData != null)
                    if (LastScreenData != null)
                        CopyScreen(LastProjectData, LastScreenData, true);
            }
            else if (Key == Menu_Tree_BaseWindowsSub_Delete)
            {
                // Delete and cut both go through RemoveScreenTree and differ only in the last
                // argument: true for delete and false for cut. The window-screen branches below
                // use the same pair.
                if (LastProjectData != null)
                    if (LastScreenData != null)
                        RemoveScreenTree(LastProjectData, LastScreenData, true, true);
            }
            else if (Key == Menu_Tree_BaseWindowsSub_Cut)
            {
                if (LastProjectData != null)
                    if (LastScreenData != null)
                        RemoveScreenTree(LastProjectData, LastScreenData, true, false);
            }
            else if (Key == Menu_Tree_BaseWindowsSub_Print)
            {
                // The print commands act on the open drawing panel, not on the tree selection, so
                // they work on whichever panel is current.
                if (LastDrawPanel != null)
                    LastDrawPanel.Print();
            }
            else if (Key == Menu_Tree_BaseWindowsSub_PrintPage)
            {
                if (LastDrawPanel != null)
                    LastDrawPanel.PrintSetting();
            }
            else if (Key == Menu_Tree_BaseWindowsSub_PrintSet)
            {
                if (LastDrawPanel != null)
                    LastDrawPanel.PrintDeviceSetting();
            }
            else if (Key == Menu_Tree_BaseWindowsSub_NameChange)
            {
                if (LastScreenData != null)
                {
                    // The tree node is kept on the screen data under the "treeitem" tag. The cast
                    // requires that tag to hold a TreeViewWithIcons, and NameMode(true) is then
                    // called on that node.
                    Wpf.Extension.TreeViewWithIcons item = (Wpf.Extension.TreeViewWithIcons)LastScreenData.GetTag("treeitem");
                    item.NameMode(true);
                }
            }
            else if (Key == Menu_Tree_BaseWindowsSub_Setting)
            {
                if (LastProjectData != null)
                    if (LastScreenData != null)
                        SettingScreen(LastProjectData, LastScreenData);
            }
            else if (Key == Menu_Tree_WindowWindows_New)
            {
                // The window-screen branches repeat the base-screen ones but pass
                // BD_ScreenTypes.Windows, so new and pasted screens land under the window group.
                if (LastProjectData != null)
                    NewScreen(LastProjectData, BD_ScreenTypes.Windows, null);
            }
            else if (Key == Menu_Tree_WindowWindows_Paste)
            {
                if (LastProjectData != null)
                    PasteScreen(LastProjectData, BD_ScreenTypes.Windows);
            }
            else if (Key == Menu_Tree_WindowWindowsSub_Open)
            {
                this.BeginInvokeEx(new System.Action(() =>
                {
                    if (LastProjectData != null)
                        if (LastScreenData != null)
                            OpenDocument_Screen(LastProjectData, LastScreenData);
                }), AggregateExceptionHandle.MessageBox);
            }
            else if (Key == Menu_Tree_WindowWindowsSub_Close)
            {
                this.BeginInvokeEx(new System.Action(() =>
                {
                    if (LastProjectData != null)
                        if (LastScreenData != null)
                            CloseDocument_Screen(LastProjectData, LastScreenData);
                }), AggregateExceptionHandle.MessageBox);
            }
            else if (Key == Menu_Tree_WindowWindowsSub_Copy)
            {
                if (LastProjectData != null)
                    if (LastScreenData != null)
                        CopyScreen(LastProjectData, LastScreenData, true);
            }
            else if (Key == Menu_Tree_WindowWindowsSub_Delete)
            {
                if (LastProjectData != null)
                    if (LastScreenData != null)
                        RemoveScreenTree(LastProjectData, LastScreenData, true, true);
            }
            else if (Key == Menu_Tree_WindowWindowsSub_Cut)
            {
                if (LastProjectData != null)
                    if (LastScreenData != null)
                        RemoveScreenTree(LastProjectData, LastScreenData, true, false);
            }
            else if (Key == Menu_Tree_WindowWindowsSub_Print)
            {
                if (LastDrawPanel != null)
                    LastDrawPanel.Print();
            }
            else if (Key == Menu_Tree_WindowWindowsSub_PrintPage)
            {
                if (LastDrawPanel != null)
                    LastDrawPanel.PrintSetting();
            }
            else if (Key == Menu_Tree_WindowWindowsSub_PrintSet)
            {
                if (LastDrawPanel != null)
                    LastDrawPanel.PrintDeviceSetting();
            }
            else if (Key == Menu_Tree_WindowWindowsSub_NameChange)
            {
                if (LastScreenData != null)
                {
                    Wpf.Extension.TreeViewWithIcons item = (Wpf.Extension.TreeViewWithIcons)LastScreenData.GetTag("treeitem");
                    item.NameMode(true);
                }
            }
            else if (Key == Menu_Tree_WindowWindowsSub_Setting)
            {
                if (LastProjectData != null)
                    if (LastScreenData != null)
                        SettingScreen(LastProjectData, LastScreenData);
            }
            else if (Key == Menu_Tree_Resource_New)
            {
                // The resource-table branches mirror the screen branches but use
                // LastResouceTableData as the selected item.
                if (LastProjectData != null)
                    NewResourceTable(LastProjectData);
            }
            else if (Key == Menu_Tree_Resource_Paste)
            {
                if (LastProjectData != null)
                    PasteResouceTable(LastProjectData);
            }
            else if (Key == Menu_Tree_Resource_Open)
            {
                if (LastProjectData != null)
                    if (LastResouceTableData != null)
                        OpenDocument_ResourceTable(LastProjectData, LastResouceTableData);
            }
            else if (Key == Menu_Tree_Resource_Close)
            {
                if (LastProjectData != null)
                    if (LastResouceTableData != null)
                        CloseDocument_ResourceTable(LastProjectData, LastResouceTableData);
            }
            else if (Key == Menu_Tree_Resource_Copy)
            {
                if (LastProjectData != null)
                    if (LastResouceTableData != null)
                        CopyResouceTable(LastProjectData, LastResouceTableData, true);
            }
            else if (Key == Menu_Tree_Resource_Delete)
            {
                // Delete asks a yes/no question whose text comes from GetAppResource. The project
                // and table null checks run only after a Yes, so the question is asked even when
                // nothing is selected.
                if (MessageBoxEx.Show(iasm.Module.GetAppResource("", "삭제 하시겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) == DialogResult.Yes)
                {
                    if (LastProjectData != null)
                        if (LastResouceTableData != null)
                            RemoveResouceTableTree(LastProjectData, LastResouceTableData);
                }
            }
            else if (Key == Menu_Tree_Resource_Cut)
            {
                // Cut is a copy with false as the last argument, followed by a removal. The copy
                // must come first, because the table is taken from the tree by the removal that
                // follows.
                if (MessageBoxEx.Show(iasm.Module.GetAppResource("", "잘라내기 하시겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == DialogResult.Yes)
                {
                    if (LastProjectData != null)
                        if (LastResouceTableData != null)
                        {
                            CopyResouceTable(LastProjectData, LastResouceTableData, false);
                            RemoveResouceTableTree(LastProjectData, LastResouceTableData);
                        }
                }
            }
            else if (Key == Menu_Tree_Resource_NameChange)
            {
                if (LastResouceTableData != null)
                {
                    Wpf.Extension.TreeViewWithIcons item = (Wpf.Extension.TreeViewWithIcons)LastResouceTableData.GetTag("treeitem");
                    item.NameMode(true);
                }
            }
            else if (Key == Menu_Edit_Undo)
            {
                // The edit commands take no arguments and act on whatever their own code targets;
                // MenuLink adds no null guard here.
                Undo();
            }
            else if (Key == Menu_Edit_Redo)
            {
                Redo();
            }
            else if (Key == Menu_Edit_Group)
            {
                Group();
            }
            else if (Key == Menu_Edit_UnGroup)
            {
                UnGroup();
            }
            else if (Key == Menu_Edit_Delete)
            {
                Delete();
            }
            else if (Key == Menu_Edit_Copy)
            {
                Copy();
            }
            else if (Key == Menu_Edit_Cut)
            {
                itemCut();
            }
            else if (Key == Menu_Edit_Paste)
            {
                itemPaste();
            }
            else if (Key == Menu_Edit_ALLDelete)
            {
                itemALLDelete();
            }
            else if (Key == Menu_Edit_ALLSelected)
            {
                itemALLSeleced();
            }
            else if (Key == Menu_Show_zoom_in)
            {
                // The zoom commands do nothing when no drawing panel is open, since a screen can
                // be selected in the tree without being opened.
                if (LastDrawPanel != null)
                    LastDrawPanel.ZoomIn();
            }
            else if (Key == Menu_Show_zoom_out)
            {
                if (LastDrawPanel != null)
                    LastDrawPanel.ZoomOut();
            }
            else if (Key == Menu_Show_zoom_100)
            {
                if (LastDrawPanel != null)
                    LastDrawPanel.ZoomOneHundrePercent();
            }
            else if (Key == Menu_Show_zoom_size)
            {
                if (LastDrawPanel != null)
                    LastDrawPanel.ZoomScreenSize();
            }
            else if (Key == Menu_Show_zoom_width)
            {
                if (LastDrawPanel != null)
                    LastDrawPanel.ZoomScreenSizeWidth();
            }
            else if (Key == Menu_Show_zoom_height)
            {
                if (LastDrawPanel != null)
                    LastDrawPanel.ZoomScreenSizeHeight();
            }
            else if (Key == Menu_Show_zoom_object)
            {
                if (LastDrawPanel != null)
                    LastDrawPanel.ZoomObjectSelectRect();
            }
            else if (Key == Menu_Edit_RotateL)
            {
                // Rotation and flipping, like zoom, are skipped when no drawing panel is open.
                if (LastDrawPanel != null)
                    LastDrawPanel.itemAngleLeft90();
            }
            else if (Key == Menu_Edit_RotateR)
            {
                if (LastDrawPanel != null)
                    LastDrawPanel.itemAngleRight90();
            }
            else if (Key == Menu_Edit_RotateH)
            {
                if (LastDrawPanel != null)
                    LastDrawPanel.itemAngleHorizontal();
            }
            else if (Key == Menu_Edit_RotateV)
            {
                if (LastDrawPanel != null)
                    LastDrawPanel.itemAngleVertical();
            }
            else if (Key == Menu_View_alignTop)
            {
                // The alignment, distribution and same-size branches call LastDrawPanel directly
                // and assume a panel is open. MenuCanExec enables the tab that holds them only
                // while a screen is selected.
                LastDrawPanel.AlignmentTOP();
            }
            else if (Key == Menu_View_alignLeft)
            {
                LastDrawPanel.AlignmentLEFT();
            }
            else if (Key == Menu_View_align_screen_horizontal_center)
            {
                LastDrawPanel.AlignmentPannelWidthCenter();
            }
            else if (Key == Menu_View_align_vertical_center)
            {
                LastDrawPanel.AlignmentTopBottomCenter();
            }
            else if (Key == Menu_View_align_horizontal_center)
            {
                LastDrawPanel.AlignmentLeftRightCenter();
            }
            else if (Key == Menu_View_align_screen_vertical_center)
            {
                LastDrawPanel.AlignmentPannelHeightCenter();
            }
            else if (Key == Menu_View_align_bottom_edge)
            {
                LastDrawPanel.AlignmentBottom();
            }
            else if (Key == Menu_View_align_right_edge)
            {
                LastDrawPanel.AlignmentRIGHT();
            }
            else if (Key == Menu_View_Space_verti)
            {
                LastDrawPanel.AlignmentDistributeVertical();
            }
            else if (Key == Menu_View_Space_hori)
            {
                LastDrawPanel.AlignmentDistributeHorizontal();
            }

            else if (Key == Menu_View_align_Ssize_verti)
            {
                LastDrawPanel.AlignmentSmallSizeSameHeight();
            }
            else if (Key == Menu_View_align_Lsize_verti)
            {
                LastDrawPanel.AlignmentLargeSizeSameHeight();
            }
            else if (Key == Menu_View_align_Ssize_hori)
            {
                LastDrawPanel.AlignmentSmallSizeSameWidth();
            }
            else if (Key == Menu_View_align_Lsize_hori)
            {
                LastDrawPanel.AlignmentLargeSizeSameWidth();
            }
            else if (Key == Menu_View_frontTop)
            {
                // The z-order is changed first, and the panel's SelectedItem is then passed to
                // ExcuteOrder, so ExcuteOrder sees the item after it has been moved.
                LastDrawPanel.Forward();
                ExcuteOrder(LastDrawPanel.SelectedItem);
            }
            else if (Key == Menu_View_front)
            {
                LastDrawPanel.FirstForward();
                ExcuteOrder(LastDrawPanel.SelectedItem);
            }
            else if (Key == Menu_View_backTop)
            {
                LastDrawPanel.Backward();
                ExcuteOrder(LastDrawPanel.SelectedItem);
            }
            else if (Key == Menu_View_back)
            {
                LastDrawPanel.FirstBackward();
                ExcuteOrder(LastDrawPanel.SelectedItem);
            }
            else if (Key == Menu_Set_0)
            {
                // The options dialog is loaded from Option and shown modally. rtn is a bool?, so
                // both false and null skip everything below; only true applies the changes.
                FrmOption frm = new sydetro.Wpf.Tool.BDEditor.FrmOption();
                SetOwner(frm);
                frm.LoadData(Option);
                bool? rtn = frm.ShowDialog();

                if (rtn == true)
                {
                    // Handlers of GetOpenPannelEvent fill args.Datas with the open panels. View
                    // options are reapplied only to panels whose project equals LastProjectData.
                    // When LastProjectData is null, every entry is skipped by the continue.
                    if (GetOpenPannelEvent != null)
                    {
                        BD_ScreensArgs args = new BD_ScreensArgs();
                        GetOpenPannelEvent(this, args);

                        for (int i = 0; i < args.Datas.Count; i++)
                        {
                            BD_ScreenInfoEventArgs datas = args.Datas[i];
                            if (LastProjectData == null)
                                continue;
                            if (datas.Project.Equals(LastProjectData))
                            {
                                if (datas.DrawEditor != null)
                                    PannelViewOption(datas.DrawEditor, true);
                            }
                        }
                    }
                    // The view options are saved after the dialog returns true, whether or not any
                    // handler was attached.
                    SaveViewOption();

                    if (Option.UseAutoSave)
                    {
                        AutoSaveTimer.Enabled = true;
                        // The interval is in milliseconds, converted from minutes. For example,
                        // AutoSaveMin = 5 gives 5 * 60 * 1000 = 300000. When auto-save is off, the
                        // timer is only disabled and its interval is left as it was.
                        AutoSaveTimer.Interval = (Option.AutoSaveMin) * 60 * 1000;
                    }
                    else
                    {
                        AutoSaveTimer.Enabled = false;
                    }
                }
            }
            else if (Key == Menu_Set_2)
            {
                // SimForm receives the current panel, which may be null when no screen is open.
                SimForm(LastDrawPanel, true);
            }

            // The key is also passed to ItemShapeOrObjectClick on every call, whether or not a
            // branch above matched it.
            ItemShapeOrObjectClick(Key);

            // Listeners get the key as a Click event, with this control as the source and the
            // current project.
            if (MenuClickCheckEvent != null)
                MenuClickCheckEvent(this, new MenuClickCheckEventArgs(MenuEventTypes.Click, Key, this, LastProjectData));

            // MenuCanExec runs last, so enabled states reflect whatever the command changed before
            // MenuLink returns.
            MenuCanExec();
        }

        /// <summary>
        /// Recomputes menu enabled states from the selection fields. Each block below is
        /// independent, and an item that no block touches keeps its previous state. It is public
        /// and ends by raising MenuCanExecEvent.
        /// </summary>
        public void MenuCanExec()
        {
            // The start-project item is disabled when the current project is the start project,
            // matched by both ProjectKey and ProjectLocation. If either project is null, the item
            // is left as it was.
            if (LastProjectData != null)
                if (StartProjectData != null)
                {
                    if (LastProjectData.Info.ProjectKey == StartProjectData.Info.ProjectKey
                        &&
                        LastProjectData.Info.ProjectLocation == StartProjectData.Info.ProjectLocation)
                        ChangeMenuEnable(Menu_Tree_ProjectEnable, false);
                    else
                        ChangeMenuEnable(Menu_Tree_ProjectEnable, true);
                }

            if (LastProjectData != null)
            {
                ChangeMenuEnable(Menu_Tree_ProjectSave, true);
                ChangeMenuEnable(Menu_Tree_ProjectNameSave, true);
                ChangeMenuEnable(Menu_Tree_ProjectUpLoad, true);
            }
            else
            {
                ChangeMenuEnable(Menu_Tree_ProjectSave, false);
                ChangeMenuEnable(Menu_Tree_ProjectNameSave, false);
                ChangeMenuEnable(Menu_Tree_ProjectUpLoad, false);
            }

            // Close is enabled exactly when a project is selected.
            if (LastProjectData == null)
                ChangeMenuEnable(Menu_Tree_ProjectClose, false);
            else
                ChangeMenuEnable(Menu_Tree_ProjectClose, true);


            // All six ribbon tabs for drawing are enabled together, and only while a screen is
            // selected in the tree.
            if (LastScreenData == null)
            {
                MenuTab_Shape.IsEnabled = false;
                MenuTab_Object.IsEnabled = false;
                MenuTab_Graph.IsEnabled = false;
                MenuTab_Edit.IsEnabled = false;
                MenuTab_Show.IsEnabled = false;
                MenuTab_ViewAlign.IsEnabled = false;
            }
            else
            {
                MenuTab_Shape.IsEnabled = true;
                MenuTab_Object.IsEnabled = true;
                MenuTab_Graph.IsEnabled = true;
                MenuTab_Edit.IsEnabled = true;
                MenuTab_Show.IsEnabled = true;
                MenuTab_ViewAlign.IsEnabled = true;
            }

            if (LastScreenData != null)
            {
                // GetMainDraw gives null when the screen has no open drawing, which makes Open
                // enabled and Close disabled, and the reverse when it is open. The switch uses
                // LastScreenType, and types other than Screen and Windows leave both items
                // unchanged. Init_Menu is called even when lastDraw is null.
                MainDraw lastDraw = GetMainDraw(LastScreenData);
                switch (LastScreenType)
                {
                    case BD_ScreenTypes.Screen:
                        if (lastDraw == null)
                        {
                            ChangeMenuEnable(Menu_Tree_BaseWindowsSub_Open, true);
                            ChangeMenuEnable(Menu_Tree_BaseWindowsSub_Close, false);
                        }
                        else
                        {
                            ChangeMenuEnable(Menu_Tree_BaseWindowsSub_Open, false);
                            ChangeMenuEnable(Menu_Tree_BaseWindowsSub_Close, true);
                        }
                        break;
                    case BD_ScreenTypes.Windows:
                        if (lastDraw == null)
                        {
                            ChangeMenuEnable(Menu_Tree_WindowWindowsSub_Open, true);
                            ChangeMenuEnable(Menu_Tree_WindowWindowsSub_Close, false);
                        }
                        else
                        {
                            ChangeMenuEnable(Menu_Tree_WindowWindowsSub_Open, false);
                            ChangeMenuEnable(Menu_Tree_WindowWindowsSub_Close, true);
                        }
                        break;
                }

                Init_Menu(lastDraw);
            }

            // The start-screen item applies only to base screens, and it is disabled when the
            // selected screen already is the start screen.
            if (LastScreenData != null)
                if (LastScreenData.ScreenType == BD_ScreenTypes.Screen)
                {
                    if (LastScreenData.isStartScreen)
                        ChangeMenuEnable(Menu_Tree_BaseWindowsSub_StartScreen, false);
                    else
                        ChangeMenuEnable(Menu_Tree_BaseWindowsSub_StartScreen, true);
                }

            // Both paste items get the same value. It is true only when the clipboard holds screen
            // data of the same type as LastScreenType. For example, a copied Windows screen with a
            // Screen selected disables both.
            if (LastProjectData != null)
            {
                bool cans = false;
                if (ClipBoardisScreenData())
                {
                    if (ClipBoardisScreenDataType() == LastScreenType)
                        cans = true;
                }
                ChangeMenuEnable(Menu_Tree_BaseWindows_Paste, cans);
                ChangeMenuEnable(Menu_Tree_WindowWindows_Paste, cans);
            }

            // Undo and Redo follow the panel's undo manager only while the project tree is not
            // selected. While it is selected, both keep their earlier state.
            if (!isProjectTreeSelected)
                if (LastDrawPanel != null)
                {
                    ChangeMenuEnable(Menu_Edit_Undo, LastDrawPanel.DefaultUndoManager.CanUndo);
                    ChangeMenuEnable(Menu_Edit_Redo, LastDrawPanel.DefaultUndoManager.CanRedo);
                }
                else
                {
                    ChangeMenuEnable(Menu_Edit_Undo, false);
                    ChangeMenuEnable(Menu_Edit_Redo, false);
                }

            // Resource paste is enabled exactly when CopyResouceTableData holds a table.
            if (CopyResouceTableData == null)
                ChangeMenuEnable(Menu_Tree_Resource_Paste, false);
            else
                ChangeMenuEnable(Menu_Tree_Resource_Paste, true);

            // Open and close for a resource table depend on whether GetResourceTable finds an open
            // view for it. With no table selected, Open is enabled and Close is disabled.
            if (LastResouceTableData != null)
            {
                User_BD_DataGridLanguageTable rt = GetResourceTable(LastResouceTableData);
                if (rt == null)
                {
                    ChangeMenuEnable(Menu_Tree_Resource_Open, true);
                    ChangeMenuEnable(Menu_Tree_Resource_Close, false);
                }
                else
                {
                    ChangeMenuEnable(Menu_Tree_Resource_Open, false);
                    ChangeMenuEnable(Menu_Tree_Resource_Close, true);
                }
            }
            else
            {
                ChangeMenuEnable(Menu_Tree_Resource_Open, true);
                ChangeMenuEnable(Menu_Tree_Resource_Close, false);
            }

            // Raised after all states are set, so listeners can adjust items on top of these
            // results.
            if (MenuCanExecEvent != null)
                MenuCanExecEvent(this, new MenuCanExecEventArgs());
        }

        public event MenuCanExecEventArgsHandler MenuCanExecEvent;

        /// <summary>
        /// Handles both RibbonToggleButton and RibbonCheckBox senders. Any other sender returns
        /// before the event is raised. ToBool converts the nullable IsChecked value.
        /// </summary>
        private void Rbtn_Checked(object sender, RoutedEventArgs e)
        {
            RibbonToggleButton obj = sender as RibbonToggleButton;
            bool check = false;
            string name = "";
            if (obj == null)
            {
                RibbonCheckBox cobj = sender as RibbonCheckBox;
                if (cobj == null)
                    return;
                check = cobj.IsChecked.ToBool();
                name = cobj.Name;
            }
            else
            {
                check = obj.IsChecked.ToBool();
                name = obj.Name;
            }

            // Panning and rectangle zoom exclude each other. Checking pan sets Panning and
            // disables the rectangle button, and unchecking it returns to Normal and re-enables
            // that button. Rectangle zoom works the same way in reverse. Both assume LastDrawPanel
            // is set.
            if (name == Menu_Show_zoom_pan)
            {
                if (check)
                {
                    LastDrawPanel.MouseDragMode = MouseDragModes.Panning;
                    ChangeMenuEnable(Menu_Show_zoom_rect, false);
                }
                else
                {
                    LastDrawPanel.MouseDragMode = MouseDragModes.Normal;
                    ChangeMenuEnable(Menu_Show_zoom_rect, true);
                }
            }
            else if (name == Menu_Show_zoom_rect)
            {
                if (check)
                {
                    LastDrawPanel.MouseDragMode = MouseDragModes.MousePartZoom;
                    ChangeMenuEnable(Menu_Show_zoom_pan, false);
                }
                else
                {
                    LastDrawPanel.MouseDragMode = MouseDragModes.Normal;
                    ChangeMenuEnable(Menu_Show_zoom_pan, true);
                }
            }

            // The event is raised for every check change, not only the zoom toggles, and carries
            // the checked state in isCheck.
            if (MenuClickCheckEvent != null)
                MenuClickCheckEvent(this, new MenuClickCheckEventArgs(MenuEventTypes.Check, name, sender, LastProjectData) { isCheck = check });
        }

        private void Itemrg_SelectionChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Only selections whose OriginalSource is a RibbonGallery are handled. The selected
            // item is taken to be a Label whose Content text is the value.
            RibbonGallery rg = e.OriginalSource as RibbonGallery;
            if (rg == null) return;
            string item = (rg.SelectedItem as System.Windows.Controls.Label).Content.ToString();
            // For the zoom gallery, the label text becomes a percent. For example, "150" gives
            // ZoomPercent(150); with no open panel, nothing is zoomed.
            if (rg.Name == Menu_Show_zoom_value)
            {
                int val = item.ToInteger();
                if (LastDrawPanel != null)
                    LastDrawPanel.ZoomPercent(val);
            }

            // Raised for every gallery selection, with the label text in Value.
            if (MenuClickCheckEvent != null)
                MenuClickCheckEvent(this, new MenuClickCheckEventArgs(MenuEventTypes.SelectionChanged, rg.Name, rg, LastProjectData) { Value = item });
        }


        /// <summary>
        /// Raised from MenuLink, Rbtn_Checked and Itemrg_SelectionChanged with Click, Check and
        /// SelectionChanged types, so listeners see all ribbon input in one place.
        /// </summary>
        public event MenuClickCheckEventArgsHandler MenuClickCheckEvent;




        /// <summary>
        /// Only RibbonButton senders are handled, and the button's Name becomes the key that
        /// MenuLink matches against.
        /// </summary>
        private void Rbtn_Click(object sender, RoutedEventArgs e)
        {
            RibbonButton obj = sender as RibbonButton;
            if (obj == null)
                return;
            string name = obj.Name;
            MenuLink(name);
        }

        public event ContextMenuCreateEventArgsHandler ContextMenuitemCreateEvent;
    }
}
