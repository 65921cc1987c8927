/*
 * Partial of the DrawEditor user control that drives the project tree, the clipboard, project
 * creation and project saving, plus undo/redo helpers that act on the active panel's object list.
 * Tree handlers read tags from the selected node and store the current project, screen, node type
 * and draw panel in shared fields (LastProjectData, LastScreenData, LastDrawPanel and others),
 * which the open-document and menu-state code then uses. New projects get resource defaults and a
 * unique "newProject_N" name before they are added to the tree. Saving runs in two stages:
 * SaveProjectProcess asks the user, picks the file path and stores a SaveDatainfo request, then a
 * BackgroundWorker runs SaveCore on that request and writes the result to isSaveOkay.
 */
using sydetro.Type;
using sydetro.Wpf;
using sydetro.Wpf.Extension;
using sydetro.Wpf.Progressbar;
using sydetro.Wpf.Tool.BDEditor;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;



using static sydetro.Type.BD_DEFINE;

using WinDm = System.Windows.Media;



namespace sydetro.Wpf.Tool.BDEditor
{
    public partial class DrawEditor : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Each of the four alignment cases runs the same steps: GetOrderTotalitems orders the
        /// moved items against AllObjects, and each one's current position in AllObjects is
        /// appended to DataAfterIndexInfo. The list is not cleared first, and any other alignment
        /// value appends nothing.
        /// </summary>
        private void FuncActionCoreStepIndexAfterSave(MainDraw.Alignments Type, IOrderedEnumerable<ShapeEx> items, List<int> DataAfterIndexInfo)
        {
            List<sydetro.Type.EditorCommStruct> orderitems;
            switch (Type)
            {
                case MainDraw.Alignments.Forward:
                    orderitems = GetOrderTotalitems(LastDrawPanel.ScData.AllObjects, items);
                    foreach (var v in orderitems)
                        DataAfterIndexInfo.Add(LastDrawPanel.ScData.AllObjects.IndexOf(v));
                    break;
                case MainDraw.Alignments.FirstForward:
                    orderitems = GetOrderTotalitems(LastDrawPanel.ScData.AllObjects, items);
                    foreach (var v in orderitems)
                        DataAfterIndexInfo.Add(LastDrawPanel.ScData.AllObjects.IndexOf(v));
                    break;
                case MainDraw.Alignments.Backward:
                    orderitems = GetOrderTotalitems(LastDrawPanel.ScData.AllObjects, items);
                    foreach (var v in orderitems)
                        DataAfterIndexInfo.Add(LastDrawPanel.ScData.AllObjects.IndexOf(v));
                    break;
                case MainDraw.Alignments.FirstBackward:
                    orderitems = GetOrderTotalitems(LastDrawPanel.ScData.AllObjects, items);
                    foreach (var v in orderitems)
                        DataAfterIndexInfo.Add(LastDrawPanel.ScData.AllObjects.IndexOf(v));
                    break;
            }
        }
        /// <summary>
        /// Both arguments are cast to EditorCommStruct, so any other type throws. Slots are found
        /// by comparing GetObjectKey strings, and only the first match is replaced. When isRedo is
        /// true, the slot keyed like AfteritemEx receives BeforeitemEx; otherwise the slot keyed
        /// like BeforeitemEx receives AfteritemEx. If no key matches, the list is left unchanged.
        /// </summary>
        private void FuncActionModifyChange(bool isRedo, object AfteritemEx, object BeforeitemEx)
        {
            EditorCommStruct AfteritemExTemp = (EditorCommStruct)AfteritemEx;
            EditorCommStruct BeforeitemExTemp = (EditorCommStruct)BeforeitemEx;
            if (isRedo)
            {
                string AKey = GetObjectKey(AfteritemExTemp);
                for (int i = 0; i < LastDrawPanel.ScData.AllObjects.Count; i++)
                {
                    string IDKey = GetObjectKey(LastDrawPanel.ScData.AllObjects[i]);
                    if (IDKey == AKey)
                    {
                        LastDrawPanel.ScData.AllObjects[i] = BeforeitemExTemp;
                        break;
                    }
                }
            }
            else
            {
                string BKey = GetObjectKey(BeforeitemExTemp);
                for (int i = 0; i < LastDrawPanel.ScData.AllObjects.Count; i++)
                {
                    string IDKey = GetObjectKey(LastDrawPanel.ScData.AllObjects[i]);
                    if (IDKey == BKey)
                    {
                        LastDrawPanel.ScData.AllObjects[i] = AfteritemExTemp;
                        break;
                    }
                }
            }
        }
        public void ScreenDisplayRefresh(MainDraw mainDraw, BD_ScreenData ScData)
        {
            // The preview refresh is queued at ContextIdle priority, so it runs after the
            // dispatcher's pending higher-priority work. The null check sits inside the lambda
            // because the refresh runs later, on the dispatcher.
            ExtensionControl.BeginInvokeEx(mainDraw, new Action(() => { if (mainDraw != null) mainDraw.PreviewWindowsRefresh(); }), System.Windows.Threading.DispatcherPriority.ContextIdle, AggregateExceptionHandle.MessageNotDisplay);
        }
        /// <summary>
        /// 개체 명들 가져오기
        /// </summary>
        public List<NameValue> ObjectListDatas(System.Type CheckType)
        {
            // The result is empty when there is no active panel, no screen data or no objects, so
            // callers never receive null.
            List<NameValue> items = new List<NameValue>();
            if (LastDrawPanel == null) return items;
            BD_ScreenData ScData = LastDrawPanel.ScData;
            if (ScData == null) return items;
            if (ScData.AllObjects.Count == 0) return items;
            for (int i = 0; i < ScData.AllObjects.Count; i++)
            {
                EditorCommStruct item = ScData.AllObjects[i];
                System.Type type = item.GetType();
                // The runtime type must equal CheckType exactly, so subclasses of CheckType are
                // skipped.
                if (type != CheckType) continue;
                BD_GraphicsLayer GrpPanelInfoTemp = GetGraphicsLayerItem(item);
                // Objects without a graphics layer have no name or key to list, so they are
                // skipped.
                if (GrpPanelInfoTemp == null) continue;
                string keytext = GetKeyText(type);
                // The display text is the object name followed by the type's key text in
                // parentheses, for example "Lamp1" with key text "K" gives "Lamp1(K)". The value
                // is ObjectKey, and TAG keeps the whole layer for the caller.
                items.Add(new NameValue(GrpPanelInfoTemp.ObjectName + "(" + keytext + ")", GrpPanelInfoTemp.ObjectKey) { TAG = GrpPanelInfoTemp });
            }
            return items;
        }
        public EditorCommStruct CreateEditorCommStruct(HwCommStruct info, EditorCommStruct item)
        {
            // The style properties below are written to the layer of the CopyHwCommStruct result,
            // and that result is what gets returned.
            EditorCommStruct CopyItem = iasm.Convert.CopyHwCommStruct<EditorCommStruct>(item);
            BD_GraphicsLayer CopyItem_GrpPanelInfo = Target_GetGraphicsLayerItem(CopyItem);
            BD_GraphicsLayer SourceItem_GrpPanelInfo = null;
            // The source layer is chosen by exact runtime type: DrawInfo for BD_ScriptCommon and
            // Image for BD_PannelGroupInfo. For any other type of info, SourceItem_GrpPanelInfo
            // stays null before the assignments below, so info must be one of these two types.
            System.Type type = info.GetType();
            if (typeof(BD_ScriptCommon) == type)
            {
                BD_ScriptCommon script = info as BD_ScriptCommon;
                if (script != null) SourceItem_GrpPanelInfo = script.DrawInfo;
            }
            else if (typeof(BD_PannelGroupInfo) == type)
            {
                BD_PannelGroupInfo script = info as BD_PannelGroupInfo;
                if (script != null) SourceItem_GrpPanelInfo = script.Image;
            }
            // Seven style properties (point shapes, figure line and fill, outline, character and
            // background) are taken from the source layer.
            CopyItem_GrpPanelInfo.StartPointShape = SourceItem_GrpPanelInfo.StartPointShape;
            CopyItem_GrpPanelInfo.EndPointShape = SourceItem_GrpPanelInfo.EndPointShape;
            CopyItem_GrpPanelInfo.FigureLine = SourceItem_GrpPanelInfo.FigureLine;
            CopyItem_GrpPanelInfo.FigureFill = SourceItem_GrpPanelInfo.FigureFill;
            CopyItem_GrpPanelInfo.OutLine = SourceItem_GrpPanelInfo.OutLine;
            CopyItem_GrpPanelInfo.Char = SourceItem_GrpPanelInfo.Char;
            CopyItem_GrpPanelInfo.Background = SourceItem_GrpPanelInfo.Background;
            return CopyItem;
        }
        public void InitStyle()
        {
            // The ribbon is built and styled only the first time; later calls leave it as it is.
            if (TopRibbon == null)
            {
                TopRibbon = new System.Windows.Controls.Ribbon.Ribbon();
                switch (BDStyle)
                {
                    // The Black and Colorful styles keep the ribbon's default brushes; only
                    // Office2019White sets its own colors.
                    case BDStyles.Office2019Black:
                        break;
                    case BDStyles.Office2019Colorful:
                        break;
                    case BDStyles.Office2019White:
                        TopRibbon.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(0xFF, 0xEE, 0xEE, 0xF2));
                        TopRibbon.BorderBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(0xFF, 0x7B, 0x7B, 0x7B));
                        TopRibbon.CheckedBackground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.LightBlue);
                        TopRibbon.CheckedBorderBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.LightSlateGray);
                        TopRibbon.FocusedBackground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.LightSlateGray);
                        TopRibbon.FocusedBorderBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(0xFF, 0x5E, 0x5E, 0x5E));
                        break;
                }
            }
        }
        #region 트리뷰 초기화, 이벤트
        /// <summary>
        /// Raised after every double click on a tree node, carrying the project, node, screen,
        /// mouse arguments and the node's "type" tag.
        /// </summary>
        public event TreeViewInfoEventArgsHandler TreeViewMouseDoubleClickEvent;
        public event TreeViewitemCreateEventArgsHandler TreeViewitemCreateEvent;
        /// <summary>
        /// Raised on each tree selection change with the selected node and its "type" tag.
        /// </summary>
        public event SelectedItemChangedEventArgsHandler SelectedItemChangedEvent;
        /// <summary>
        /// Each icon is loaded only while its field is null, so repeated calls reuse images that
        /// are already loaded. icon_ScreenBaseSub and icon_ScreenBaseSubTop load the same "TP4_1"
        /// resource.
        /// </summary>
        private void InitTreeVIew()
        {
            if (icon_MainProjectRoot == null)
                icon_MainProjectRoot = new System.Windows.Media.Imaging.BitmapImage(new Uri(IconTreeLocation("TP1"), UriKind.RelativeOrAbsolute));
            if (icon_Project == null)
                icon_Project = new System.Windows.Media.Imaging.BitmapImage(new Uri(IconTreeLocation("TP2"), UriKind.RelativeOrAbsolute));
            if (icon_Screen == null)
                icon_Screen = new System.Windows.Media.Imaging.BitmapImage(new Uri(IconTreeLocation("TP3"), UriKind.RelativeOrAbsolute));
            if (icon_ScreenBase == null)
                icon_ScreenBase = new System.Windows.Media.Imaging.BitmapImage(new Uri(IconTreeLocation("TP4"), UriKind.RelativeOrAbsolute));
            if (icon_ScreenBaseSub == null)
                icon_ScreenBaseSub = new System.Windows.Media.Imaging.BitmapImage(new Uri(IconTreeLocation("TP4_1"), UriKind.RelativeOrAbsolute));
            if (icon_ScreenBaseSubTop == null)
                icon_ScreenBaseSubTop = new System.Windows.Media.Imaging.BitmapImage(new Uri(IconTreeLocation("TP4_1"), UriKind.RelativeOrAbsolute));
            if (icon_ScreenWindow == null)
                icon_ScreenWindow = new System.Windows.Media.Imaging.BitmapImage(new Uri(IconTreeLocation("TP5"), UriKind.RelativeOrAbsolute));
            if (icon_ScreenWindowSub == null)
                icon_ScreenWindowSub = new System.Windows.Media.Imaging.BitmapImage(new Uri(IconTreeLocation("TP5_1"), UriKind.RelativeOrAbsolute));
            if (icon_ResourceTable == null)
                icon_ResourceTable = new System.Windows.Media.Imaging.BitmapImage(new Uri(IconTreeLocation("TP6"), UriKind.RelativeOrAbsolute));
            if (icon_ResourceTableSub == null)
                icon_ResourceTableSub = new System.Windows.Media.Imaging.BitmapImage(new Uri(IconTreeLocation("TP6_1"), UriKind.RelativeOrAbsolute));
            if (icon_ImageLib_Default == null)
                icon_ImageLib_Default = new System.Windows.Media.Imaging.BitmapImage(new Uri(IconTreeLocation("library_tr_default"), UriKind.RelativeOrAbsolute));
            if (icon_ImageLib_Custom == null)
                icon_ImageLib_Custom = new System.Windows.Media.Imaging.BitmapImage(new Uri(IconTreeLocation("library_tr_custom"), UriKind.RelativeOrAbsolute));
            //MainTreeView 
            bdEditorTreeview1 = new BDEditorTreeview(iasm.Module.GetAppResource("", "프로젝트"), DrawEditorStyle.TreeViewBorderColor, DrawEditorStyle.TreeViewTitlerColor);
            // The tree control is created anew on every call, so these handlers are attached to
            // the new instance, which then replaces the hosted child.
            bdEditorTreeview1.ProjectTree.SelectedItemChanged += ProjectTree_SelectedItemChanged;
            bdEditorTreeview1.MouseRightButtonUp += BdEditorTreeview1_MouseRightButtonUp;
            bdEditorTreeview1.MouseDoubleClick += BdEditorTreeview1_MouseDoubleClick;
            eh_Treeview.Child = bdEditorTreeview1;
            // The old root's children are cleared before InitProjectTree replaces ProjectRootNode
            // with a fresh root.
            if (ProjectRootNode != null)
            {
                if (ProjectRootNode.Items.Count != 0)
                    ProjectRootNode.Items.Clear();
            }
            InitProjectTree();
        }
        private void InitProjectTree()
        {
            // TreeDebug follows Debugger.IsAttached and is passed to the root node, so its value
            // depends on whether a debugger is attached when the tree is built.
            TreeDebug = Debugger.IsAttached;
            ProjectRootNode = new TreeViewWithIcons() { IsExpanded = true, HeaderText2 = iasm.Module.GetAppResource("", "전체 프로젝트"), Icon = icon_MainProjectRoot, IconToolTip = "", NodeType = "root", TreeDebug = TreeDebug };
            // The "root" type tag is what SearchTreeNode and the click handlers compare against.
            ProjectRootNode.SetTag("type", "root");
            bdEditorTreeview1.ProjectTree.Items.Add(ProjectRootNode);
        }
        private void BdEditorTreeview1_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            TreeViewWithIcons node = bdEditorTreeview1.ProjectTree.SelectedItem as TreeViewWithIcons;
            if (node == null) return;
            // The node's tags supply its project, type string and screen. Tags a node does not
            // carry come back as null.
            BD_Project p = node.GetTag("project") as BD_Project;
            string treetype = node.GetTagString("type");
            BD_ScreenData LastScreenData = node.GetTag("screen") as BD_ScreenData;
            // Only nodes that carry a screen switch LastDrawPanel to that screen's MainDraw; other
            // nodes leave it unchanged.
            if (LastScreenData != null)
                LastDrawPanel = GetMainDraw(LastScreenData);
            if (treetype == "screenitem1" || treetype == "screenitem2")
            {
                OpenDocument_Screen(p, LastScreenData);
            }
            else if (treetype == "resoucetableitem")
            {
                // The resource table comes from LastResouceTableData, which the selection handler
                // sets when a "resoucetableitem" node is selected, not from this node's tags.
                OpenDocument_ResourceTable(p, LastResouceTableData);
            }
            // The event is raised for every node type, including nodes that opened no document,
            // and MenuCanExec then refreshes the menu state.
            if (TreeViewMouseDoubleClickEvent != null) TreeViewMouseDoubleClickEvent(this, new TreeViewInfoEventArgs() { Project = p, Treeitem = node, Screen = LastScreenData, MouseButtonInfo = e, TypeName = treetype });
            MenuCanExec();
        }
        private void ProjectTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            TreeViewWithIcons node = bdEditorTreeview1.ProjectTree.SelectedItem as TreeViewWithIcons;
            if (node == null) return;
            string typename = node.GetTagString("type");
            BD_Project p = node.GetTag("project") as BD_Project;
            BD_ScreenData s = node.GetTag("screen") as BD_ScreenData;
            // A node without a "screentype" tag is treated as a Drawing screen.
            BD_ScreenTypes screentype = BD_ScreenTypes.Drawing;
            if (node.GetTag("screentype") != null)
                screentype = (BD_ScreenTypes)node.GetTag("screentype");
            else
            {
                // The resource table is read only from nodes that carry no screentype tag and
                // whose type is "resoucetableitem".
                if (typename == "resoucetableitem")
                    LastResouceTableData = node.GetTag(ResourceTable_DataKey) as BD_ResouceTable;
            }
            // The last project and screen are overwritten only when the node carries them, so
            // selecting a folder-like node keeps the previous values. LastNodeType is always
            // updated.
            if (p != null) LastProjectData = p;
            if (s != null)
            {
                LastScreenData = s;
                LastScreenType = screentype;
            }
            LastNodeType = typename;
            if (SelectedItemChangedEvent != null) SelectedItemChangedEvent(this, new SelectedItemChangedEventArgs() { treeitem = node, typename = typename });
            // isProjectTreeSelected is true only while this MenuCanExec call runs.
            isProjectTreeSelected = true;
            MenuCanExec();
            isProjectTreeSelected = false;
        }
        /// <summary>
        /// Depth-first search that returns the first match. Each child is tested first, then its
        /// subtree, before the next sibling. If both the requested and the node's type and key
        /// values are non-empty, both must match; otherwise a type match or a key match alone is
        /// enough. The key test reads the tag named keyname and compares its value with keyname
        /// itself. Example: SearchTreeNode(root, "screenitem1") has an empty keyname, so the first
        /// node whose "type" tag is "screenitem1" is returned. With typename and keyname both
        /// empty, nothing matches and null is returned.
        /// </summary>
        public TreeViewWithIcons SearchTreeNode(TreeViewWithIcons treenode, string typename = "", string keyname = "")
        {
            TreeViewWithIcons ProjectData = null;
            for (int i = 0; i < treenode.Items.Count; i++)
            {
                // Children are cast directly, so every item under a searched node must be a
                // TreeViewWithIcons.
                TreeViewWithIcons treeItem = (TreeViewWithIcons)treenode.Items[i];
                string item_typename = treeItem.GetTagString("type");
                string item_keyname = treeItem.GetTagString(keyname);
                bool check_dual = false;
                if (item_typename != "" && typename != "" && item_keyname != "" && keyname != "")
                {
                    check_dual = true;
                }
                if (check_dual)
                {
                    if (item_typename == typename && item_keyname == keyname)
                    {
                        ProjectData = treeItem;
                        break;
                    }
                }
                else
                {
                    if (item_typename != "" && typename != "" && item_typename == typename)
                    {
                        ProjectData = treeItem;
                        break;
                    }
                    else if (item_keyname != "" && keyname != "" && item_keyname == keyname)
                    {
                        ProjectData = treeItem;
                        break;
                    }
                }
                // The subtree is searched only after the node itself fails to match, and a hit
                // there ends the loop.
                if (treeItem.Items.Count > 0)
                {
                    TreeViewWithIcons SubProjectData = SearchTreeNode(treeItem, typename, keyname);
                    if (SubProjectData != null)
                    {
                        ProjectData = SubProjectData;
                        break;
                    }
                }
            }
            return ProjectData;
        }
        public object SearchTreeNodeTAG(BD_Project PData, string Key)
        {
            // The search starts from the tree node stored in the project's "treeitem" tag and
            // passes Key as the type to match. The matched node's Tag is returned, or null when
            // the project node or the match is missing.
            TreeViewWithIcons Treeitem = (TreeViewWithIcons)PData.GetTag("treeitem");
            if (Treeitem == null) return null;
            TreeViewWithIcons ScreenData = SearchTreeNode(Treeitem, Key);
            if (ScreenData == null) return null;
            return ScreenData.Tag;
        }
        #endregion
        #region 복사, 붙이기 및 화면 전체 복사
        private bool ClipBoardisScreenData()
        {
            // CopyScreenDataName marks whole-screen copies; CopyDataName marks copies of
            // individual objects.
            return Clipboard.ContainsData(CopyScreenDataName);
        }
        public BD_ScreenTypes ClipBoardisScreenDataType()
        {
            // The clipboard is read only while TempClipBoardData is null; once it is set, the
            // cached value is returned even if the clipboard contents change. It returns None when
            // no screen copy can be read.
            if (TempClipBoardData == null) TempClipBoardData = Clipboard.GetData(CopyScreenDataName) as ClipShapeExItems;
            if (TempClipBoardData == null) return BD_ScreenTypes.None;
            return TempClipBoardData.ScData.ScreenType;
        }
        public ClipShapeExItems ClipBoardGETScreenData()
        {
            ClipShapeExItems ScreenData = null;
            // The clipboard is checked for the format before it is read, and "as" gives null when
            // the stored data is not a ClipShapeExItems.
            if (Clipboard.ContainsData(CopyScreenDataName))
                ScreenData = Clipboard.GetData(CopyScreenDataName) as ClipShapeExItems;
            return ScreenData;
        }
        public ClipShapeExItems ClipBoardItemGet()
        {
            ClipShapeExItems PresentationItem = null;
            // Clipboard read failures are reported in a message box, and null is returned instead
            // of the exception being rethrown.
            try
            {
                if (Clipboard.ContainsData(CopyDataName))
                    PresentationItem = Clipboard.GetData(CopyDataName) as ClipShapeExItems;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message + "복사 오류");
            }
            return PresentationItem;
        }
        public bool ClipBoardisObjectData()
        {
            return Clipboard.ContainsData(CopyDataName);
        }
        public void ClipBoardClear()
        {
            // This empties the whole system clipboard, not only the editor's formats.
            Clipboard.Clear();
        }
        public void ClipBoardProjectCloseCheckClear(int CurProjectHashCode)
        {
            // The clipboard is cleared when either the screen-copy format or the object-copy
            // format holds data whose ProjectHashCode equals the given code. Data from other
            // projects leaves the clipboard untouched.
            bool CheckClipBoardClear = false;
            if (ClipBoardisScreenData())
            {
                ClipShapeExItems clip = ClipBoardGETScreenData();
                if (clip != null)
                {
                    if (clip.ProjectHashCode == CurProjectHashCode)
                        CheckClipBoardClear = true;
                }
            }
            if (ClipBoardisObjectData())
            {
                ClipShapeExItems clip = ClipBoardItemGet();
                if (clip != null)
                {
                    if (clip.ProjectHashCode == CurProjectHashCode)
                        CheckClipBoardClear = true;
                }
            }
            if (CheckClipBoardClear) ClipBoardClear();
        }
        #endregion
        #region 화면 액션, 생성
        /// <summary>
        /// Raised by BD_ScreenDataNewCreate with NewCreate for each screen it builds.
        /// </summary>
        public event ScreenSettingEventArgsHandler ScreenChangeEvent;
        public BD_ScreenData BD_ScreenDataNewCreate(BD_ScreenTypes screentype)
        {
            // New screens start at 1024 by 768, and handlers of ScreenChangeEvent receive the
            // screen before it is returned.
            BD_ScreenData d = new BD_ScreenData();
            d.ScreenType = screentype;
            d.ScreenWidth = 1024f;
            d.ScreenHeight = 768f;
            if (ScreenChangeEvent != null) ScreenChangeEvent(this, new ScreenEventArgs(d, ScreenSettingTypes.NewCreate));
            return d;
        }
        public void ScreenCopyFunc(BD_Project project, BD_ScreenData Data)
        {

        }
        public void ScreenPasteFunc(BD_Project project, BD_ScreenData Data, bool isProjectHashCode)
        {
            if (isProjectHashCode)
            {
                //같은 프로젝트일때..

            }
            else
            {
                //다른 프로젝트일때..
            }
        }
        public void Trans_ScreenData(BD_Project Pdata, BD_ScreenData DrawData)
        {

        }
        public bool ScreenCounterMaxCheck(BD_ScreenData Pdata, BD_ScreenTypes type)
        {
            return false;
        }
        public bool CheckFullObjectData(BD_ScreenData Sdata, EditorCommStruct CopyData, bool isMeg = false)
        {
            return false;
        }
        #endregion
        #region 프로젝트 새로 생성
        public BD_Project NewProject()
        {
            BD_Project project = new BD_Project();
            // ProjectInit runs first so the project has resources and a unique name before it is
            // added to the tree. If adding fails, the cursor is reset and null is returned.
            ProjectInit(project);
            if (!NewProject(project))
            {
                this.Cursor = System.Windows.Forms.Cursors.Arrow;
                return null;
            }
            return project;
        }
        private void ProjectInit(BD_Project Pdata, string tmpDir = "")
        {
            // AllResource is created only when it is missing, so existing resources are kept.
            if (Pdata.AllResource == null)
                Pdata.AllResource = new BD_ResourceSetting();
            if (Pdata.ResoruceSetting != null)
            {
                // When a resource setting already exists, it is replaced by a fresh one holding a
                // single language from FindLanguageInfomation. DefaultLanguageIndex then becomes 0
                // because that list is not empty.
                Pdata.ResoruceSetting = new BD_ResourceTableSetting();
                var tmp = System_Drawing.FindLanguageInfomation(26);
                Pdata.ResoruceSetting.VectorFontTableLangInfos.Add(new BD_LanguageInfo() { Lang = tmp.LanguageName, LangCode = System_Drawing.FindLanguageInfomation(tmp.LanguageName).LanguageCode });
                if (Pdata.ResoruceSetting.VectorFontTableLangInfos.Count != 0)
                    Pdata.ResoruceSetting.DefaultLanguageIndex = 0;
                else
                    Pdata.ResoruceSetting.DefaultLanguageIndex = -1;
                BD_ResouceTable table = new BD_ResouceTable();
                // A new table key is one more than the largest existing key, or 1 when there are
                // no tables. For example, keys 1 and 3 give key 4 and display name "테이블_04",
                // because "00" pads to two digits.
                if (Pdata.AllResource.VectorFontTables.Count != 0)
                    table.Key = Pdata.AllResource.VectorFontTables.Max(data => data.Key) + 1;
                else table.Key = 1;
                table.DisplayName = "테이블_" + table.Key.ToString("00");
                if (Pdata.ResoruceSetting != null)
                {
                    // The new table gets one empty resource item for each configured language.
                    foreach (var v in Pdata.ResoruceSetting.VectorFontTableLangInfos)
                        table.Items.Add(new BD_ResourceItem() { Lang = v.Lang });
                }
                Pdata.AllResource.VectorFontTables.Add(table);
            }
            // Naming runs only when other projects exist; otherwise an empty name simply becomes
            // "newProject_1".
            if (ALLPROJECT.Count != 0)
            {
                if (Pdata.Info.ProjectName.IsNullOrEmpty())
                {
                    Pdata.Info.ProjectName = "newProject_1";
                }
                {
                    bool Check = false;
                    // Contains is a substring test, so a name like "newProject_1" also counts as
                    // taken when "newProject_10" exists.
                    var chkproject = ALLPROJECT.FindAll(data => data.Info.ProjectName.Contains(Pdata.Info.ProjectName));
                    if (chkproject.Count >= 1) Check = true;
                    if (Check)
                    {
                        // The numeric suffixes of all "newProject_" names are collected, and the
                        // smallest positive number not yet used is chosen. For example, existing
                        // names newProject_1, newProject_2 and newProject_4 give j = 3, so the
                        // name becomes "newProject_3".
                        var chknew = ALLPROJECT.FindAll(data => data.Info.ProjectName.Contains("newProject_"));
                        if (chknew.Count != 0)
                        {
                            List<int> NumberInfo = new List<int>();
                            foreach (var chk in chknew)
                            {
                                string Value = chk.Info.ProjectName.ReplaceEx("newProject_", "", false);
                                if (iasm.Identify.IsNumber(Value))
                                    NumberInfo.Add(Value.ToInteger());
                            }
                            if (NumberInfo.Count != 0)
                            {
                                int j = 1;
                                for (; ; )
                                {
                                    if (NumberInfo.Contains(j) == false)
                                    {
                                        break;
                                    }
                                    j++;
                                }
                                Pdata.Info.ProjectName = "newProject_" + j.ToString();
                            }
                            else
                            {
                                // When no project has a numeric suffix, a non-empty name is kept
                                // as it is, even if it matched an existing name.
                                if (Pdata.Info.ProjectName.IsNullOrEmpty())
                                    Pdata.Info.ProjectName = "newProject_1";
                            }
                        }
                        else
                        {
                            if (Pdata.Info.ProjectName.IsNullOrEmpty())
                                Pdata.Info.ProjectName = "newProject_1";
                        }
                    }
                    else
                    {

                    }
                }
            }
            else
            {
                if (Pdata.Info.ProjectName.IsNullOrEmpty())
                    Pdata.Info.ProjectName = "newProject_1";
            }
        }
        public bool NewProject(BD_Project project)
        {
            bool ret = false;

            // Each new project gets a fresh GUID as its key. The return value is AddProjectTree's
            // result, while the start-project and change-tracking steps still run when it fails.
            project.Info.ProjectKey = Guid.NewGuid().ToString();
            ret = AddProjectTree(project);
            SetStartProject(project, false);
            // ClearChanged followed by SetChanged records a single NewCreate change entry.
            // SaveProjectProcess returns early for unchanged projects through its AnyChanged
            // checks.
            project.ClearChanged();
            project.SetChanged("NewCreate", "1", "1");
            if (project.AnyChanged)
            {
            }
            return ret;
        }
        #endregion
        #region 프로젝트 저장
        public bool SaveProject(BD_Project project, bool ShowMessage, bool Checkvalidate = false)
        {
            // A Normal save that is not a save-as, so it uses the stored location when one exists.
            return SaveProjectProcess(project, ShowMessage, false, Checkvalidate, ProjectSaveType.Normal);
        }
        public bool SaveAsProject(BD_Project project, bool ShowMessage, bool Checkvalidate = false, bool isSaveAs = true)
        {
            // isSaveAs defaults to true; passing false makes this the same as SaveProject.
            return SaveProjectProcess(project, ShowMessage, isSaveAs, Checkvalidate, ProjectSaveType.Normal);
        }
        /// <summary>
        /// Returns true once a save has been started, not when it has finished. The outcome is
        /// written to isSaveOkay by the worker. False means the user declined, the project was
        /// unchanged, no path could be chosen, or an AutoSave had no location.
        /// </summary>
        public bool SaveProjectProcess(BD_Project project, bool ShowMessage, bool isSaveAs, bool Checkvalidate, ProjectSaveType SaveType = ProjectSaveType.Normal)
        {
            bool ret = false;
            bool SaveAsQuestion = false;
            string file_path;
            if (isSaveAs)
            {
                switch (SaveType)
                {
                    case ProjectSaveType.Normal:
                        // For a Normal save-as, the user must confirm before anything else
                        // happens. An AutoSave save-as gets no prompt here and returns false when
                        // the path is chosen.
                        if (MessageBoxEx.Show("'" + project.Info.ProjectName + "' " + iasm.Module.GetAppResource("", "다른 이름으로 저장 하시겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) != System.Windows.Forms.DialogResult.Yes) return ret;
                        SaveAsQuestion = true;
                        break;
                }
            }
            else
            {
                // Without a saved location, a changed project always prompts for a Normal save,
                // even when ShowMessage is false. AutoSave falls through and returns false later.
                if (project.Info.ProjectLocation.IsNullOrEmpty())
                {
                    switch (SaveType)
                    {
                        case ProjectSaveType.Normal:
                            if (!project.AnyChanged) return ret;
                            if (SaveType == ProjectSaveType.AutoSave) return ret;
                            if (MessageBoxEx.Show(project.Info.ProjectName + " " + iasm.Module.GetAppResource("", "저장 하시겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) != System.Windows.Forms.DialogResult.Yes)
                            {
                                return ret;
                            }
                            break;
                    }

                }
                else
                {
                    switch (SaveType)
                    {
                        case ProjectSaveType.Normal:
                            // With a known location, both save types return early when nothing
                            // changed and prompt only when ShowMessage is true.
                            if (!project.AnyChanged) return ret;
                            if (ShowMessage)
                            {
                                if (MessageBoxEx.Show(project.Info.ProjectName + " " + iasm.Module.GetAppResource("", "저장 하시겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) != System.Windows.Forms.DialogResult.Yes)
                                {
                                    return ret;
                                }
                            }
                            break;
                        case ProjectSaveType.AutoSave:
                            if (!project.AnyChanged) return ret;
                            if (ShowMessage)
                            {
                                if (MessageBoxEx.Show(iasm.Module.GetAppResource("", "자동 저장") + "[" + project.Info.ProjectName + "] " + iasm.Module.GetAppResource("", "저장 하시겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) != System.Windows.Forms.DialogResult.Yes)
                                {
                                    return ret;
                                }
                            }
                            break;
                    }
                }
            }
            // The trimmed stored location is the target path unless the dialog below replaces it.
            file_path = project.Info.ProjectLocation.ToTrim();

            switch (SaveType)
            {
                case ProjectSaveType.Normal:
                    // A file dialog is needed only for save-as or when no location is stored yet.
                    // Its file name defaults to the project name, so an empty name returns false
                    // before the dialog is shown.
                    if (isSaveAs || project.Info.ProjectLocation.IsNullOrEmpty())
                    {
                        System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
                        sfd.Title = iasm.Module.GetAppResource("", "프로젝트를 저장 하세요.");
                        sfd.FileName = project.Info.ProjectName;
                        // The dialog starts in the folder of the current location when one exists.
                        if (file_path != "") sfd.InitialDirectory = iasm.File.GetFilePath(project.Info.ProjectLocation);
                        sfd.Filter = "Graphics Display View File|*GDV";
                        if (sfd.FileName.ToTrim() == "") return false;
                        if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            // ".GDV" is appended to the chosen name, so choosing "Plant" gives
                            // "Plant.GDV". The location is updated before the save runs.
                            file_path = sfd.FileName + ".GDV";
                            if (project.Info.ProjectName.IsNullOrEmpty()) project.Info.ProjectName = iasm.File.GetFileOnlyName(file_path);
                        }
                        else
                        {
                            return false;
                        }
                        project.Info.ProjectLocation = file_path;
                    }
                    if (SaveAsQuestion) { }
                    break;
                case ProjectSaveType.AutoSave:
                    // AutoSave never opens a dialog, so it gives up when it would need one.
                    if (isSaveAs || project.Info.ProjectLocation.IsNullOrEmpty())
                    {
                        return ret;
                    }
                    break;
            }
            // isSaveOkay and SaveDatainfo are single fields shared with the worker, so they always
            // describe the most recent save request. isSaveOkay stays false unless SaveCore
            // succeeds.
            isSaveOkay = false;
            SaveDatainfo = new SaveDatainfos()
            {
                project = project,
                filename = file_path,
                ShowMessage = ShowMessage,
                isSaveAs = isSaveAs,
                Checkvalidate = Checkvalidate,
                SaveType = SaveType
            };
            switch (SaveType)
            {
                case ProjectSaveType.Normal:
                    // For Normal saves, the worker starts from the progress bar's ContentRendered
                    // event, so the save begins only after the bar's content has rendered.
                    SaveProgressBar = new ProgressBar_Single(iasm.Module.GetAppResource("", "저장중..."), false, true, 0, 1, 0, true);
                    SaveProgressBar.ContentRendered += SaveProgressBar_ContentRendered;
                    SaveProgressBar.SimepleSetting(System.Windows.Media.Brushes.Gray,
                           System.Windows.Media.Brushes.Black,
                           new Thickness(1),
                           System.Windows.Media.Brushes.White);
                    ExtensionControl.InvokeEx(this, () =>
                    {
                        SaveProgressBar.UpdateLayout();
                        iasm.Process.Sleep(500);
                    }, AggregateExceptionHandle.MessageNotDisplay);
                    break;
                // AutoSave skips the progress bar and starts the worker at once.
                case ProjectSaveType.AutoSave: CoreSaveTDoWork(); break;
            }
            ret = true;
            return ret;
        }
        private void SaveProgressBar_ContentRendered(object sender, EventArgs e)
        {
            // Starts the background save once the progress bar has rendered.
            CoreSaveTDoWork();
        }
        private void CoreSaveTDoWork()
        {
            // A new worker is created on every call, so IsBusy is false here and RunWorkerAsync
            // always runs. When the worker is started from the UI thread,
            // Thread_RunWorkerCompleted is raised back on that thread.
            BackgroundWorker bw = new BackgroundWorker();
            bw.RunWorkerCompleted += Thread_RunWorkerCompleted;
            bw.DoWork += Thread_DoWork;
            if (!bw.IsBusy) bw.RunWorkerAsync();
        }
        private void Thread_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread. SaveCore receives the stored request, and its result is
            // kept in isSaveOkay. An exception thrown here is passed to RunWorkerCompleted, and
            // isSaveOkay keeps the false value set before the save started.
            isSaveOkay = SaveCore(SaveDatainfo);
        }
        #endregion
    }
}
