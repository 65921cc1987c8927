/*
 * Edits a project's tag groups in WPF through three views: a tree of groups, a grid of tags for
 * the chosen group, and a grid of screen objects that use a chosen tag. Load builds the columns
 * and the tree, and each change of tree selection runs GroupRefresh. GroupRefresh fills the shared
 * row collection, giving editable groups one row per possible tag ID up to TagRowMaxCounter so
 * that a row's position equals its tag ID. It then recounts references by scanning every screen
 * object's address properties and puts a fresh AutoFillAdorner over the grid. The adorner performs
 * cell edits, drag auto-fill, cut, paste, delete and undo or redo on the rows, and reports each
 * changed row through PropertyChangeEvent. The handler that GroupRefresh installs on that event is
 * where row changes reach the group's TagItem list, matched by TagID equal to the row Index, while
 * the group commands change both the tree nodes and Data.AllTagList.
 */
using sydetro;
using sydetro.Type;
using sydetro.Wpf;
using sydetro.Wpf.Extension;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace ClientSolution
{
    public partial class UserTagSetting : UserControl
    {
        /// <summary>
        /// Tag container taken from the ProjectData in Load. Its AllTagList holds the groups, and
        /// GroupKey is the value that tree nodes and grid rows use to find their group in it.
        /// </summary>
        LibrarySolution.TagDataList Data;

        /// <summary>
        /// Evaluated while the control is being constructed, so the application's main window must
        /// already be set. A null ClientMain leaves this null, and any object that is not a
        /// MainWindow makes the cast throw. It supplies the tree icon and the jump to a referenced
        /// object.
        /// </summary>
        MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;

        /// <summary>
        /// Project passed to Load. Its screens are scanned for tag references, and it is handed to
        /// the address dialog and to each new adorner.
        /// </summary>
        LibrarySolution.ProjectData Pdata;

        /// <summary>
        /// Replaced on every GroupRefresh by one bound to the newly shown group. It is added back
        /// to the adorner layer when the control becomes visible again.
        /// </summary>
        AutoFillAdorner MainAutoFillAdorner;

        /// <summary>
        /// Single root node placed in the tree. Its children are one node per group, each holding
        /// its TagData in Tag. The root has no Tag, and the context menu uses that to offer only
        /// "new group" on it.
        /// </summary>
        TreeViewWithIcons MainTree = new TreeViewWithIcons();
        /// <summary>
        /// Row collection bound to datagridview and handed to the adorner as Items. GroupRefresh
        /// clears and refills this same instance instead of replacing it, so the grid and the
        /// adorner keep pointing at the same rows.
        /// </summary>
        ObservableCollection<DataGridTagInfo> DataGridTagInfos = new ObservableCollection<DataGridTagInfo>();

        /// <summary>
        /// Cleared on the first visibility change, so the first show skips the reference recount
        /// and later shows recount the selected group.
        /// </summary>
        bool isFirstLoad = true;

        /// <summary>
        /// Rows of the reference grid. Click clears it and GetReferData fills it.
        /// </summary>
        ObservableCollection<RefInfo> RefInfos = new ObservableCollection<RefInfo>();
        List<RefCountClass> RefCount = new List<RefCountClass>();

        /// <summary>
        /// Row Index to select after the next GroupRefresh, or -1 for none. SelectTagData sets it
        /// just before selecting a tree node, and GroupRefresh resets it to -1 once it has used it.
        /// </summary>
        int SelectIndexKey = -1;

        /// <summary>
        /// Key/value store behind SetTag and GetTag. It is created on the first SetTag or GetTag
        /// call, and the attribute keeps it out of XML serialization.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public SortedList<string, object> TagLists = null;

        /// <summary>
        /// Number of grid rows built for an editable group; tags whose TagID is this value or
        /// higher get no row. SET_COMMON_TAG_COUNTERMAX can replace the default 1000, and the new
        /// value applies at the next GroupRefresh.
        /// </summary>
        int TagRowMaxCounter = 1000;
        /// <summary>
        /// Group limit, checked as AllTagList.Count &lt;= TagGroupMaxCounter before adding or
        /// pasting. The count includes the system group, and with the default 8 an add is still
        /// offered when 8 groups exist.
        /// </summary>
        int TagGroupMaxCounter = 8;
        /// <summary>
        /// Suffix for "NewGroup" names. It only grows, so each new group made in this control's
        /// lifetime gets a different number, even after groups have been removed.
        /// </summary>
        int NewGroupCount = 0;

        /// <summary>
        /// Group stored by the copy command and used as the paste source. While it is null, the
        /// paste entry is left out of the context menu.
        /// </summary>
        LibrarySolution.TagData CopyData = null;

        /// <summary>
        /// Header height passed to every column header. The adorner also treats cells whose top
        /// lies above this height as hidden under the header.
        /// </summary>
        private static double DataGridHeaderHeight = 15;

        public UserTagSetting()
        {
            InitializeComponent();

            // Visibility changes attach or detach the adorner and refresh the reference counts of
            // the shown group.
            this.IsVisibleChanged += UserTagSetting_IsVisibleChanged;
        }

        /// <summary>
        /// 화면이 보일때 자동 채우기 Adorner를 붙이고 참조 개수를 다시 계산하는 함수입니다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserTagSetting_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Looked up on every change because it can be null until the control sits under an
            // adorner decorator.
            AdornerLayer layer = AdornerLayer.GetAdornerLayer(this);

            // NewValue is the new IsVisible value; true means the control has just been shown.
            if (e.NewValue.ToBool())
            {
                try
                {
                    if (layer != null)
                    {
                        // Puts back the adorner of the group still shown, so the selection frame
                        // and fill handle are drawn again.
                        if (MainAutoFillAdorner != null) layer.Add(MainAutoFillAdorner);
                    }

                    if (isFirstLoad)
                    {
                        isFirstLoad = false;
                    }
                    else
                    {
                        // Recounts only when a node is selected, finding the group by the selected
                        // node's GroupKey. Any exception in this branch, such as the null Tag of
                        // the root node, is swallowed by the empty catch and ends the handler
                        // without a recount.
                        if (tr.SelectedItem != null)
                        {
                            LibrarySolution.TagData TAgSubitem = null;

                            for (int i = 0; i < Data.AllTagList.Count; i++)
                            {
                                if (Data.AllTagList[i].GroupKey == ((tr.SelectedItem as TreeViewWithIcons).Tag as LibrarySolution.TagData).GroupKey)
                                {
                                    TAgSubitem = Data.AllTagList[i];
                                    break;
                                }
                            }

                            // A selected node whose group is no longer in AllTagList leaves the
                            // counts as they are.
                            if (TAgSubitem == null) return;

                            // The splash stays up until the queued recount below has finished.
                            MainLoading.IsSplashScreenShown = true;

                            // The recount is queued at ContextIdle priority, below rendering, so
                            // the splash can appear before the full project scan runs. The action
                            // hides the splash at its end.
                            this.BeginInvokeEx(new Action(() =>
                            {
                                // Counts are zeroed first because the loop below adds with +=;
                                // without this, rows that lost their references would keep their
                                // old values.
                                foreach (var item in DataGridTagInfos) item.RefCount = 0;

                                var addressdatas = DeviceAddressDatas();
                                // Each entry's IndexKey is a TagID and therefore a row position.
                                // Entries outside the rows are skipped, for example IndexKey 1200
                                // with 1000 rows. Several entries for one tag add up, one per
                                // referencing object per screen.
                                foreach (var refitem in GetReferDataCount(TAgSubitem.GroupKey, addressdatas))
                                    if (refitem.IndexKey >= 0 && refitem.IndexKey < DataGridTagInfos.Count) DataGridTagInfos[refitem.IndexKey].RefCount += refitem.ReferCount;

                                MainLoading.IsSplashScreenShown = false;
                            }), DispatcherPriority.ContextIdle, AggregateExceptionHandle.Ignore);
                        }
                    }
                }
                catch
                {
                }
            }
            else
            {
                // On hide, removes the adorners the layer holds for this control, so nothing stays
                // drawn over other views.
                if (layer != null)
                {
                    Adorner[] adorners = layer.GetAdorners(this);
                    if (adorners != null)
                    {
                        for (int i = 0; i < adorners.Length; i++) layer.Remove(adorners[i]);
                    }
                }
            }
        }

        /// <summary>
        /// 태그 설정 화면을 구성하는 함수입니다.
        /// </summary>
        /// <param name="m_Pdata"></param>
        public void Load(LibrarySolution.ProjectData m_Pdata)
        {
            // Must run before the other members are used, because they read Pdata and Data. Each
            // call adds the grid columns, the tree root and the tree handlers again.
            Pdata = m_Pdata;
            Data = m_Pdata.AllTag;

            // Column order matters. The adorner treats DisplayIndex 0 as name, 1 as type, 2 as
            // address and 3 as description, and these four columns have reordering turned off so
            // those positions hold.
            var nameColumn = new DataGridTextColumn();
            nameColumn.CanUserReorder = false;
            nameColumn.CanUserSort = false;
            // Header texts come from the application resources, with the Korean text as the
            // fallback.
            nameColumn.HeaderTemplate = DataGridFunc.CreateHeader(iasm.Module.GetAppResource("__SYS_0035", "이름"), 150, DataGridHeaderHeight);
            nameColumn.Binding = new Binding("Name");
            datagridview.Columns.Add(nameColumn);

            // Type is stored as a string: "0" shows as BIT and "1" as Word. Placeholder rows hold
            // "-1", which matches neither entry and shows as blank.
            var typeColumn = new DataGridComboBoxColumn();
            typeColumn.CanUserReorder = false;
            typeColumn.CanUserSort = false;
            typeColumn.HeaderTemplate = DataGridFunc.CreateHeader(iasm.Module.GetAppResource("__SYS_0877", "타입"), 60, DataGridHeaderHeight);
            var typeBinding = new Binding("Type");
            typeBinding.Mode = BindingMode.TwoWay;
            // The PropertyChanged trigger pushes the combo box choice into Type as soon as the
            // choice changes, not when focus leaves.
            typeBinding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            typeBinding.ValidatesOnExceptions = true;
            typeBinding.NotifyOnValidationError = true;
            typeColumn.SelectedValueBinding = typeBinding;
            typeColumn.SelectedValuePath = "AddressId";
            typeColumn.DisplayMemberPath = "AddressName";
            typeColumn.ItemsSource = new AddressTransTypeCollection();
            datagridview.Columns.Add(typeColumn);

            // The cell displays the Device text. Editing shows an address box whose button runs
            // AddressClick and whose text box, named "_textbox", the adorner reads on commit.
            var addressColumn = new DataGridTemplateColumn();
            addressColumn.CanUserReorder = false;
            addressColumn.CanUserSort = false;
            addressColumn.HeaderTemplate = DataGridFunc.CreateHeader(iasm.Module.GetAppResource("__SYS_0037", "주소"), 100, DataGridHeaderHeight);
            addressColumn.SetValue(DataGridTemplateColumn.CellEditingTemplateProperty, DataGridFunc.CreateAddressBox("Device", new RoutedEventHandler(AddressClick)));
            addressColumn.SetValue(DataGridTemplateColumn.CellTemplateProperty, DataGridFunc.CreateTextBlock("Device", TextAlignment.Center));
            // Copying an address cell gives CopyDeviceAddress, the "channel:station:code:address"
            // form that Fucn_Paste recognises by its three colons.
            addressColumn.ClipboardContentBinding = new Binding("CopyDeviceAddress");
            datagridview.Columns.Add(addressColumn);

            var descColumn = new DataGridTextColumn();
            descColumn.CanUserReorder = false;
            descColumn.CanUserSort = false;
            descColumn.HeaderTemplate = DataGridFunc.CreateHeader(iasm.Module.GetAppResource("__SYS_0032", "설명"), 220, DataGridHeaderHeight);
            descColumn.Binding = new Binding("Desc");
            datagridview.Columns.Add(descColumn);

            // Shows the count set by GroupRefresh or by the Detail button; the grid never writes
            // it.
            var refCountColumn = new DataGridTemplateColumn();
            refCountColumn.HeaderTemplate = DataGridFunc.CreateHeader(iasm.Module.GetAppResource("__SYS_1780", "참조개수"), 100, DataGridHeaderHeight);
            refCountColumn.CellTemplate = DataGridFunc.CreateDefault("RefCount", new Thickness(2));
            datagridview.Columns.Add(refCountColumn);

            var refViewColumn = new DataGridTemplateColumn();
            refViewColumn.CanUserReorder = false;
            refViewColumn.CanUserSort = false;
            refViewColumn.HeaderTemplate = DataGridFunc.CreateHeader(iasm.Module.GetAppResource("__SYS_1781", "참조보기"), 100, DataGridHeaderHeight);
            var refViewTemplate = new DataTemplate();
            var refViewButton = new FrameworkElementFactory(typeof(Button));
            refViewButton.SetValue(ContentControl.ContentProperty, "Detail");
            refViewButton.SetValue(FrameworkElement.MarginProperty, new Thickness(0.5));
            refViewButton.SetValue(Control.FontSizeProperty, 10d);
            // Registered with handledEventsToo, so Click runs even when another handler has
            // already marked the routed click handled.
            refViewButton.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(Click), true);
            refViewTemplate.VisualTree = refViewButton;
            refViewColumn.CellTemplate = refViewTemplate;
            datagridview.Columns.Add(refViewColumn);

            MainTree.Header = iasm.Module.GetAppResource("__SYS_1782", "태그 그룹");
            MainTree.IsExpanded = true;

            #region 시스템 태그 불러오기

            // The system group is rebuilt from the target machine's system tag file on every Load
            // and replaces any system group stored in the project.
            if (!Pdata.TargetMachine.SystemTagFileName.IsNullOrEmpty())
            {
                ReadXMLResult result = sydetro.iasm.Xml.ReadXML(LibrarySolution.PROJECTDEFINE.AppSystemTagPath + Pdata.TargetMachine.SystemTagFileName, typeof(LibrarySolution.SystemTagData));

                if (result.isSuccess)
                {
                    // Only the first System group found is removed, so the list ends with just the
                    // group inserted below as long as it held at most one before.
                    if (Data.AllTagList.Exists(data => data.TagType == LibrarySolution.TagDataType.System))
                        Data.AllTagList.RemoveAt(Data.AllTagList.FindIndex(data => data.TagType == LibrarySolution.TagDataType.System));

                    var systemtag = result.result as LibrarySolution.SystemTagData;

                    // A file without tags leaves the old system group removed and adds none.
                    if (systemtag.TagItem.Count != 0)
                    {
                        var systemgroup = new LibrarySolution.TagData();
                        systemgroup.TagType = LibrarySolution.TagDataType.System;
                        systemgroup.GroupName = iasm.Module.GetAppResource("__SYS_1134", "시스템");
                        // Key 0 and position 0 make the system group the first tree node. Its tag
                        // list is used as read from the file, without ordering by TagID.
                        systemgroup.GroupKey = 0;
                        systemgroup.TagItem = systemtag.TagItem;

                        Data.AllTagList.Insert(0, systemgroup);
                    }
                }
            }

            #endregion

            // Adds one child node per group in list order, with Tag set to the group object and
            // the header text blocks other than the name hidden. Unlike NewGroupDataAdd, no rename
            // or key handlers are attached to these nodes.
            foreach (var group in Data.AllTagList)
            {
                var treeitem = new TreeViewWithIcons();
                treeitem.Icon = main.trimg_ScreenBase;
                treeitem.HeaderText2 = group.GroupName;
                treeitem.textBlock1.Visibility = Visibility.Collapsed;
                treeitem.textBlock3.Visibility = Visibility.Collapsed;
                treeitem.textBlock4.Visibility = Visibility.Collapsed;
                treeitem.Tag = group;

                MainTree.Items.Add(treeitem);
            }

            tr.Items.Add(MainTree);
            tr.PreviewMouseRightButtonUp += tr_PreviewMouseRightButtonUp;
            tr.SelectedItemChanged += tr_SelectedItemChanged;
            tr.PreviewKeyDown += tr_PreviewKeyDown;

            #region 참조 정보 그리드

            // Columns of the reference grid: location text, object key, object kind and a button
            // that jumps to the object.
            var locationColumn = new DataGridTemplateColumn();
            locationColumn.HeaderTemplate = DataGridFunc.CreateHeader(iasm.Module.GetAppResource("__SYS_1783", "위치"), 200, DataGridHeaderHeight);
            locationColumn.CellTemplate = DataGridFunc.CreateDefault("Location", new Thickness(2));
            datagridref.Columns.Add(locationColumn);

            var idColumn = new DataGridTemplateColumn();
            idColumn.HeaderTemplate = DataGridFunc.CreateHeader(iasm.Module.GetAppResource("__SYS_0565", "오브젝트ID"), 100, DataGridHeaderHeight);
            idColumn.CellTemplate = DataGridFunc.CreateDefault("ID", new Thickness(2));
            datagridref.Columns.Add(idColumn);

            var kindColumn = new DataGridTemplateColumn();
            kindColumn.HeaderTemplate = DataGridFunc.CreateHeader(iasm.Module.GetAppResource("__SYS_0849", "종류"), 50, DataGridHeaderHeight);
            kindColumn.CellTemplate = DataGridFunc.CreateDefault("Name", new Thickness(2));
            datagridref.Columns.Add(kindColumn);

            var moveColumn = new DataGridTemplateColumn();
            moveColumn.CanUserReorder = false;
            moveColumn.CanUserSort = false;
            var moveTemplate = new DataTemplate();
            var moveButton = new FrameworkElementFactory(typeof(Button));
            moveButton.SetValue(ContentControl.ContentProperty, ">>");
            moveButton.SetValue(FrameworkElement.MarginProperty, new Thickness(0.5));
            moveButton.SetValue(Control.FontSizeProperty, 10d);
            // Registered with handledEventsToo like the Detail button; ClickRefMove reads the
            // RefInfo from the button's DataContext.
            moveButton.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(ClickRefMove), true);
            moveTemplate.VisualTree = moveButton;
            moveColumn.CellTemplate = moveTemplate;
            moveColumn.HeaderTemplate = DataGridFunc.CreateHeader(iasm.Module.GetAppResource("__SYS_0101", "이동"), 60, DataGridHeaderHeight);
            datagridref.Columns.Add(moveColumn);

            // Bound once; later searches change RefInfos in place.
            datagridref.ItemsSource = RefInfos;

            #endregion
        }

        /// <summary>
        /// 주소 입력 창을 띄워 태그의 주소를 설정하는 함수입니다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddressClick(object sender, RoutedEventArgs e)
        {
            // The button's DataContext is the grid row, so item is the live row object and not a
            // copy.
            var item = ((FrameworkElement)sender).DataContext as DataGridTagInfo;
            // Snapshot taken before any change; it becomes the before-state of the undo record.
            var beforeitem = item.CloneObject() as DataGridTagInfo;

            var frm = new LibrarySolution.FrmAddrDeviceSettingEx();
            if (LibrarySolution.PROJECTDEFINE.ClientMain != null) frm.main = ((MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain).CONFIG;
            frm.isTagEnable = false;

            var device = new LibrarySolution.DeviceAddress();
            // The dialog is preset only when the row already has an address text; otherwise it
            // starts from an empty DeviceAddress.
            if (!item.Device.IsNullOrEmpty())
            {
                device.ChannelNo = item.ChannelNo;
                device.StationNo = item.StationNo;
                device.DevCode = item.DevCode;
                device.DevAddress = item.DeviceAddress;
            }

            // Type decides the allowed areas: "0" allows bit areas only, and "1" allows word,
            // double word, float and double areas. Any other value, such as the "-1" of an unused
            // row, returns without opening the dialog.
            if (item.Type == "0")
                frm.Load(Pdata, device, new List<LibrarySolution.DeviceCodeArea>() { LibrarySolution.DeviceCodeArea.Bit });
            else if (item.Type == "1")
                frm.Load(Pdata, device, new List<LibrarySolution.DeviceCodeArea>() { LibrarySolution.DeviceCodeArea.Word, LibrarySolution.DeviceCodeArea.DWord, LibrarySolution.DeviceCodeArea.Float, LibrarySolution.DeviceCodeArea.Double });
            else
                return;

            // Only an OK result changes the row.
            if (frm.ShowDialog() == true)
            {
                item.ChannelNo = frm.Data.ChannelNo;
                item.StationNo = frm.Data.StationNo;
                // DevCode is read from the dialog's current item, while the other fields come from
                // its Data.
                item.DevCode = frm.m_Curitem.devCode;
                item.DeviceAddress = frm.Data.DevAddress;
                // Device is assigned after the numeric fields because its setter builds
                // CopyDeviceAddress from them. Assigned first, the copy string would carry the
                // previous address.
                item.Device = LibrarySolution.AddressFunc.GetAddressDisplay(Pdata, item.ChannelNo, item.StationNo, item.DevCode, item.DeviceAddress);

                // Records an Update undo step holding clones of the row before and after. Because
                // isEvent is true, the after-clone is also sent as an Update event, which the
                // GroupRefresh handler writes into the group's TagItem list. This needs an
                // adorner, which exists only after a GroupRefresh has run.
                MainAutoFillAdorner.FirePropertyChangeEvent(new AutoFillAdorner.RedoUndoClass() { Type = ActionType.Update, Item = new AutoFillAdorner.CopyDataClass() { CurrentItem = new List<DataGridTagInfo>() { item.CloneObject() as DataGridTagInfo }, BeforeItem = new List<DataGridTagInfo>() { beforeitem } } }, true);
            }
        }

        /// <summary>
        /// 선택한 태그를 참조하는 오브젝트 목록을 보여주는 함수입니다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Click(object sender, RoutedEventArgs e)
        {
            var item = ((FrameworkElement)sender).DataContext as DataGridTagInfo;

            // Earlier results are cleared even when the search below is skipped.
            if (RefInfos.Count != 0) RefInfos.Clear();

            // Unnamed rows, and rows whose address fails CheckAddressDataOnlyAddress, get no
            // search and no message.
            if (!item.Name.IsNullOrEmpty())
            {
                // Runs in list mode, which also sets the row's RefCount and reports the number of
                // objects found.
                if (LibrarySolution.AddressFunc.CheckAddressDataOnlyAddress(Pdata, item.DevCode, item.ChannelNo, item.DeviceAddress))
                    GetReferData(item.GroupKey, item.Index, item, false);
            }
        }

        /// <summary>
        /// 모든 화면에서 태그를 참조하는 오브젝트를 찾는 함수입니다.
        /// </summary>
        /// <param name="GroupKey"></param>
        /// <param name="IndexKey"></param>
        /// <param name="obj"></param>
        /// <param name="isOnlyCount"></param>
        public void GetReferData(int GroupKey, int IndexKey, DataGridTagInfo obj, bool isOnlyCount = false)
        {
            // Only used when isOnlyCount is true.
            int count = 0;

            // Visits every object on every screen. Each object is cast to HwCommStruct, and its
            // properties typed as AddressData are gathered into properties.
            for (int i = 0; i < Pdata.AllScreens.Count; i++)
            {
                var screen = Pdata.AllScreens[i];

                for (int j = 0; j < screen.AllObjects.Count; j++)
                {
                    var hwobject = (HwCommStruct)screen.AllObjects[j];
                    var properties = new List<PropertyTypeList>();
                    COMMDEFINE.GetPropertyListByType(properties, hwobject, typeof(LibrarySolution.AddressData), true);

                    for (int p = 0; p < properties.Count; p++)
                    {
                        // Skips empty entries and properties that hold no AddressData or no
                        // Device.
                        if (properties[p] == null) continue;

                        var address = (LibrarySolution.AddressData)properties[p].Target;
                        if (address == null || address.Device == null) continue;

                        // Only addresses that point at a tag count, and only when both the group
                        // key and the tag ID match.
                        if (address.Device.UseTag)
                        {
                            if (GroupKey == address.Device.TagGroupKey && IndexKey == address.Device.TagID)
                            {
                                var rr = new RefInfo();
                                rr.Screen = screen;
                                // The object key is read from the object's GraphicLayer property;
                                // the location shown is the screen title followed by the screen
                                // number.
                                rr.ObjectKey = (hwobject[hwobject.GetProperty("GraphicLayer", false).Field] as LibrarySolution.GraphicsLayer).ObjectKey;
                                rr.Location = screen.ScreenTitle + " " + screen.ScreenNo.ToString();
                                rr.ID = rr.ObjectKey.ToString();
                                rr.Name = LibrarySolution.ObjectFunc.GetObjectType(screen.AllObjects[j]);

                                // An object is listed once per screen even when several of its
                                // addresses use the tag. In count-only mode RefInfos does not
                                // grow, so this check does not merge repeats and every matching
                                // address adds one to count.
                                if (!RefInfos.Any(Checkdata => Checkdata.ObjectKey == rr.ObjectKey && Checkdata.Screen.ScreenNo == rr.Screen.ScreenNo))
                                {
                                    if (isOnlyCount) count++;
                                    else RefInfos.Add(rr);
                                }
                            }
                        }
                    }
                }
            }

            // In list mode RefCount becomes the number of listed objects, replacing whatever
            // GroupRefresh computed for the row.
            if (isOnlyCount) obj.RefCount = count;
            else obj.RefCount = RefInfos.Count;

            // Messages appear only in list mode; count-only calls stay silent.
            if (!isOnlyCount)
            {
                if (RefInfos.Count == 0)
                    MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1784", "참조된 오브젝트가 없습니다."), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                else
                    MessageBoxEx.Show(RefInfos.Count.ToString() + iasm.Module.GetAppResource("__SYS_1785", "개가 검색되었습니다."), MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        /// <summary>
        /// 모든 화면에서 태그를 사용하는 주소 정보를 모으는 함수입니다.
        /// </summary>
        /// <returns></returns>
        public List<AddressDatasinfo> DeviceAddressDatas()
        {
            // Collects every tag-using address in the project in one pass, so GroupRefresh and the
            // visibility handler can count a whole group without scanning once per tag.
            var ret = new List<AddressDatasinfo>();

            for (int i = 0; i < Pdata.AllScreens.Count; i++)
            {
                var CheckScreen = Pdata.AllScreens[i];

                for (int j = 0; j < CheckScreen.AllObjects.Count; j++)
                {
                    var hwobject = (HwCommStruct)CheckScreen.AllObjects[j];
                    var properties = new List<PropertyTypeList>();
                    COMMDEFINE.GetPropertyListByType(properties, hwobject, typeof(LibrarySolution.AddressData), true);

                    for (int p = 0; p < properties.Count; p++)
                    {
                        if (properties[p] == null) continue;

                        var data = (LibrarySolution.AddressData)properties[p].Target;
                        if (data == null || data.Device == null) continue;

                        if (data.Device.UseTag)
                        {
                            int ObjectKey = (hwobject[hwobject.GetProperty("GraphicLayer", false).Field] as LibrarySolution.GraphicsLayer).ObjectKey;

                            // Entries are keyed by object, tag ID and screen number, without the
                            // group key. For example, an object whose two address properties both
                            // use tag 5 gives one entry with ReferCount 2, and m_data keeps the
                            // first of the two addresses.
                            var found = ret.Find(Checkdata => Checkdata.m_ObjectKey == ObjectKey && Checkdata.m_IndexKey == data.Device.TagID && Checkdata.m_screenData.ScreenNo == CheckScreen.ScreenNo);

                            if (found == null)
                                ret.Add(new AddressDatasinfo() { m_ObjectKey = ObjectKey, m_screenData = CheckScreen, m_IndexKey = data.Device.TagID, m_Objects = CheckScreen.AllObjects[j], m_data = data, ReferCount = 1 });
                            else
                                found.ReferCount++;
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 그룹에 해당하는 태그별 참조 개수를 계산하는 함수입니다.
        /// </summary>
        /// <param name="GroupKey"></param>
        /// <param name="items"></param>
        /// <returns></returns>
        public List<RefCountClass> GetReferDataCount(int GroupKey, List<AddressDatasinfo> items)
        {
            // Turns the scan result into counts for one group; callers add them to the rows by
            // IndexKey.
            var ret = new List<RefCountClass>();

            foreach (var item in items)
            {
                // The group comes from the stored address m_data, which is the first address of
                // that object using that tag ID.
                if (GroupKey == item.m_data.Device.TagGroupKey)
                {
                    var hwobject = (HwCommStruct)item.m_Objects;

                    var rr = new RefInfo();
                    rr.Screen = item.m_screenData;
                    rr.ObjectKey = (hwobject[hwobject.GetProperty("GraphicLayer", false).Field] as LibrarySolution.GraphicsLayer).ObjectKey;

                    // Input from DeviceAddressDatas is already unique on object, tag and screen,
                    // so each match adds a new entry with ReferCount 1 and the scan's own
                    // ReferCount is not carried over. For example, tag 3 used by two objects on
                    // screen 1 and one object on screen 2 gives three entries, and row 3 shows 3.
                    if (!ret.Any(Checkdata => Checkdata.ObjectKey == rr.ObjectKey && Checkdata.IndexKey == item.m_data.Device.TagID && Checkdata.ScreenID == rr.Screen.ScreenNo))
                        ret.Add(new RefCountClass() { ObjectKey = rr.ObjectKey, ScreenID = rr.Screen.ScreenNo, IndexKey = item.m_data.Device.TagID, ReferCount = 1 });
                    else
                        ret[ret.FindIndex(Checkdata => Checkdata.IndexKey == item.m_data.Device.TagID && Checkdata.ScreenID == rr.Screen.ScreenNo)].ReferCount++;
                }
            }

            return ret;
        }

        /// <summary>
        /// 참조된 오브젝트로 이동하는 함수입니다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickRefMove(object sender, RoutedEventArgs e)
        {
            // The button's DataContext is the RefInfo row. The main window opens the stored screen
            // and selects the object with that key.
            var item = ((FrameworkElement)sender).DataContext as RefInfo;
            main.Move_ScreenObjectSelected(Pdata, item.Screen, item.ObjectKey);
        }

        /// <summary>
        /// 선택한 태그 그룹의 데이타를 그리드에 표시하는 함수입니다.
        /// </summary>
        /// <param name="SelectTagData"></param>
        public void GroupRefresh(TreeViewWithIcons SelectTagData)
        {
            try
            {
                // Does nothing without a tree selection, even though the node to show is passed
                // in.
                if (tr.SelectedItem == null) return;

                // Busy cursor. Each exit below, including the catch, puts the arrow back.
                this.Cursor = Cursors.AppStarting;

                var selectitem = SelectTagData;

                // Only leaf nodes are groups. Selecting the root, which has children, leaves the
                // grid as it was.
                if (!selectitem.HasItems)
                {
                    LibrarySolution.TagData TAgSubitem = null;

                    // The group is found by GroupKey in AllTagList instead of being taken from the
                    // node's Tag.
                    for (int i = 0; i < Data.AllTagList.Count; i++)
                    {
                        if (Data.AllTagList[i].GroupKey == (selectitem.Tag as LibrarySolution.TagData).GroupKey)
                        {
                            TAgSubitem = Data.AllTagList[i];
                            break;
                        }
                    }

                    if (TAgSubitem == null)
                    {
                        this.Cursor = Cursors.Arrow;
                        return;
                    }

                    // Cleared in place so ItemsSource and the adorner keep using the same
                    // collection.
                    if (DataGridTagInfos.Count != 0) DataGridTagInfos.Clear();

                    // System groups are read-only and get one row per stored tag. The row index is
                    // the tag's list position, not its TagID.
                    if (TAgSubitem.TagType == LibrarySolution.TagDataType.System)
                    {
                        datagridview.IsReadOnly = true;

                        for (int i = 0; i < TAgSubitem.TagItem.Count; i++)
                            DataGridTagInfos.Add(TransTagData(i, TAgSubitem.TagItem[i], TAgSubitem.GroupKey, TAgSubitem.TagType));
                    }
                    else
                    {
                        datagridview.IsReadOnly = false;

                        // Sorted by TagID. Two tags with the same TagID make Add throw, and the
                        // catch reports it.
                        var sortitem = new SortedList<int, LibrarySolution.TagDataSubItem>();
                        for (int i = 0; i < TAgSubitem.TagItem.Count; i++) sortitem.Add(TAgSubitem.TagItem[i].TagID, TAgSubitem.TagItem[i]);

                        // Builds exactly TagRowMaxCounter rows so that row i holds TagID i, which
                        // the adorner relies on when it indexes Items by a row's Index. For
                        // example, TagIDs 0 and 2 with 1000 rows give filled rows 0 and 2 and 998
                        // placeholders, and a TagID of 1000 or more is not shown.
                        for (int i = 0; i < TagRowMaxCounter; i++)
                        {
                            if (sortitem.ContainsKey(i))
                            {
                                DataGridTagInfos.Add(TransTagData(i, sortitem[i], TAgSubitem.GroupKey, TAgSubitem.TagType));
                            }
                            else
                            {
                                // Placeholder rows have no name and Type "-1"; the adorner refuses
                                // type, address and description edits on them until a name is
                                // entered.
                                DataGridTagInfos.Add(new DataGridTagInfo() { GroupKey = TAgSubitem.GroupKey, Index = i, Name = "", Device = "", Type = "-1", Desc = "", RefCount = 0 });
                            }
                        }
                    }

                    // Every row starts at zero from TransTagData or the placeholder, so += here
                    // gives each row its full count.
                    var addressdatas = DeviceAddressDatas();
                    foreach (var refitem in GetReferDataCount(TAgSubitem.GroupKey, addressdatas))
                        if (refitem.IndexKey >= 0 && refitem.IndexKey < DataGridTagInfos.Count) DataGridTagInfos[refitem.IndexKey].RefCount += refitem.ReferCount;

                    // Setting null first makes the grid regenerate its rows for the refilled
                    // collection, even though the same instance is assigned again.
                    datagridview.ItemsSource = null;
                    datagridview.ItemsSource = DataGridTagInfos;

                    // A pending selection from SelectTagData is applied once the rows exist, and
                    // then dropped.
                    if (SelectIndexKey != -1)
                    {
                        foreach (var item in DataGridTagInfos)
                        {
                            if (item.Index == SelectIndexKey)
                            {
                                datagridview.Focus();
                                datagridview.Focusable = true;
                                datagridview.SelectedItem = item;
                                datagridview.ScrollIntoView(item);
                                break;
                            }
                        }

                        SelectIndexKey = -1;
                    }

                    // Removes what the layer holds for this control before the adorner is swapped.
                    AdornerLayer layer = AdornerLayer.GetAdornerLayer(this);
                    Adorner[] adorners = layer != null ? layer.GetAdorners(this) : null;
                    if (adorners != null)
                    {
                        for (int i = 0; i < adorners.Length; i++) layer.Remove(adorners[i]);
                    }

                    // Without a layer the old adorner is kept, and only its PropertyChangeEvent is
                    // replaced below.
                    if (layer != null)
                    {
                        if (MainAutoFillAdorner != null)
                        {
                            // Dispose unhooks the old adorner from the grid's events and drops its
                            // undo history, so undo never reaches into a group that is no longer
                            // shown.
                            MainAutoFillAdorner.Dispose();
                            layer.Remove(MainAutoFillAdorner);
                        }

                        // The new adorner shares the row collection and knows the group, whose key
                        // it uses in duplicate-name checks.
                        MainAutoFillAdorner = new AutoFillAdorner(Pdata, datagridview, TAgSubitem);
                        MainAutoFillAdorner.Items = DataGridTagInfos;
                        layer.Add(MainAutoFillAdorner);
                    }

                    // Receives every row change from the adorner and writes it into
                    // TAgSubitem.TagItem, matching entries by TagID equal to the row's Index. The
                    // result depends on both the event type and the ActionTypes of the row or
                    // clone in the event. CloneObject does not copy ActionTypes, so a clone
                    // carries None unless the caller set it afterwards.
                    MainAutoFillAdorner.PropertyChangeEvent = new Action<DataGridEvent>((ex) =>
                    {
                        Predicate<LibrarySolution.TagDataSubItem> match = data => data.TagID == ex.Item.Index;

                        if (ex.Type == EventType.Update)
                        {
                            // An Update whose item is marked Delete removes the entry. The item
                            // passed in is then given isError from its own Device.
                            if (ex.Item.ActionTypes == ActionType.Delete)
                            {
                                if (TAgSubitem.TagItem.Exists(match))
                                {
                                    TAgSubitem.TagItem.RemoveAt(TAgSubitem.TagItem.FindIndex(match));
                                    RefreshInVaild(ex.Item, true, false);
                                }
                            }
                            else
                            {
                                // Any other Update inserts or overwrites the entry, then
                                // recomputes the error flag on the grid row with that Index.
                                if (TAgSubitem.TagItem.Exists(match))
                                {
                                    var tagitem = TAgSubitem.TagItem[TAgSubitem.TagItem.FindIndex(match)];
                                    TagItem_Refresh(ref tagitem, ex);
                                }
                                else
                                {
                                    TAgSubitem.TagItem.Add(TagItem_Insert(ex));
                                }

                                RefreshInVaild(ex.Item, false, false);
                            }
                        }
                        else if (ex.Type == EventType.Insert)
                        {
                            // An Insert also overwrites an existing entry, so sending an insert
                            // twice is harmless.
                            if (!TAgSubitem.TagItem.Exists(match))
                            {
                                TAgSubitem.TagItem.Add(TagItem_Insert(ex));
                            }
                            else
                            {
                                var tagitem = TAgSubitem.TagItem[TAgSubitem.TagItem.FindIndex(match)];
                                TagItem_Refresh(ref tagitem, ex);
                            }

                            RefreshInVaild(ex.Item, false, false);
                        }
                        else if (ex.Type == EventType.Delete)
                        {
                            // A Delete acts only on an existing entry. An item marked Update is
                            // rewritten, as after a description is cleared; Delete or None removes
                            // the entry; Insert is left alone. For example, clearing the name of
                            // row 7 sends a clone marked None, so TagID 7 is removed.
                            if (TAgSubitem.TagItem.Exists(match))
                            {
                                if (ex.Item.ActionTypes == ActionType.Update)
                                {
                                    var tagitem = TAgSubitem.TagItem[TAgSubitem.TagItem.FindIndex(match)];
                                    TagItem_Refresh(ref tagitem, ex);
                                    RefreshInVaild(ex.Item, false, false);
                                }
                                else if (ex.Item.ActionTypes == ActionType.Delete || ex.Item.ActionTypes == ActionType.None)
                                {
                                    TAgSubitem.TagItem.RemoveAt(TAgSubitem.TagItem.FindIndex(match));
                                    RefreshInVaild(ex.Item, true, false);
                                }
                            }
                        }
                    });
                }

                this.Cursor = Cursors.Arrow;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Arrow;
                MessageBoxEx.Show(ex.Message, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Reruns GroupRefresh on the selected node; does nothing when no node is selected.
        /// </summary>
        public void GroupCurrentRefresh()
        {
            if (tr.SelectedItem != null) GroupRefresh(tr.SelectedItem as TreeViewWithIcons);
        }

        /// <summary>
        /// 태그 데이타의 오류 표시 상태를 갱신하는 함수입니다.
        /// </summary>
        /// <param name="item"></param>
        /// <param name="init"></param>
        /// <param name="isDelete"></param>
        public void RefreshInVaild(DataGridTagInfo item, bool init = false, bool isDelete = false)
        {
            // With init true the given item itself is flagged, which suits rows still being built
            // and items that are not grid rows. Otherwise the grid row with the same Index is
            // flagged, and if no such row exists the call returns.
            DataGridTagInfo target = item;

            if (!init)
            {
                if (!DataGridTagInfos.Any(data => data.Index == item.Index)) return;

                target = DataGridTagInfos.Where(data => data.Index == item.Index).FirstOrDefault();
            }

            // A tag is in error when its address text is empty; for example, a named tag with an
            // empty Device gets isError true. isDelete forces the flag off instead.
            if (isDelete) target.isError = false;
            else target.isError = target.Device.IsNullOrEmpty();
        }

        /// <summary>
        /// Builds a new stored tag from an event's row. TagID is the row Index, DeviceName keeps
        /// the display text, and isTagAddress is true only when that text is not empty.
        /// </summary>
        private LibrarySolution.TagDataSubItem TagItem_Insert(DataGridEvent ex)
        {
            var additem = new LibrarySolution.TagDataSubItem();
            additem.TagID = ex.Item.Index;
            additem.TagName = ex.Item.Name;
            additem.ChannelNo = ex.Item.ChannelNo;
            additem.StationNo = ex.Item.StationNo;
            additem.DevCode = ex.Item.DevCode;
            additem.DeviceAddress = ex.Item.DeviceAddress;
            additem.DeviceName = ex.Item.Device;
            additem.isTagAddress = !ex.Item.Device.IsNullOrEmpty();
            additem.Description = ex.Item.Desc;

            return additem;
        }

        /// <summary>
        /// Copies the same fields as TagItem_Insert onto an existing entry and leaves its TagID
        /// unchanged.
        /// </summary>
        private void TagItem_Refresh(ref LibrarySolution.TagDataSubItem item, DataGridEvent ex)
        {
            item.TagName = ex.Item.Name;
            item.ChannelNo = ex.Item.ChannelNo;
            item.StationNo = ex.Item.StationNo;
            item.DevCode = ex.Item.DevCode;
            item.DeviceAddress = ex.Item.DeviceAddress;
            item.DeviceName = ex.Item.Device;
            item.isTagAddress = !ex.Item.Device.IsNullOrEmpty();
            item.Description = ex.Item.Desc;
        }

        /// <summary>
        /// Every selection change, including the one GroupRemove makes, rebuilds the grid.
        /// </summary>
        private void tr_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (tr.SelectedItem != null) GroupRefresh(tr.SelectedItem as TreeViewWithIcons);
        }

        /// <summary>
        /// 지정한 그룹과 태그를 선택하는 함수입니다.
        /// </summary>
        /// <param name="SelectTagData"></param>
        /// <param name="m_SelectIndexKey"></param>
        public void SelectTagData(LibrarySolution.TagData SelectTagData, int m_SelectIndexKey)
        {
            // Finds the tree node by GroupKey and stops at the first match.
            foreach (TreeViewWithIcons treeitem in MainTree.Items)
            {
                var group = treeitem.Tag as LibrarySolution.TagData;

                if (group.GroupKey == SelectTagData.GroupKey)
                {
                    // SelectIndexKey is set before IsSelected because selecting the node runs
                    // GroupRefresh through SelectedItemChanged, and GroupRefresh reads and then
                    // resets that value.
                    if (!treeitem.IsSelected)
                    {
                        SelectIndexKey = m_SelectIndexKey;
                        treeitem.IsSelected = true;
                    }
                    else
                    {
                        // The group is already shown and no rebuild will happen, so the row is
                        // selected here directly.
                        foreach (var item in DataGridTagInfos)
                        {
                            if (item.Index == m_SelectIndexKey)
                            {
                                datagridview.Focus();
                                datagridview.Focusable = true;
                                datagridview.SelectedItem = item;
                                datagridview.ScrollIntoView(item);
                                break;
                            }
                        }
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// 태그 그룹 트리에서 오른쪽 마우스로 메뉴를 띄우는 함수입니다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tr_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Focusing the node under the pointer selects it, so the menu acts on the node that
            // was right-clicked. Marking the event handled stops other handlers from processing
            // the right-button release.
            var treeitem = VisualUpwardSearch(e.OriginalSource as DependencyObject);

            if (treeitem != null)
            {
                treeitem.Focus();
                e.Handled = true;
            }

            if (tr.SelectedItem == null) return;

            var selectitem = tr.SelectedItem as TreeViewWithIcons;
            var group = selectitem.Tag as LibrarySolution.TagData;

            var menu = new ContextMenu();
            menu.Placement = PlacementMode.MousePoint;
            menu.HorizontalOffset = 10;
            menu.VerticalOffset = 10;

            var menuAdd = new MenuItem();
            menuAdd.Click += menu_GroupAdd_Click;
            menuAdd.Header = iasm.Module.GetAppResource("__SYS_1786", "새그룹");

            // A null Tag means the root node: only "new group" is offered there, and only within
            // the group limit.
            if (group == null)
            {
                if (Data.AllTagList.Count <= TagGroupMaxCounter)
                {
                    menu.Items.Add(menuAdd);
                    menu.IsOpen = true;
                }
            }
            else
            {
                var menuRemove = new MenuItem();
                menuRemove.Click += menu_GroupRemove_Click;
                menuRemove.Header = iasm.Module.GetAppResource("__SYS_0102", "삭제");
                // Each menu item carries the selected node in Tag. Rename uses it; the other
                // commands read the current selection again.
                menuRemove.Tag = tr.SelectedItem;

                var menuRename = new MenuItem();
                menuRename.Click += menu_GroupNameChange_Click;
                menuRename.Header = iasm.Module.GetAppResource("__SYS_0848", "이름변경");
                menuRename.Tag = tr.SelectedItem;

                var menuCopy = new MenuItem();
                menuCopy.Click += menu_GroupCopy_Click;
                menuCopy.Header = iasm.Module.GetAppResource("__SYS_1326", "복사");
                menuCopy.Tag = tr.SelectedItem;

                var menuPaste = new MenuItem();
                menuPaste.Click += menu_GroupPaste_Click;
                menuPaste.Header = iasm.Module.GetAppResource("__SYS_1334", "붙여넣기");
                menuPaste.Tag = tr.SelectedItem;

                // With a group selected, the entries depend on its type. Default groups can be
                // copied and pasted onto, System groups can only be copied, and User groups can be
                // removed, renamed, copied and pasted onto. Paste appears only after a copy.
                if (Data.AllTagList.Count <= TagGroupMaxCounter) menu.Items.Add(menuAdd);

                switch (group.TagType)
                {
                    case LibrarySolution.TagDataType.Default:
                        menu.Items.Add(menuCopy);
                        if (CopyData != null) menu.Items.Add(menuPaste);
                        break;
                    case LibrarySolution.TagDataType.System:
                        menu.Items.Add(menuCopy);
                        break;
                    case LibrarySolution.TagDataType.User:
                        menu.Items.Add(menuRemove);
                        menu.Items.Add(menuRename);
                        menu.Items.Add(menuCopy);
                        if (CopyData != null) menu.Items.Add(menuPaste);
                        break;
                }

                menu.IsOpen = true;
            }
        }

        /// <summary>
        /// 태그 그룹 트리에서 단축키로 조작 하는 함수입니다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tr_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            var selectitem = tr.SelectedItem as TreeViewWithIcons;

            if (selectitem == null) return;
            // No shortcut runs while isModeChange is set on the selected node.
            if (selectitem.isModeChange) return;

            // Delete removes only User groups, after the confirmation in GroupRemove; the key is
            // not marked handled.
            if (e.Key == Key.Delete)
            {
                if (selectitem.Tag != null)
                {
                    var group = selectitem.Tag as LibrarySolution.TagData;
                    if (group.TagType == LibrarySolution.TagDataType.User) GroupRemove();
                }
            }

            // With either Ctrl key, C copies the selected group and V pastes the last copied one.
            if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
            {
                if (e.Key == Key.C) GroupCopy(selectitem);
                else if (e.Key == Key.V) GroupPaste();
            }
        }

        /// <summary>
        /// Walks up the visual tree from the clicked element to the nearest TreeViewWithIcons, so
        /// clicking a group finds the group node and not the root. Returns null when the click was
        /// outside any node.
        /// </summary>
        private TreeViewWithIcons VisualUpwardSearch(DependencyObject source)
        {
            while (source != null && !(source is TreeViewWithIcons))
                source = VisualTreeHelper.GetParent(source);

            return source as TreeViewWithIcons;
        }

        /// <summary>
        /// 태그 데이타를 그리드 한줄 데이타로 변환 하는 함수입니다.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="additem"></param>
        /// <param name="m_GroupKey"></param>
        /// <param name="TagType"></param>
        /// <returns></returns>
        private DataGridTagInfo TransTagData(int index, LibrarySolution.TagDataSubItem additem, int m_GroupKey, LibrarySolution.TagDataType TagType)
        {
            // Builds one grid row from a stored tag. index becomes the row Index: callers pass the
            // TagID, or the list position for system groups.
            var info = new DataGridTagInfo();
            info.GroupKey = m_GroupKey;
            info.Index = index;

            // System tag names may carry text for several languages as comma-separated fields; all
            // other names are used as stored.
            if (TagType == LibrarySolution.TagDataType.System)
            {
                var names = additem.TagName.Split(',');

                // A name without a comma is used unchanged.
                if (names.Length <= 1)
                {
                    info.Name = additem.TagName;
                }
                else
                {
                    try
                    {
                        //언어 코드별 문자 목록
                        var textdatas = new SortedList<int, List<string>>();
                        // After the first field, field 1 gives how many texts each language has,
                        // followed by groups of a language code and that many texts. For example,
                        // "X,2,10,A,B,20,C,D" maps code 10 to A,B and code 20 to C,D; when the
                        // current language has code 10, the name becomes A.
                        int textcount = names[1].ToInteger();

                        for (int t = 2; t < names.Length; t++)
                        {
                            int languagecode = names[t].ToInteger();

                            if (!textdatas.ContainsKey(languagecode))
                            {
                                var texts = new List<string>();
                                for (int k = 0; k < textcount; k++)
                                {
                                    // t advances inside this loop to consume the texts, so the
                                    // outer loop's t++ then lands on the next language code.
                                    t++;
                                    texts.Add(names[t]);
                                }

                                textdatas.Add(languagecode, texts);
                            }
                        }

                        var language = LibrarySolution.LanguageFunc.FindLanguageInfomation(sydetro.iasm.Language);
                        // If the current language is not found or has no group, the name stays
                        // empty.
                        if (language != null)
                        {
                            if (textdatas.ContainsKey(language.LanguageCode))
                            {
                                var texts = textdatas[language.LanguageCode];
                                if (texts.Count >= 1) info.Name = texts[0];
                            }
                        }
                    }
                    catch
                    {
                        // A malformed list, such as fewer texts than the count says, throws on
                        // indexing and shows this message. The row is still built, with an empty
                        // name.
                        MessageBoxEx.Show("시스템 태그 파일에서 문자 정보가 올바르게 입력 되지 않았습니다. 관리자에게 문의 하세요.", MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                }
            }
            else
            {
                info.Name = additem.TagName;
            }

            info.ChannelNo = additem.ChannelNo;
            info.StationNo = additem.StationNo;
            info.DevCode = additem.DevCode;
            info.DeviceAddress = additem.DeviceAddress;
            info.Device = additem.DeviceName;

            // The type column follows the device code's area: a bit area gives "0", any other area
            // gives "1".
            if (LibrarySolution.AddressFunc.GetDevCodeArea(additem.DevCode) == LibrarySolution.DeviceCodeArea.Bit) info.Type = "0";
            else info.Type = "1";

            info.Desc = additem.Description;
            // GroupRefresh fills in the count afterwards.
            info.RefCount = 0;

            // Flags this row directly, since it is not yet in DataGridTagInfos.
            RefreshInVaild(info, true, false);

            return info;
        }

        #region Tag

        /// <summary>
        /// Requires TagLists, which stays null until SetTag or GetTag has run.
        /// </summary>
        public string[] TagKeys
        {
            get { return TagLists.Keys.ToArray(); }
        }

        public void SetTag(string Key, object Data)
        {
            // Replacing a key removes the old value first. Null for an existing key only removes
            // it, while null for a new key is stored.
            if (TagLists == null) TagLists = new SortedList<string, object>();

            if (TagLists.ContainsKey(Key))
            {
                TagLists.Remove(Key);
                if (Data != null) TagLists.Add(Key, Data);
            }
            else
            {
                TagLists.Add(Key, Data);
            }
        }

        public object GetTag(string Key)
        {
            // A key that ToTrim reduces to empty returns null without creating the store.
            if (Key.ToTrim() == "") return null;

            if (TagLists == null) TagLists = new SortedList<string, object>();

            object value = null;
            if (TagLists.ContainsKey(Key)) value = TagLists[Key];

            return value;
        }

        public bool RemoveTag(string Key)
        {
            // Requires TagLists to exist, like TagKeys. Returns whether the key was present.
            return TagLists.Remove(Key);
        }

        public string GetTagString(string Key)
        {
            // A blank key, a missing key and a null value all give an empty string.
            if (Key.ToTrim() == "") return "";

            object value = GetTag(Key);
            if (value == null) return "";
            return value.ToString();
        }

        #endregion

        /// <summary>
        /// Applies a numeric Default as the row count. Empty or non-numeric values keep the current
        /// limit, exceptions are swallowed, and the change shows at the next GroupRefresh.
        /// </summary>
        public void SET_COMMON_TAG_COUNTERMAX(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                if (!data.Default.IsNullOrEmpty())
                {
                    if (data.Default.isNumber()) TagRowMaxCounter = data.Default.ToInteger();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same rule for the group limit, which is checked at the next add or paste.
        /// </summary>
        public void SET_COMMON_TAG_GROUPMAX(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                if (!data.Default.IsNullOrEmpty())
                {
                    if (data.Default.isNumber()) TagGroupMaxCounter = data.Default.ToInteger();
                }
            }
            catch
            {
            }
        }

        #region 태그 그룹 메뉴

        private void menu_GroupRemove_Click(object sender, RoutedEventArgs e)
        {
            GroupRemove();
        }

        private void GroupRemove()
        {
            // Uses the current selection, so the Delete key and the menu entry remove the same
            // node.
            var selectitem = tr.SelectedItem as TreeViewWithIcons;

            if (selectitem != null)
            {
                if (MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    // The tree node is removed by position, and then the first group in AllTagList
                    // with the same GroupName is removed, matching by name rather than GroupKey.
                    // Afterwards the last remaining node is selected, which rebuilds the grid
                    // through SelectedItemChanged; at least one node must remain.
                    int index = MainTree.Items.IndexOf(selectitem);
                    MainTree.Items.RemoveAt(index);

                    for (int i = 0; i < Data.AllTagList.Count; i++)
                    {
                        if (Data.AllTagList[i].GroupName == (selectitem.Tag as LibrarySolution.TagData).GroupName)
                        {
                            Data.AllTagList.RemoveAt(i);
                            break;
                        }
                    }

                    (MainTree.Items[MainTree.Items.Count - 1] as TreeViewWithIcons).IsSelected = true;
                }
            }
        }

        private void menu_GroupAdd_Click(object sender, RoutedEventArgs e)
        {
            if (Pdata.AllTag.AllTagList.Count - 2 >= TagRowMaxCounter)
                MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0558", "더 이상 추가 할 수 없습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
            else
                NewGroupDataAdd(null);
        }

        /// <summary>
        /// 새 태그 그룹을 추가 하는 함수입니다.
        /// </summary>
        /// <param name="CopyData"></param>
        /// <returns></returns>
        private string NewGroupDataAdd(LibrarySolution.TagData CopyData = null)
        {
            // With a group passed in, that object itself is added to AllTagList and becomes the
            // node's Tag. The parameter hides the CopyData field of the control.
            var NewItem = new TreeViewWithIcons();
            NewItem.Icon = main.trimg_ScreenBase;
            NewItem.textBlock1.Visibility = Visibility.Collapsed;
            NewItem.textBlock3.Visibility = Visibility.Collapsed;
            NewItem.textBlock4.Visibility = Visibility.Collapsed;

            LibrarySolution.TagData additem = null;
            if (CopyData == null) additem = new LibrarySolution.TagData();
            else additem = CopyData;

            // Added before it is named and keyed, so both the name check and the key maximum below
            // see it.
            Data.AllTagList.Add(additem);
            NewItem.Tag = additem;

            // The counter advances even when a copy is added and this name is replaced.
            string groupname = "NewGroup" + (NewGroupCount++).ToString();
            if (CopyData != null) groupname = CopyData.GroupName + "_1";

            // Makes a single pass: a clash appends "_1" once, and the result is not checked again.
            // For example, copying "A" gives "A_1", or "A_1_1" when "A_1" exists, even if "A_1_1"
            // also exists.
            foreach (var group in Data.AllTagList)
            {
                if (group.GroupName == groupname)
                {
                    groupname += "_1";
                    break;
                }
            }

            NewItem.HeaderText2 = additem.GroupName = groupname;

            // Esc and Enter end renaming, and F2 starts it. Whenever the node does not report
            // isModeChange afterwards, the key is marked handled so the tree does not act on it.
            NewItem.OnPreviewKeyDownEvent = new Action<KeyEventArgs, TreeViewWithIcons>((e, item) =>
            {
                if (e.Key == Key.Escape) NewItem.NameMode(false);
                else if (e.Key == Key.Return) NewItem.NameMode(false);
                else if (e.Key == Key.F2) NewItem.NameMode(true);

                if (!NewItem.isModeChange) e.Handled = true;
            });

            // New and pasted groups always become User groups, even when copied from a System or
            // Default group.
            additem.TagType = LibrarySolution.TagDataType.User;
            // Computed after the group is in the list, so its own current key takes part in Max.
            // For example, keys 0, 1 and 2 plus a pasted copy of group 2 give the copy key 3.
            additem.GroupKey = Data.AllTagList.Max(data => data.GroupKey) + 1;

            MainTree.Items.Add(NewItem);
            MainTree.Items.Refresh();

            // Renames go through GroupNameChange, which keeps group names distinct.
            NewItem.NameChangeEvent = new Action<string>((ex) => GroupNameChange(NewItem, additem, ex));

            return groupname;
        }

        /// <summary>
        /// 불러온 태그 그룹을 트리에 추가 하는 함수입니다.
        /// </summary>
        /// <param name="CopyData"></param>
        /// <returns></returns>
        private string NewGroupLoadAdd(LibrarySolution.TagData CopyData = null)
        {
            // Same node setup as NewGroupDataAdd, but the group's own name and GroupKey are kept.
            // It reads CopyData.GroupName, so a non-null group is required.
            var NewItem = new TreeViewWithIcons();
            NewItem.Icon = main.trimg_ScreenBase;
            NewItem.textBlock1.Visibility = Visibility.Collapsed;
            NewItem.textBlock3.Visibility = Visibility.Collapsed;
            NewItem.textBlock4.Visibility = Visibility.Collapsed;

            LibrarySolution.TagData additem = null;
            if (CopyData == null) additem = new LibrarySolution.TagData();
            else additem = CopyData;

            Data.AllTagList.Add(additem);
            NewItem.Tag = additem;

            string groupname = CopyData.GroupName;
            NewItem.HeaderText2 = additem.GroupName = groupname;

            NewItem.OnPreviewKeyDownEvent = new Action<KeyEventArgs, TreeViewWithIcons>((e, item) =>
            {
                if (e.Key == Key.Escape) NewItem.NameMode(false);
                else if (e.Key == Key.Return) NewItem.NameMode(false);
                else if (e.Key == Key.F2) NewItem.NameMode(true);

                if (!NewItem.isModeChange) e.Handled = true;
            });

            additem.TagType = LibrarySolution.TagDataType.User;

            MainTree.Items.Add(NewItem);
            MainTree.Items.Refresh();

            NewItem.NameChangeEvent = new Action<string>((ex) => GroupNameChange(NewItem, additem, ex));

            return groupname;
        }

        /// <summary>
        /// 그룹 이름이 바뀌면 중복되지 않는 이름으로 반영 하는 함수입니다.
        /// </summary>
        /// <param name="NewItem"></param>
        /// <param name="additem"></param>
        /// <param name="ex"></param>
        private void GroupNameChange(TreeViewWithIcons NewItem, LibrarySolution.TagData additem, string ex)
        {
            // After a rename, hides the extra header text blocks again.
            NewItem.textBlock1.Visibility = Visibility.Collapsed;
            NewItem.textBlock3.Visibility = Visibility.Collapsed;
            NewItem.textBlock4.Visibility = Visibility.Collapsed;

            string CurrentText = ex;

            // The comparison ignores case, so a rename that only changes letter case is not
            // applied.
            if (additem.GroupName.ToLower() != ex.ToLower())
            {
                // Appends "_1" until no group with a different GroupKey has the name, ignoring
                // case. For example, renaming to "motor" while "Motor" and "motor_1" exist gives
                // "motor_1_1".
                var others = Data.AllTagList.FindAll(data => data.GroupKey != additem.GroupKey);

                while (others.Exists(data => data.GroupName.ToLower() == CurrentText.ToLower())) CurrentText += "_1";

                NewItem.HeaderText2 = additem.GroupName = CurrentText;
            }
        }

        private void menu_GroupNameChange_Click(object sender, RoutedEventArgs e)
        {
            var menu = sender as MenuItem;
            // Puts the node stored in the menu item's Tag into rename mode. The new name arrives
            // through NameChangeEvent, which only nodes made by NewGroupDataAdd or NewGroupLoadAdd
            // have.
            var treeitem = menu.Tag as TreeViewWithIcons;
            treeitem.NameMode(true);
        }

        private void menu_GroupCopy_Click(object sender, RoutedEventArgs e)
        {
            GroupCopy(tr.SelectedItem as TreeViewWithIcons);
        }

        private void GroupCopy(TreeViewWithIcons item)
        {
            if (item.Tag != null)
            {
                // Stores the CopyHwCommStruct result for the node's group as the paste source and
                // confirms with a message. A node without a group, the root, is ignored.
                CopyData = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.TagData>(item.Tag as LibrarySolution.TagData);
                MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1787", "복사 되었습니다."), MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        private void menu_GroupPaste_Click(object sender, RoutedEventArgs e)
        {
            GroupPaste();
        }

        private void GroupPaste()
        {
            // Same limit check as the "new group" menu entry.
            if (Data.AllTagList.Count <= TagGroupMaxCounter)
            {
                if (CopyData != null)
                {
                    // A new CopyHwCommStruct result is made for each paste because NewGroupDataAdd
                    // adds the object it is given directly to AllTagList.
                    var pastedata = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.TagData>(CopyData);
                    // The paste source takes the pasted name, so the next paste starts from it:
                    // pasting "A" gives "A_1", and the next paste gives "A_1_1".
                    CopyData.GroupName = NewGroupDataAdd(pastedata);
                }
            }
            else
            {
                MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0773", "최대 개수를 초과 했습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        #endregion

        /// <summary>
        /// Choices of the type column. AddressId is what the row's Type stores, and AddressName is
        /// what the grid shows.
        /// </summary>
        private class AddressTransTypeCollection : ObservableCollection<AddressTransType>
        {
            public AddressTransTypeCollection()
            {
                this.Add(new AddressTransType("0", "BIT"));
                this.Add(new AddressTransType("1", "Word"));
            }
        }

        /// <summary>
        /// One combo box entry; only AddressId raises PropertyChanged.
        /// </summary>
        private class AddressTransType : INotifyPropertyChanged
        {
            public string AddressName { get; set; }

            private string _AddressId;
            public string AddressId
            {
                get { return _AddressId; }
                set
                {
                    _AddressId = value;
                    OnPropertyChanged("AddressId");
                }
            }

            public AddressTransType(string id, string name)
            {
                AddressName = name;
                AddressId = id;
            }

            public event PropertyChangedEventHandler PropertyChanged;
            private void OnPropertyChanged(string prop)
            {
                if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }

        /// <summary>
        /// 데이타 그리드 정보를 한줄의 해당하는 정보 데이타입니다.
        /// </summary>
        [Serializable]
        public class DataGridTagInfo : INotifyPropertyChanged
        {
            /// <summary>
            /// Row position. For editable groups it is also the TagID the row stands for, and the
            /// adorner uses it to index Items.
            /// </summary>
            public int Index { get; set; }

            /// <summary>
            /// A field, not a property, so CloneObject does not copy it and clones hold -1.
            /// </summary>
            public int GroupKey = -1;

            private string _Name = "";
            public string Name
            {
                get { return _Name; }
                set
                {
                    _Name = value;
                    OnPropertyChanged("Name");
                }
            }

            /// <summary>
            /// "0" means bit, "1" word, "-1" an unused row, and "" a row emptied by ClearDatas.
            /// </summary>
            private string _Type = "";
            public string Type
            {
                get { return _Type; }
                set
                {
                    _Type = value;
                    OnPropertyChanged("Type");
                }
            }

            private string _Device = "";
            public string Device
            {
                get { return _Device; }
                set
                {
                    _Device = value;
                    OnPropertyChanged("Device");

                    // CopyDeviceAddress is rebuilt from the numeric fields only when the new text
                    // is not empty, so the numbers must be set before Device. For example, channel
                    // 1, station 2, code 3 and address 100 give "1:2:3:100". Setting "" leaves
                    // CopyDeviceAddress unchanged, which is why callers clear it themselves.
                    if (!_Device.IsNullOrEmpty()) CopyDeviceAddress = ChannelNo + ":" + StationNo + ":" + DevCode + ":" + DeviceAddress;
                }
            }

            private string _Desc = "";
            public string Desc
            {
                get { return _Desc; }
                set
                {
                    _Desc = value;
                    OnPropertyChanged("Desc");
                }
            }

            /// <summary>
            /// Marks a named tag that has no address; see RefreshInVaild.
            /// </summary>
            private bool _isError = false;
            public bool isError
            {
                get { return _isError; }
                set
                {
                    _isError = value;
                    OnPropertyChanged("isError");
                }
            }

            private int _RefCount = 0;
            public int RefCount
            {
                get { return _RefCount; }
                set
                {
                    _RefCount = value;
                    OnPropertyChanged("RefCount");
                }
            }

            /// <summary>
            /// Tells the tag handler and the undo code what a clone stands for. CloneObject does
            /// not copy it, so callers set it on the clone after cloning.
            /// </summary>
            public ActionType ActionTypes = ActionType.None;

            /// <summary>
            /// Numeric address parts, filled from the address dialog, from parsed address text or
            /// from pasted "a:b:c:d" text.
            /// </summary>
            public byte ChannelNo { get; set; } = 0;
            public short StationNo { get; set; } = 0;
            public byte DevCode { get; set; } = 0;
            public UInt32 DeviceAddress { get; set; } = 0;

            /// <summary>
            /// Clipboard form of the address, used by the address column's copy binding and by
            /// Fucn_Cut.
            /// </summary>
            public string CopyDeviceAddress { get; set; }

            /// <summary>
            /// Returns a row to the unused state, except Index, GroupKey, isError and ActionTypes.
            /// Type becomes "" rather than "-1".
            /// </summary>
            public void ClearDatas()
            {
                Name = "";
                Type = "";
                Device = "";
                Desc = "";
                ChannelNo = 0;
                StationNo = 0;
                DevCode = 0;
                DeviceAddress = 0;
                CopyDeviceAddress = "";
                RefCount = 0;
            }

            /// <summary>
            /// Drops only the address and the reference count and keeps name, type and description;
            /// used when a fill changes the type.
            /// </summary>
            public void ClearAddress()
            {
                Device = "";
                ChannelNo = 0;
                StationNo = 0;
                DevCode = 0;
                DeviceAddress = 0;
                CopyDeviceAddress = "";
                RefCount = 0;
            }

            public event PropertyChangedEventHandler PropertyChanged;
            private void OnPropertyChanged(string prop)
            {
                if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }

            /// <summary>
            /// Copies the writable properties of this row into a new instance by reflection. Fields
            /// such as GroupKey and ActionTypes are not properties and keep their defaults in the
            /// copy. Every property of this class is a value type or a string, so each one is
            /// copied by plain assignment, and each setter raises PropertyChanged on the new
            /// object, which nothing observes yet.
            /// </summary>
            public object CloneObject()
            {
                Type objectType = this.GetType();
                object new_obj = Activator.CreateInstance(objectType);
                PropertyInfo[] properties = objectType.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                foreach (var pro in properties)
                {
                    if (pro.CanWrite)
                    {
                        if (pro.PropertyType.IsValueType || pro.PropertyType.IsEnum || pro.PropertyType.Equals(typeof(System.String)))
                        {
                            pro.SetValue(new_obj, pro.GetValue(this, null), null);
                        }
                        else
                        {
                            Object objPropertyValue = pro.GetValue(this, null);
                            if (objPropertyValue == null)
                            {
                                pro.SetValue(new_obj, null, null);
                            }
                            else
                            {
                                pro.SetValue(new_obj, CloneObject(), null);
                            }
                        }
                    }
                }
                return new_obj;
            }
        }

        /// <summary>
        /// Pairs a row, or a clone of one, with the kind of change for the handler installed by
        /// GroupRefresh.
        /// </summary>
        class DataGridEvent
        {
            public DataGridTagInfo Item;

            public EventType Type;

            public DataGridEvent(DataGridTagInfo m_Item, EventType m_Type)
            {
                Item = m_Item;
                Type = m_Type;
            }
        }

        /// <summary>
        /// 데이타 그리드에서 마우스로 드레그해서 선택이 편하도록 도와주는 전용으로 만들어진 Adorner 입니다.
        /// </summary>
        private class AutoFillAdorner : Adorner
        {
            /// <summary>
            /// The adorned grid; every handler works on it.
            /// </summary>
            DataGrid CustomDataGrid;
            /// <summary>
            /// Found in the grid's visual tree. When it is missing, the constructor hooks no grid
            /// events at all.
            /// </summary>
            ScrollViewer DataGridScrollViewer;
            LibrarySolution.ProjectData PData;
            /// <summary>
            /// Group shown in the grid. CheckTagNameData uses its GroupKey to tell tags of this
            /// group from tags of other groups.
            /// </summary>
            LibrarySolution.TagData CurTagData;

            /// <summary>
            /// Same collection as the control's rows. Handlers index it by a row's Index, which
            /// relies on row position being equal to Index.
            /// </summary>
            public ObservableCollection<DataGridTagInfo> Items;
            /// <summary>
            /// Handler set by GroupRefresh; every row change is sent to it.
            /// </summary>
            public Action<DataGridEvent> PropertyChangeEvent = null;

            /// <summary>
            /// Cell the drag starts from. For multi-cell selections, OnPreviewMouseLeftButtonDown
            /// chooses it.
            /// </summary>
            DataGridCellInfo AutoFillStartCell;
            /// <summary>
            /// Realized cell at the current end of the drag; used only for drawing.
            /// </summary>
            DataGridCell AutoFillCurrentCell;

            /// <summary>
            /// True from BeginningEdit until CellEditEnding. Meanwhile shortcuts, drag starts and
            /// handle drawing are suspended.
            /// </summary>
            bool isCellEditMode = false;
            /// <summary>
            /// True when the drag started from a single selected cell; it chooses between
            /// single-value fills and two-value pattern fills.
            /// </summary>
            bool isOneSelect = false;

            private UnDoRedo UnDoRedoManager;
            /// <summary>
            /// True while the fill handle is being dragged.
            /// </summary>
            bool AutoFillCrossSelected = false;
            /// <summary>
            /// Hit area of the small square at the selection's bottom-right corner. OnRender sets
            /// it, and the mouse handlers test against it.
            /// </summary>
            RectangleGeometry AutoFillCrossRect = new RectangleGeometry();

            /// <summary>
            /// The text column a fill works on.
            /// </summary>
            enum AutoFillType
            {
                Name,
                Type,
                Desc
            }

            /// <summary>
            /// Row index at the end of the drag; it becomes EndIndex when the button is released.
            /// </summary>
            int AutoFillCurrentCellindex = -1;

            int CopyNameIndex = 1;

            /// <summary>
            /// Sends one row change directly, without an undo record. Fills use it for each row and
            /// record undo once at the end.
            /// </summary>
            public void FirePropertyChangeEvent(DataGridEvent additem)
            {
                if (PropertyChangeEvent != null) PropertyChangeEvent(additem);

            }

            public void FirePropertyChangeEvent(RedoUndoClass additem, bool isEvent = true)
            {
                // None and any other kind not listed are sent as Insert.
                EventType type = EventType.Insert;

                switch (additem.Type)
                {
                    case ActionType.Delete:
                        type = EventType.Delete;
                        break;
                    case ActionType.Update:
                        type = EventType.Update;
                        break;
                    case ActionType.Insert:
                        type = EventType.Insert;
                        break;
                    case ActionType.None:
                        break;
                    default:
                        break;
                }

                // With isEvent false only the undo step is recorded, for callers that already sent
                // each row.
                if (isEvent)
                {
                    if (PropertyChangeEvent != null)
                    {
                        foreach (var item in additem.Item.CurrentItem)
                            PropertyChangeEvent(new DataGridEvent(item, type));
                    }
                }

                // Every call records an undo step, including calls with isEvent false.
                UnReDoItemAdd(additem.Type, additem.Item);
            }

            /// <summary>
            /// base(m_DataGrid) makes the grid the adorned element, so the adorner is laid over the
            /// grid and sized to it.
            /// </summary>
            public AutoFillAdorner(LibrarySolution.ProjectData m_PData, DataGrid m_DataGrid, LibrarySolution.TagData m_CurTagData) : base(m_DataGrid)
            {
                CustomDataGrid = m_DataGrid;
                PData = m_PData;
                CurTagData = m_CurTagData;

                DataGridScrollViewer = (ScrollViewer)sydetro.ixsaFen.Visual.FindTypeVisual(CustomDataGrid, typeof(ScrollViewer));

                if (DataGridScrollViewer != null)
                {
                    DataGridScrollViewer.ScrollChanged += DataGridScrollViewer_ScrollChanged;
                    CustomDataGrid.LoadingRow += CustomDataGrid_LoadingRow;
                    CustomDataGrid.SelectedCellsChanged += CustomDataGrid_SelectedCellsChanged;
                    CustomDataGrid.SelectionChanged += CustomDataGrid_SelectionChanged;
                    CustomDataGrid.BeginningEdit += CustomDataGrid_BeginningEdit;
                    CustomDataGrid.PreparingCellForEdit += CustomDataGrid_PreparingCellForEdit;
                    CustomDataGrid.CellEditEnding += CustomDataGrid_CellEditEnding;
                    CustomDataGrid.PreviewMouseLeftButtonDown += CustomDataGrid_PreviewMouseLeftButtonDown;
                    CustomDataGrid.PreviewMouseLeftButtonUp += datagridview_PreviewMouseLeftButtonUp;
                    CustomDataGrid.PreviewMouseMove += CustomDataGrid_PreviewMouseMove;
                    CustomDataGrid.PreviewKeyDown += CustomDataGrid_PreviewKeyDown;
                }

                //Redo Undo
                UnDoRedoManager = new UnDoRedo();
                // Undo and redo requests come back as UnDoRedoChanege events and are applied to
                // Items in that handler.
                UnDoRedoManager.UnDoRedoChanege += UnDoRedoManager_UnDoRedoChanege;
            }

            public void Dispose()
            {
                // Clearing the handler first stops any later change from reaching the previous
                // group's data.
                PropertyChangeEvent = null;

                DataGridScrollViewer.ScrollChanged -= DataGridScrollViewer_ScrollChanged;
                CustomDataGrid.LoadingRow -= CustomDataGrid_LoadingRow;
                CustomDataGrid.SelectedCellsChanged -= CustomDataGrid_SelectedCellsChanged;
                CustomDataGrid.SelectionChanged -= CustomDataGrid_SelectionChanged;
                CustomDataGrid.BeginningEdit -= CustomDataGrid_BeginningEdit;
                CustomDataGrid.CellEditEnding -= CustomDataGrid_CellEditEnding;
                CustomDataGrid.PreviewMouseLeftButtonDown -= CustomDataGrid_PreviewMouseLeftButtonDown;
                CustomDataGrid.PreviewMouseLeftButtonUp -= datagridview_PreviewMouseLeftButtonUp;
                CustomDataGrid.PreviewMouseMove -= CustomDataGrid_PreviewMouseMove;
                CustomDataGrid.PreviewKeyDown -= CustomDataGrid_PreviewKeyDown;

                // Dropping the manager discards this group's undo history.
                UnDoRedoManager.UnDoRedoChanege -= UnDoRedoManager_UnDoRedoChanege;
                UnDoRedoManager = null;
            }

            /// <summary>
            /// 데이타 그리드에서 생성된 행을 번호를 붙여주는 함수입니다.
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void CustomDataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
            {
                // Row headers show 1-based positions, so row 0 shows "1". Rows that virtualization
                // reuses get their number again when they load.
                e.Row.Header = (e.Row.GetIndex() + 1).ToString();
            }

            /// <summary>
            /// 데이타 그리드에서 단축키나 핫키로 조작 하는 함수입니다.
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void CustomDataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
            {
                // No shortcuts while a cell is being edited, or on read-only grids, which is how
                // system groups are shown.
                if (isCellEditMode) return;
                if (CustomDataGrid.IsReadOnly) return;

                // Ctrl+X cuts, Ctrl+V pastes, Ctrl+Z undoes one step and Ctrl+Y redoes one step.
                // After each, the grid takes focus and its selection is cleared, so the frame and
                // handle disappear. The key event is not marked handled.
                if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    if (e.Key == Key.X)
                    {
                        Fucn_Cut();

                        CustomDataGrid.Focus();
                        CustomDataGrid.SelectedCells.Clear();
                    }
                    else if (e.Key == Key.V)
                    {
                        if (!isCellEditMode)
                        {
                            Fucn_Paste();

                            CustomDataGrid.Focus();
                            CustomDataGrid.SelectedCells.Clear();
                        }
                    }
                    else if (e.Key == Key.Z)
                    {
                        UnDoRedoManager.Undo(1);
                        CustomDataGrid.Focus();
                        CustomDataGrid.SelectedCells.Clear();
                    }
                    else if (e.Key == Key.Y)
                    {
                        UnDoRedoManager.Redo(1);
                        CustomDataGrid.Focus();
                        CustomDataGrid.SelectedCells.Clear();
                    }
                }
                else
                {
                    // Delete without Ctrl clears the selected rows or cells through Func_Delete.
                    if (e.Key == Key.Delete)
                    {
                        Func_Delete();
                        CustomDataGrid.Focus();
                        CustomDataGrid.SelectedCells.Clear();
                    }
                }
            }

            /// <summary>
            /// 데이타 그리드에서 셀 수정 버튼이 눌러졌을때 수정 할 수 있는지 판단 하는 함수입니다.
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void CustomDataGrid_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
            {
                // An edit that another handler has already cancelled is left alone and does not
                // set edit mode.
                if (e.Cancel) return;

                isCellEditMode = true;
                DataGridTagInfo item = (DataGridTagInfo)e.Row.Item;

                // The name is always editable; type, address and description need a name first.
                // Each refusal shows a message, cancels the edit and resets the edit flag, since
                // CellEditEnding does not run for an edit that never started.
                if (e.Column.DisplayIndex == 0)
                {
                    //name of tag
                }
                else if (e.Column.DisplayIndex == 1)
                {
                    //type

                    if (item.Name.IsNullOrEmpty())
                    {
                        MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1778", "이름을 먼저 입력 해야 합니다."), MessageBoxButton.OK, MessageBoxImage.Hand);

                        isCellEditMode = false;
                        e.Cancel = true;
                    }
                }
                else if (e.Column.DisplayIndex == 2)
                {
                    //address

                    if (item.Name.IsNullOrEmpty())
                    {
                        MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1778", "이름을 먼저 입력 해야 합니다."), MessageBoxButton.OK, MessageBoxImage.Hand);

                        isCellEditMode = false;
                        e.Cancel = true;
                    }
                }
                else if (e.Column.DisplayIndex == 3)
                {
                    //desc

                    if (item.Name.IsNullOrEmpty())
                    {
                        MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1778", "이름을 먼저 입력 해야 합니다."), MessageBoxButton.OK, MessageBoxImage.Hand);

                        isCellEditMode = false;
                        e.Cancel = true;
                    }
                }
            }

            /// <summary>
            /// 데이타 그리드에서 셀 수정 준비가 되었을때 커서를 깜박이도록 하는 함수입니다.
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void CustomDataGrid_PreparingCellForEdit(object sender, DataGridPreparingCellForEditEventArgs e)
            {
                // For the address column, focuses the text box named "_textbox" in the editing
                // template and selects its text, so typing replaces the address. The template must
                // contain a box with that name.
                if (e.Column.DisplayIndex == 2)
                {
                    ContentPresenter item = e.EditingElement as ContentPresenter;
                    DataTemplate cc = item.ContentTemplate;

                    TextBox _Desc = cc.FindName("_textbox", item) as TextBox;
                    _Desc.Focus();
                    _Desc.SelectAll();
                }
            }

            /// <summary>
            /// 데이타 그리드에서 셀 수정 종료 되었을때 수정값에 대한 이벤을 발생 시키는 함수입니다.
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void CustomDataGrid_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
            {
                // Looks the row up in Items by Index; this is the same object as e.Row.Item while
                // row position equals Index.
                DataGridTagInfo Item = Items[(e.Row.Item as DataGridTagInfo).Index];
                // Before-state for the undo record.
                DataGridTagInfo CopyItem = Item.CloneObject() as DataGridTagInfo;

                // Only committed edits are processed. A cancelled edit just resets the edit flag
                // at the end.
                if (e.EditAction == DataGridEditAction.Commit)
                {
                    //변경
                    if (e.Column.DisplayIndex == 0)
                    {
                        //name of tag
                        //중복 확인


                        bool isInsert = false;
                        // A row that had no name before becomes an insert when it gets one.
                        if (Item.Name.IsNullOrEmpty())
                            isInsert = true;

                        string CurrentText = ((TextBox)e.EditingElement).Text;
                        // True when another tag already uses the name; see CheckTagNameData.
                        bool found = CheckTagNameData(CurrentText, Item.Index);

                        if (!found)
                        {
                            Item.Name = CurrentText;
                            // Naming a placeholder row gives it the bit type.
                            if (Item.Type == "-1" || Item.Type.IsNullOrEmpty()) Item.Type = "0";

                            // Committing an empty name deletes the tag. The clone sent with the
                            // Delete record carries ActionTypes None, so the GroupRefresh handler
                            // removes the TagItem entry.
                            if (Item.Name.IsNullOrEmpty())
                            {
                                FirePropertyChangeEvent(new RedoUndoClass() { Type = ActionType.Delete, Item = new CopyDataClass() { CurrentItem = new List<DataGridTagInfo>() { Item.CloneObject() as DataGridTagInfo }, BeforeItem = new List<DataGridTagInfo>() { CopyItem } } }, true);
                            }
                            else
                            {
                                // Both branches send a clone marked Insert; only the record type
                                // differs. Either way the handler inserts or overwrites the entry.
                                if (isInsert)
                                {
                                    var creatItem = Item.CloneObject() as DataGridTagInfo;
                                    creatItem.ActionTypes = ActionType.Insert;
                                    FirePropertyChangeEvent(new RedoUndoClass() { Type = ActionType.Insert, Item = new CopyDataClass() { CurrentItem = new List<DataGridTagInfo>() { creatItem }, BeforeItem = new List<DataGridTagInfo>() { CopyItem } } }, true);
                                }
                                else
                                {
                                    var creatItem = Item.CloneObject() as DataGridTagInfo;
                                    creatItem.ActionTypes = ActionType.Insert;
                                    FirePropertyChangeEvent(new RedoUndoClass() { Type = ActionType.Update, Item = new CopyDataClass() { CurrentItem = new List<DataGridTagInfo>() { creatItem }, BeforeItem = new List<DataGridTagInfo>() { CopyItem } } }, true);
                                }
                            }
                        }
                        else
                        {
                            // For a duplicate, the editor text is set back to the current name
                            // before the cell commits, so the binding writes the old name back.
                            MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1779", "중복된 이름이 존재 합니다."), MessageBoxButton.OK, MessageBoxImage.Hand);

                            ((TextBox)e.EditingElement).Text = Item.Name;
                        }
                    }
                    else if (e.Column.DisplayIndex == 1)
                    {
                        //타입이 바뀌어 주소 영역이 맞지 않으면 주소를 지운다.
                        if (Item.Type == "0")
                        {
                            // Item.Type already holds the combo box choice. An address that no
                            // longer fits the type is dropped: type "0" keeps only bit-area codes,
                            // and other types keep only non-bit codes. CopyDeviceAddress is
                            // cleared by hand because setting Device to "" does not touch it.
                            if (LibrarySolution.AddressFunc.GetDevCodeArea(Item.DevCode) != LibrarySolution.DeviceCodeArea.Bit)
                            {
                                Item.DevCode = 0;
                                Item.ChannelNo = 0;
                                Item.DeviceAddress = 0;
                                Item.StationNo = 0;
                                Item.Device = "";
                                Item.CopyDeviceAddress = "";
                            }
                        }
                        else
                        {
                            if (LibrarySolution.AddressFunc.GetDevCodeArea(Item.DevCode) == LibrarySolution.DeviceCodeArea.Bit)
                            {
                                Item.DevCode = 0;
                                Item.ChannelNo = 0;
                                Item.DeviceAddress = 0;
                                Item.StationNo = 0;
                                Item.Device = "";
                                Item.CopyDeviceAddress = "";
                            }
                        }

                        // A type edit is recorded as Update whether or not the address was
                        // cleared.
                        FirePropertyChangeEvent(new RedoUndoClass() { Type = ActionType.Update, Item = new CopyDataClass() { CurrentItem = new List<DataGridTagInfo>() { Item.CloneObject() as DataGridTagInfo }, BeforeItem = new List<DataGridTagInfo>() { CopyItem } } }, true);
                    }
                    else if (e.Column.DisplayIndex == 2)
                    {
                        ContentPresenter _item = e.EditingElement as ContentPresenter;
                        DataTemplate cc = _item.ContentTemplate;

                        // The typed text is read from the template's text box, since the column
                        // has no binding to commit.
                        TextBox _Desc = cc.FindName("_textbox", _item) as TextBox;

                        // Unchanged text is ignored.
                        if (_Desc.Text != Item.Device)
                        {
                            var orgdata = new LibrarySolution.AddressData();
                            orgdata.Device = new LibrarySolution.DeviceAddress();
                            orgdata.AddressType = LibrarySolution.AddressTargetType.None;
                            LibrarySolution.AddressFunc.AddressRange adata = LibrarySolution.AddressFunc.AddressRange.Word;
                            // Word-typed tags accept word addresses only; all others accept bit or
                            // word addresses. The initial Word value is always overwritten.
                            if (Item.Type == "1") adata = LibrarySolution.AddressFunc.AddressRange.Word;
                            else adata = LibrarySolution.AddressFunc.AddressRange.BitAndWord;

                            // On success, the numeric fields are set before Device so its setter
                            // builds CopyDeviceAddress from the new address, and the display text
                            // is regenerated from the parsed parts.
                            if (LibrarySolution.AddressFunc.GetStringAddress(PData, _Desc.Text, adata, ref orgdata))
                            {
                                Item.ChannelNo = orgdata.Device.ChannelNo;
                                Item.StationNo = orgdata.Device.StationNo;
                                Item.DevCode = orgdata.Device.DevCode;
                                Item.DeviceAddress = orgdata.Device.DevAddress;
                                Item.Device = LibrarySolution.AddressFunc.GetAddressDisplay(PData, orgdata.Device.ChannelNo, orgdata.Device.StationNo, orgdata.Device.DevCode, orgdata.Device.DevAddress);

                                FirePropertyChangeEvent(new RedoUndoClass() { Type = ActionType.Update, Item = new CopyDataClass() { CurrentItem = new List<DataGridTagInfo>() { Item.CloneObject() as DataGridTagInfo }, BeforeItem = new List<DataGridTagInfo>() { CopyItem } } }, true);
                            }
                            else
                            {
                                // Text that cannot be parsed is replaced by the current Device.
                                _Desc.Text = Item.Device;
                            }
                        }
                    }
                    else if (e.Column.DisplayIndex == 3)
                    {
                        //desc
                        Item.Desc = ((TextBox)e.EditingElement).Text;
                        // The description is taken as typed, with no duplicate check.
                        FirePropertyChangeEvent(new RedoUndoClass() { Type = ActionType.Update, Item = new CopyDataClass() { CurrentItem = new List<DataGridTagInfo>() { Item.CloneObject() as DataGridTagInfo }, BeforeItem = new List<DataGridTagInfo>() { CopyItem } } }, true);
                    }
                }

                // Edit mode ends for every column and every edit action, and the frame is redrawn.
                isCellEditMode = false;
                this.InvalidateVisual();
            }

            /// <summary>
            /// 데이타 그리드 스크롤이 바뀌면 다시 그리는 함수입니다.
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void DataGridScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
            {
                // Scrolling moves the cells, so the frame and handle are redrawn.
                this.InvalidateVisual();
            }

            /// <summary>
            /// 데이타 그리드 셀 선택 이벤트 발생 함수입니다.
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void CustomDataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
            {

            }

            /// <summary>
            /// 데이타 그리드 셀 선택 이벤트 발생 함수입니다.
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void CustomDataGrid_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
            {
                // Redraws so the frame follows the new selection.
                this.InvalidateVisual();
            }

            /// <summary>
            /// 데이타 그리드 마우스 드래그 셀 선택 이벤트 발생 함수입니다.
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void CustomDataGrid_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
            {
                ModifierKeys isSpecialKey = Keyboard.PrimaryDevice.Modifiers;

                // With exactly Ctrl held, a click selects only the clicked cell and makes it
                // current, replacing the selection. Marking the event handled keeps the grid's own
                // Ctrl-click handling from running.
                if (e.LeftButton == MouseButtonState.Pressed && isSpecialKey == ModifierKeys.Control)
                {
                    DataGridCell datagridcell = GetDataGridCell(e, CustomDataGrid);

                    if (datagridcell != null)
                    {
                        DataGridCellInfo uu = GetDataGridCellInfo(CustomDataGrid, GetIndex(e.OriginalSource as DependencyObject), datagridcell.Column.DisplayIndex);

                        if (CustomDataGrid.SelectedCells.Count != 0)
                            CustomDataGrid.SelectedCells.Clear();

                        CustomDataGrid.SelectedCells.Add(uu);
                        CustomDataGrid.CurrentCell = uu;
                    }

                    e.Handled = true;
                }
            }

            /// <summary>
            /// 데이타 그리드 마우스 드래그 셀 자동 채우기 이벤트 발생 함수입니다.
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void CustomDataGrid_PreviewMouseMove(object sender, MouseEventArgs e)
            {
                if (CustomDataGrid.IsReadOnly) return;
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    // Acts only during a fill-handle drag with the left button held.
                    if (AutoFillCrossSelected)
                    {
                        // Capturing the mouse keeps move and release events coming to the grid
                        // after the pointer leaves it, which the edge scrolling below and the
                        // release handler need.
                        if (!CustomDataGrid.IsMouseCaptured) CustomDataGrid.CaptureMouse();

                        Point curPoint = e.GetPosition(CustomDataGrid);
                        DependencyObject item = CustomDataGrid.InputHitTest(curPoint) as DependencyObject;

                        // Walks up from the element under the pointer to its cell. It stays null
                        // over headers, gaps and areas outside the grid.
                        while (item != null)
                        {
                            if (item is DataGridCell) break;
                            else item = VisualTreeHelper.GetParent(item);
                        }

                        //데이타 셀위에서만 선택 되도록
                        if (item != null)
                        {
                            DataGridCell cell = item as DataGridCell;
                            // The hovered row becomes the end of the drag.
                            AutoFillCurrentCellindex = GetIndex(cell);

                            // The start cell is valid once a drag has begun.
                            if (AutoFillStartCell.IsValid)
                            {
                                // A single-cell drag stays in its start column; hovering another
                                // column uses the start column's cell in the hovered row.
                                if (isOneSelect)
                                {
                                    if (AutoFillStartCell.Column.DisplayIndex == cell.Column.DisplayIndex)
                                    {
                                        AutoFillCurrentCell = cell;
                                        this.InvalidateVisual();
                                    }
                                    else
                                    {
                                        AutoFillCurrentCell = GetDataGridCell(new DataGridCellInfo(CustomDataGrid.Items[AutoFillCurrentCellindex], CustomDataGrid.Columns[AutoFillStartCell.Column.DisplayIndex]));
                                        this.InvalidateVisual();
                                    }
                                }
                                else
                                {
                                    // A multi-cell drag ends in the rightmost selected column, so
                                    // the frame covers the whole selected width.
                                    int maxcol = CustomDataGrid.SelectedCells.Max(data => data.Column.DisplayIndex);
                                    AutoFillCurrentCell = GetDataGridCell(new DataGridCellInfo(CustomDataGrid.Items[AutoFillCurrentCellindex], CustomDataGrid.Columns[maxcol]));
                                    this.InvalidateVisual();
                                }
                            }
                        }
                        else
                        {
                            // Above the grid, the end moves up one row per mouse move and the grid
                            // scrolls to that row, stopping at row 0. For example, an end at row
                            // 40 becomes row 37 after three moves above the grid.
                            if (curPoint.Y < 0)
                            {
                                AutoFillCurrentCellindex--;
                                if (AutoFillCurrentCellindex <= 0) AutoFillCurrentCellindex = 0;

                                if (isOneSelect)
                                {
                                    AutoFillCurrentCell = GetDataGridCell(new DataGridCellInfo(CustomDataGrid.Items[AutoFillCurrentCellindex], CustomDataGrid.Columns[AutoFillStartCell.Column.DisplayIndex]));
                                    DataGridRow row = GetRow(AutoFillCurrentCellindex);
                                    CustomDataGrid.ScrollIntoView(row);
                                }
                                else
                                {
                                    int maxcol = CustomDataGrid.SelectedCells.Max(data => data.Column.DisplayIndex);
                                    AutoFillCurrentCell = GetDataGridCell(new DataGridCellInfo(CustomDataGrid.Items[AutoFillCurrentCellindex], CustomDataGrid.Columns[maxcol]));
                                    DataGridRow row = GetRow(AutoFillCurrentCellindex);
                                    CustomDataGrid.ScrollIntoView(row);
                                }

                                this.InvalidateVisual();
                            }
                            else if (curPoint.Y >= CustomDataGrid.ActualHeight)
                            {
                                // Below the grid, the end moves down one row per move and stops at
                                // the last row.
                                AutoFillCurrentCellindex++;
                                if (AutoFillCurrentCellindex >= CustomDataGrid.Items.Count - 1) AutoFillCurrentCellindex = CustomDataGrid.Items.Count - 1;

                                if (isOneSelect)
                                {
                                    AutoFillCurrentCell = GetDataGridCell(new DataGridCellInfo(CustomDataGrid.Items[AutoFillCurrentCellindex], CustomDataGrid.Columns[AutoFillStartCell.Column.DisplayIndex]));
                                    DataGridRow row = GetRow(AutoFillCurrentCellindex);
                                    CustomDataGrid.ScrollIntoView(row);
                                }
                                else
                                {
                                    int maxcol = CustomDataGrid.SelectedCells.Max(data => data.Column.DisplayIndex);
                                    AutoFillCurrentCell = GetDataGridCell(new DataGridCellInfo(CustomDataGrid.Items[AutoFillCurrentCellindex], CustomDataGrid.Columns[maxcol]));
                                    DataGridRow row = GetRow(AutoFillCurrentCellindex);
                                    CustomDataGrid.ScrollIntoView(row);
                                }

                                this.InvalidateVisual();
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// 데이타 그리드 왼쪽 마우스 업 셀 자동 채우기 이벤트 발생 함수입니다.
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void datagridview_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
            {
                // Runs when a fill-handle drag ends, because the grid holds the mouse capture
                // during the drag.
                if (CustomDataGrid.IsReadOnly) return;
                if (AutoFillCrossSelected)
                {
                    AutoFillCrossSelected = false;
                    this.InvalidateVisual();

                    if (CustomDataGrid.IsMouseCaptured) CustomDataGrid.ReleaseMouseCapture();

                    // The filled rows lie strictly past the start row, up to and including the end
                    // row. For example, start 5 and end 8 fill rows 6 to 8, start 5 and end 2 fill
                    // rows 4 down to 2, and equal indexes fill nothing.
                    int StartIndex = (AutoFillStartCell.Item as DataGridTagInfo).Index;
                    int EndIndex = AutoFillCurrentCellindex;

                    // before keeps the range as it was before filling and undoitem as it is after;
                    // both are keyed by Index.
                    var before = new SortedList<int, DataGridTagInfo>();
                    var undoitem = new SortedList<int, DataGridTagInfo>();

                    if (StartIndex > EndIndex)
                    {
                        for (int i = StartIndex - 1; i > EndIndex - 1; i--)
                        {
                            var item = Items[i].CloneObject() as DataGridTagInfo;

                            // In the before-state, unnamed rows are marked Delete so undo sends
                            // them as Delete events, and named rows are marked Update. The mark is
                            // set on the clone, because cloning does not carry it.
                            if (item.Name.IsNullOrEmpty()) item.ActionTypes = ActionType.Delete;
                            else item.ActionTypes = ActionType.Update;

                            if (before.ContainsKey(item.Index)) before[item.Index] = item;
                            else before.Add(item.Index, item);
                        }
                    }
                    else
                    {
                        for (int i = StartIndex + 1; i < EndIndex + 1; i++)
                        {
                            var item = Items[i].CloneObject() as DataGridTagInfo;

                            if (item.Name.IsNullOrEmpty()) item.ActionTypes = ActionType.Delete;
                            else item.ActionTypes = ActionType.Update;

                            if (before.ContainsKey(item.Index)) before[item.Index] = item;
                            else before.Add(item.Index, item);
                        }
                    }

                    //해당 셀데이타가 한행이나 한열일때
                    if (isOneSelect)
                    {
                        //이름 열
                        if (AutoFillStartCell.Column.DisplayIndex == 0)
                        {
                            // Single-cell start: the start column decides the fill. Name, type and
                            // description copy or extend the start row's value, and the address
                            // column steps the start row's address by one unit per row.
                            if (StartIndex > EndIndex) AutoFillUpSingle(StartIndex, EndIndex, AutoFillType.Name);
                            else AutoFillDownSingle(StartIndex, EndIndex, AutoFillType.Name);
                        }
                        //타입 열
                        else if (AutoFillStartCell.Column.DisplayIndex == 1)
                        {
                            if (StartIndex > EndIndex) AutoFillUpSingle(StartIndex, EndIndex, AutoFillType.Type);
                            else AutoFillDownSingle(StartIndex, EndIndex, AutoFillType.Type);
                        }
                        //주소 열
                        else if (AutoFillStartCell.Column.DisplayIndex == 2)
                        {
                            if (StartIndex > EndIndex) AutoFillUpaddress(StartIndex, EndIndex);
                            else AutoFillDownaddress(StartIndex, EndIndex);
                        }
                        //설명 열
                        else if (AutoFillStartCell.Column.DisplayIndex == 3)
                        {
                            if (StartIndex > EndIndex) AutoFillUpSingle(StartIndex, EndIndex, AutoFillType.Desc);
                            else AutoFillDownSingle(StartIndex, EndIndex, AutoFillType.Desc);
                        }
                    }
                    //둘이상일때
                    else
                    {
                        // Several cells in one row: each column of the selected span is filled
                        // from the start row. Type is filled unless column 2 is the first or last
                        // column of the span; for example, columns 1 to 3 fill type and then
                        // address, while columns 1 to 2 fill only the address.
                        if (OnRowSelectedAutoFillCheck())
                        {
                            int[] idx = ColumnSelectedMinMax(CustomDataGrid.SelectedCells);
                            for (int i = idx[0]; i < idx[1] + 1; i++)
                            {
                                if (i == 0)
                                {
                                    if (StartIndex > EndIndex) AutoFillUpSingle(StartIndex, EndIndex, AutoFillType.Name);
                                    else AutoFillDownSingle(StartIndex, EndIndex, AutoFillType.Name);
                                }
                                else if (i == 2)
                                {
                                    if (StartIndex > EndIndex) AutoFillUpaddress(StartIndex, EndIndex);
                                    else AutoFillDownaddress(StartIndex, EndIndex);
                                }
                                else if (i == 3)
                                {
                                    if (StartIndex > EndIndex) AutoFillUpSingle(StartIndex, EndIndex, AutoFillType.Desc);
                                    else AutoFillDownSingle(StartIndex, EndIndex, AutoFillType.Desc);
                                }
                                else if (i == 1)
                                {
                                    if (!idx.Contains(2))
                                    {
                                        if (StartIndex > EndIndex) AutoFillUpSingle(StartIndex, EndIndex, AutoFillType.Type);
                                        else AutoFillDownSingle(StartIndex, EndIndex, AutoFillType.Type);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Several rows in one column: pattern fills from the first and last
                            // selected rows. The type column has no pattern fill, so nothing
                            // happens there.
                            if (OnColumnSelectedAutoFillCheck())
                            {
                                if (AutoFillStartCell.Column.DisplayIndex == 0)
                                {
                                    if (StartIndex > EndIndex) AutoFillUpDouble(StartIndex, EndIndex, AutoFillType.Name);
                                    else AutoFillDownDouble(StartIndex, EndIndex, AutoFillType.Name);
                                }
                                else if (AutoFillStartCell.Column.DisplayIndex == 2)
                                {
                                    if (StartIndex > EndIndex) AutoFillUpaddressDouble(StartIndex, EndIndex);
                                    else AutoFillDownaddressDouble(StartIndex, EndIndex);
                                }
                                else if (AutoFillStartCell.Column.DisplayIndex == 3)
                                {
                                    if (StartIndex > EndIndex) AutoFillUpDouble(StartIndex, EndIndex, AutoFillType.Desc);
                                    else AutoFillDownDouble(StartIndex, EndIndex, AutoFillType.Desc);
                                }
                            }
                            else
                            {
                                // Several rows and columns: pattern fills for name, address and
                                // description; type is not filled.
                                int[] idx = ColumnSelectedMinMax(CustomDataGrid.SelectedCells);
                                for (int i = idx[0]; i < idx[1] + 1; i++)
                                {
                                    if (i == 0)
                                    {
                                        if (StartIndex > EndIndex) AutoFillUpDouble(StartIndex, EndIndex, AutoFillType.Name);
                                        else AutoFillDownDouble(StartIndex, EndIndex, AutoFillType.Name);
                                    }
                                    else if (i == 2)
                                    {
                                        if (StartIndex > EndIndex) AutoFillUpaddressDouble(StartIndex, EndIndex);
                                        else AutoFillDownaddressDouble(StartIndex, EndIndex);
                                    }
                                    else if (i == 3)
                                    {
                                        if (StartIndex > EndIndex) AutoFillUpDouble(StartIndex, EndIndex, AutoFillType.Desc);
                                        else AutoFillDownDouble(StartIndex, EndIndex, AutoFillType.Desc);
                                    }
                                }
                            }
                        }
                    }

                    // After-state for redo, with every row marked Update.
                    if (StartIndex > EndIndex)
                    {
                        for (int i = StartIndex - 1; i > EndIndex - 1; i--)
                        {
                            var item = Items[i].CloneObject() as DataGridTagInfo;
                            item.ActionTypes = ActionType.Update;

                            if (undoitem.ContainsKey(item.Index)) undoitem[item.Index] = item;
                            else undoitem.Add(item.Index, item);
                        }
                    }
                    else
                    {
                        for (int i = StartIndex + 1; i < EndIndex + 1; i++)
                        {
                            var item = Items[i].CloneObject() as DataGridTagInfo;
                            item.ActionTypes = ActionType.Update;

                            if (undoitem.ContainsKey(item.Index)) undoitem[item.Index] = item;
                            else undoitem.Add(item.Index, item);
                        }
                    }

                    // isEvent is false because each filled row has already been sent; only the
                    // undo step is recorded.
                    FirePropertyChangeEvent(new RedoUndoClass() { Type = ActionType.Update, Item = new CopyDataClass() { CurrentItem = TansSortListtoList(undoitem), BeforeItem = TansSortListtoList(before) } }, false);
                }
            }

            /// <summary>
            /// 자동 채우기 표식 위에서 마우스 커서를 바꾸는 함수 입니다.
            /// </summary>
            /// <param name="e"></param>
            protected override void OnPreviewMouseMove(MouseEventArgs e)
            {
                // The adorner is hit-tested only where it has drawn, on the frame and the handle,
                // so it sees the pointer mainly there. Over the handle, with no button held, the
                // cursor becomes a cross.
                if (CustomDataGrid.IsReadOnly) return;

                if (!isCellEditMode)
                {
                    if (e.LeftButton != MouseButtonState.Pressed)
                    {
                        if (AutoFillCrossRect.FillContains(e.GetPosition(this)))
                        {
                            this.Cursor = Cursors.Cross;
                        }
                        else
                        {
                            this.Cursor = Cursors.Arrow;
                        }
                    }
                }

                base.OnPreviewMouseMove(e);
            }

            /// <summary>
            /// 데이타 그리드 왼쪽 마우스 버튼 이벤트 발생시 자동 채우기 함수 입니다.
            /// </summary>
            /// <param name="e"></param>
            protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
            {
                if (CustomDataGrid.IsReadOnly) return;

                if (!isCellEditMode)
                {
                    // A press on the handle starts a drag; from here on, the grid's move and
                    // release handlers do the work.
                    if (AutoFillCrossRect.FillContains(e.GetPosition(this)))
                    {
                        this.Cursor = Cursors.Cross;
                        AutoFillCrossSelected = true;

                        //시작 포인터 회득
                        if (CustomDataGrid.SelectedCells.Count == 1)
                        {
                            // With one selected cell, the current cell is the start.
                            AutoFillStartCell = CustomDataGrid.CurrentCell;
                            isOneSelect = true;
                        }
                        else
                        {
                            // With several cells, the start begins at the first selected cell's
                            // row and column. It moves to a later cell's row whenever that cell
                            // has a smaller Index and a column no further right; for example,
                            // cells (row 4, col 0) then (row 3, col 0) give start row 3, column 0.
                            // The column always stays the first cell's column.
                            DataGridTagInfo c = null;
                            int column = -1;

                            foreach (DataGridCellInfo uu in CustomDataGrid.SelectedCells)
                            {
                                if (c == null)
                                {
                                    c = uu.Item as DataGridTagInfo;
                                    column = uu.Column.DisplayIndex;
                                }
                                else
                                {
                                    if (c.Index > (uu.Item as DataGridTagInfo).Index)
                                    {
                                        if (uu.Column.DisplayIndex <= column)
                                        {
                                            c = uu.Item as DataGridTagInfo;
                                        }
                                    }
                                }
                            }

                            AutoFillStartCell = new DataGridCellInfo(c, CustomDataGrid.Columns[column]);
                            isOneSelect = false;
                        }
                    }
                    else
                    {
                        // A press anywhere else on the adorner clears the drag state.
                        this.Cursor = Cursors.Arrow;
                        AutoFillCrossSelected = false;
                    }
                }
            }

            /// <summary>
            /// 데이타 그리드 왼쪽 마우스 버튼 이벤트 발생시 자동 채우기 함수 입니다.
            /// </summary>
            /// <param name="e"></param>
            protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
            {
                if (CustomDataGrid.IsReadOnly) return;

                // Reached only when no capture was taken, that is, a press and release on the
                // handle without moving. This ends the drag without filling. After a real drag,
                // the grid holds the capture and its release handler does the fill.
                if (AutoFillCrossSelected)
                {
                    AutoFillCrossSelected = false;
                    this.InvalidateVisual();
                }

                base.OnPreviewMouseLeftButtonUp(e);
            }

            /// <summary>
            /// 데이타 그리드 내부에서 그림을 그릴 수 있도록 하는 함수입니다.
            /// </summary>
            /// <param name="drawingContext"></param>
            protected override void OnRender(DrawingContext drawingContext)
            {
                // Nothing is drawn over read-only grids, so system groups show no handle and
                // cannot be filled.
                if (CustomDataGrid.IsReadOnly) return;

                if (CustomDataGrid.SelectedCells.Count != 0)
                {
                    // Outline pen for the frame, 2 pixels wide.
                    Pen pen = new Pen(Brushes.Black, 2);

                    double size = 5;
                    // During a drag, draws a rectangle from the start cell to the current end
                    // cell. A top at y 15 or less moves to 25, below the header, and the bottom is
                    // cut at the grid's height.
                    if (AutoFillCrossSelected)
                    {
                        if (!isCellEditMode)
                        {
                            if (AutoFillStartCell.IsValid && AutoFillCurrentCell != null)
                            {
                                var start = GetDataGridCell(AutoFillStartCell);

                                if (start != null)
                                {
                                    Rect r1 = new Rect(start.TranslatePoint(new Point(0, 0), CustomDataGrid), new Size(start.ActualWidth, start.ActualHeight));
                                    Rect r2 = new Rect(AutoFillCurrentCell.TranslatePoint(new Point(0, 0), CustomDataGrid), new Size(AutoFillCurrentCell.ActualWidth, AutoFillCurrentCell.ActualHeight));

                                    Point PStartpoint = new Point(Math.Min(r1.Left, r2.Left), Math.Min(r1.Top, r2.Top));
                                    if (PStartpoint.Y <= DataGridHeaderHeight) PStartpoint.Y = DataGridHeaderHeight + 10;
                                    double bottom = 0;
                                    if (r2.Bottom >= CustomDataGrid.ActualHeight) bottom = CustomDataGrid.ActualHeight;
                                    else bottom = r2.Bottom;

                                    Point PStoppoint = new Point(Math.Max(r1.Right, r2.Right), Math.Max(r1.Bottom, bottom));

                                    drawingContext.DrawRectangle(null, pen, new Rect(PStartpoint, PStoppoint));
                                }
                            }
                        }
                    }
                    else
                    {
                        // Errors while measuring cells skip the drawing for this frame.
                        try
                        {
                            if (!isCellEditMode)
                            {
                                #region 셀 크로스 영역 체크 

                                // At rest, the frame and handle are drawn only when the selection
                                // spans at most two adjacent rows, for example rows 4 and 5 but
                                // not rows 4 to 6.
                                int a1 = CustomDataGrid.SelectedCells.Min(data => (data.Item as DataGridTagInfo).Index);
                                int a2 = CustomDataGrid.SelectedCells.Max(data => (data.Item as DataGridTagInfo).Index);

                                if (Math.Abs(a2 - a1) < 2)
                                {
                                    var pp = CheckArea();
                                    // The handle is drawn only when the selection's bottom edge
                                    // lies inside the grid. Its 5-by-5 square is centred on the
                                    // bottom-right corner and becomes the new hit area.
                                    if (pp[1].Y <= CustomDataGrid.ActualHeight)
                                    {
                                        drawingContext.DrawRectangle(null, pen, new Rect(pp[0], pp[1]));

                                        AutoFillCrossRect.Rect = new Rect(new Point(pp[1].X - size / 2, pp[1].Y - size / 2), new Size(size, size));
                                        drawingContext.DrawGeometry(Brushes.Black, null, AutoFillCrossRect);
                                    }
                                }

                                #endregion
                            }
                        }
                        catch
                        {
                        }
                    }
                }

                base.OnRender(drawingContext);
            }

            private void AutoFillDownaddress(int StartIndex, int EndIndex)
            {
                var before = Items[StartIndex];

                // An unnamed source row fills nothing.
                if (before.Name.IsNullOrEmpty()) return;

                // Splits the source address into elements, each with a current Value, an
                // increaseRate and one or more allowed ranges; the loop below treats the last
                // element as the lowest-order part.
                var datainfo = LibrarySolution.AddressFunc.DevAddressTransPlcElementInfos(PData, before.ChannelNo, before.DevCode, before.DeviceAddress);

                for (int j = StartIndex + 1; j < EndIndex + 1; j++)
                {
                    int i = 1;

                    #region 데이타 계산

                    // Steps the split address by one unit, like an odometer. The last element
                    // grows by its rate; past the end of its current range it jumps to the start
                    // of the next range, and past the last range it wraps to the smallest start
                    // while the element before it steps instead. For example, with a single range
                    // 0 to 15 and rate 1, a last element at 15 and the one before at 3 become 0
                    // and 4.
                    while (true)
                    {
                        int finalidex = datainfo.Count - i;

                        if (finalidex == -1)
                        {
                            break;
                        }
                        else
                        {
                            var findata = datainfo[finalidex];
                            int minmaxindex = LibrarySolution.AddressFunc.MinMaxContainIndex(findata.Value, findata.pElementRangeMin, findata.pElementRangeMax);

                            if (!(findata.pElementRangeMax[minmaxindex] < findata.Value + findata.increaseRate))
                            {
                                findata.Value += findata.increaseRate;
                                break;
                            }
                            else
                            {
                                if (!(findata.pElementRangeMin.Count - 1 == minmaxindex))
                                {
                                    findata.Value = (int)findata.pElementRangeMin[minmaxindex + 1];
                                    break;
                                }
                                else
                                {
                                    i += 1;
                                    findata.Value = (int)findata.pElementRangeMin.Min();
                                    continue;
                                }
                            }
                        }
                    }

                    #endregion

                    // The address advances for every row, but only named rows take it, so skipped
                    // rows still use up a step. For example, filling from row 5 with row 7
                    // unnamed, row 8 gets the source address plus three steps.
                    if (!Items[j].Name.IsNullOrEmpty())
                    {
                        // The target takes the source's type, channel, station and code; its
                        // address is rebuilt from the stepped elements, then its display text.
                        Items[j].Type = before.Type;
                        Items[j].ChannelNo = before.ChannelNo;
                        Items[j].StationNo = before.StationNo;
                        Items[j].DevCode = before.DevCode;
                        Items[j].DeviceAddress = LibrarySolution.AddressFunc.PlcElementInfoToReverse(datainfo);
                        Items[j].Device = LibrarySolution.AddressFunc.GetAddressDisplay(PData, Items[j].ChannelNo, Items[j].StationNo, Items[j].DevCode, Items[j].DeviceAddress);

                        // Each changed row goes straight to the tag handler; the caller records
                        // the undo step.
                        FirePropertyChangeEvent(new DataGridEvent(Items[j], EventType.Update));
                    }
                }
            }


            private void AutoFillDownaddressDouble(int StartIndex, int EndIndex)
            {
                // The first and last selected rows supply the pattern.
                int a1 = int.MaxValue;
                int a2 = int.MinValue;

                foreach (DataGridCellInfo uu in CustomDataGrid.SelectedCells)
                {
                    var item = uu.Item as DataGridTagInfo;

                    a2 = Math.Max(a2, item.Index);
                    a1 = Math.Min(a1, item.Index);
                }

                var before1 = Items[a1];
                var before2 = Items[a2];

                // The last selected row must have an address.
                if (before2.Device.IsNullOrEmpty()) return;

                // With the same channel and device code, the two addresses must agree in every
                // element except the last, and the difference in that element becomes the step.
                // Otherwise the two addresses are used in alternation.
                if (before1.ChannelNo == before2.ChannelNo && before1.DevCode == before2.DevCode)
                {
                    #region 잘 보고 이상이 없으면 데이타 그리드 선택한 부분의 마지막데이타 부터 시작 해서 복사 시킨다.

                    var before1Data = LibrarySolution.AddressFunc.DevAddressTransPlcElementInfos(PData, before1.ChannelNo, before1.DevCode, before1.DeviceAddress);
                    var before2Data = LibrarySolution.AddressFunc.DevAddressTransPlcElementInfos(PData, before2.ChannelNo, before2.DevCode, before2.DeviceAddress);

                    bool notadd2 = false;
                    for (int i = 0; i < before1Data.Count; i++)
                    {
                        if (i != before1Data.Count - 1)
                        {
                            if (before1Data[i].Value != before2Data[i].Value)
                            {
                                notadd2 = true;
                                break;
                            }
                        }
                    }

                    // A difference before the last element stops the fill with nothing changed.
                    if (notadd2) return;

                    // For example, last elements 100 and 104 give a step of 4.
                    int Datacount = before2Data[before2Data.Count - 1].Value - before1Data[before1Data.Count - 1].Value;

                    var datainfo = LibrarySolution.AddressFunc.DevAddressTransPlcElementInfos(PData, before1.ChannelNo, before1.DevCode, before1.DeviceAddress);

                    // Counts up from the first row's address by the step. With adjacent rows 10
                    // and 11 holding 100 and 104, rows 11, 12 and 13 get 104, 108 and 112, so the
                    // second selected row is rewritten with its own value.
                    if (Datacount > 0)
                    {
                        for (int j = StartIndex + 1; j < EndIndex + 1; j++)
                        {
                            int i = 1;
                            bool isPlus = false;
                            while (true)
                            {
                                int finalidex = datainfo.Count - i;

                                if (finalidex == -1)
                                {
                                    break;
                                }
                                else
                                {
                                    var findata = datainfo[finalidex];
                                    int minmaxindex = LibrarySolution.AddressFunc.MinMaxContainIndex(findata.Value, findata.pElementRangeMin, findata.pElementRangeMax);

                                    int data = 0;
                                    if (isPlus) data = findata.increaseRate;
                                    else data = Datacount;

                                    // A value outside every range is moved to the start of the
                                    // first range before stepping.
                                    if (minmaxindex == -1)
                                    {
                                        if (!(findata.pElementRangeMin.Count - 1 == minmaxindex))
                                        {
                                            findata.Value = (int)findata.pElementRangeMin[minmaxindex + 1];
                                            minmaxindex = 0;
                                        }
                                        else
                                        {
                                            i += 1;
                                            findata.Value = (int)findata.pElementRangeMin.Min();
                                            isPlus = true;
                                            continue;
                                        }
                                    }

                                    // Overflow works as in AutoFillDownaddress. After a wrap,
                                    // isPlus makes the element before step by its own rate instead
                                    // of by the pattern step.
                                    if (!(findata.pElementRangeMax[minmaxindex] < findata.Value + data))
                                    {
                                        findata.Value += data;
                                        break;
                                    }
                                    else
                                    {
                                        if (!(findata.pElementRangeMin.Count - 1 == minmaxindex))
                                        {
                                            findata.Value = (int)findata.pElementRangeMin[minmaxindex + 1];
                                            break;
                                        }
                                        else
                                        {
                                            i += 1;
                                            findata.Value = (int)findata.pElementRangeMin.Min();
                                            isPlus = true;
                                            continue;
                                        }
                                    }
                                }
                            }

                            if (!Items[j].Name.IsNullOrEmpty())
                            {
                                Items[j].Type = before1.Type;
                                Items[j].ChannelNo = before1.ChannelNo;
                                Items[j].StationNo = before1.StationNo;
                                Items[j].DevCode = before1.DevCode;
                                Items[j].DeviceAddress = LibrarySolution.AddressFunc.PlcElementInfoToReverse(datainfo);
                                Items[j].Device = LibrarySolution.AddressFunc.GetAddressDisplay(PData, Items[j].ChannelNo, Items[j].StationNo, Items[j].DevCode, Items[j].DeviceAddress);

                                FirePropertyChangeEvent(new DataGridEvent(Items[j], EventType.Update));
                            }
                        }
                    }
                    else
                    {
                        // A step of zero or less counts down. The value falls by the step, and
                        // going below the current range's start wraps the element to the largest
                        // end while the element before falls by its own rate. A step of 0 gives
                        // every filled row the first row's address.
                        for (int j = StartIndex + 1; j < EndIndex + 1; j++)
                        {
                            int i = 1;
                            bool isPlus = false;
                            while (true)
                            {
                                int finalidex = datainfo.Count - i;

                                if (finalidex == -1)
                                {
                                    break;
                                }
                                else
                                {
                                    var findata = datainfo[finalidex];
                                    int minmaxindex = LibrarySolution.AddressFunc.MinMaxContainIndex(findata.Value, findata.pElementRangeMin, findata.pElementRangeMax);

                                    int data = 0;
                                    if (isPlus) data = -findata.increaseRate;
                                    else data = Datacount;

                                    if (minmaxindex == -1)
                                    {
                                        i += 1;
                                        findata.Value = (int)findata.pElementRangeMax.Max();
                                        isPlus = true;
                                        continue;
                                    }

                                    if (!(findata.pElementRangeMin[minmaxindex] > findata.Value + data))
                                    {
                                        findata.Value += data;
                                        break;
                                    }
                                    else
                                    {
                                        i += 1;
                                        findata.Value = (int)findata.pElementRangeMax.Max();
                                        isPlus = true;
                                        continue;
                                    }
                                }
                            }

                            if (!Items[j].Name.IsNullOrEmpty())
                            {
                                Items[j].Type = before1.Type;
                                Items[j].ChannelNo = before1.ChannelNo;
                                Items[j].StationNo = before1.StationNo;
                                Items[j].DevCode = before1.DevCode;
                                Items[j].DeviceAddress = LibrarySolution.AddressFunc.PlcElementInfoToReverse(datainfo);
                                Items[j].Device = LibrarySolution.AddressFunc.GetAddressDisplay(PData, Items[j].ChannelNo, Items[j].StationNo, Items[j].DevCode, Items[j].DeviceAddress);

                                FirePropertyChangeEvent(new DataGridEvent(Items[j], EventType.Update));
                            }
                        }
                    }

                    #endregion
                }
                else
                {
                    #region 위아래로 번갈아 가면서 표시하는 상황 처리

                    // In the alternating case each address advances on its own, one unit per use.
                    // Rows with an even index take the next address after the first row's, odd
                    // rows the next after the last row's; parity is that of the row index itself.
                    // For example, rows 10 and 11 dragged to 13 give row 11 the second address
                    // plus one step, row 12 the first plus one, and row 13 the second plus two.
                    var datainfo = LibrarySolution.AddressFunc.DevAddressTransPlcElementInfos(PData, before1.ChannelNo, before1.DevCode, before1.DeviceAddress);
                    var datainfo2 = LibrarySolution.AddressFunc.DevAddressTransPlcElementInfos(PData, before2.ChannelNo, before2.DevCode, before2.DeviceAddress);

                    for (int j = StartIndex + 1; j < EndIndex + 1; j++)
                    {
                        int i = 1;
                        int index = j % 2;
                        if (index == 0)
                        {
                            while (true)
                            {
                                int finalidex = datainfo.Count - i;

                                if (finalidex == -1)
                                {
                                    break;
                                }
                                else
                                {
                                    var findata = datainfo[finalidex];
                                    int minmaxindex = LibrarySolution.AddressFunc.MinMaxContainIndex(findata.Value, findata.pElementRangeMin, findata.pElementRangeMax);

                                    if (!(findata.pElementRangeMax[minmaxindex] < findata.Value + findata.increaseRate))
                                    {
                                        findata.Value += findata.increaseRate;
                                        break;
                                    }
                                    else
                                    {
                                        if (!(findata.pElementRangeMin.Count - 1 == minmaxindex))
                                        {
                                            findata.Value = (int)findata.pElementRangeMin[minmaxindex + 1];
                                            break;
                                        }
                                        else
                                        {
                                            i += 1;
                                            findata.Value = (int)findata.pElementRangeMin.Min();
                                            continue;
                                        }
                                    }
                                }
                            }

                            if (!Items[j].Name.IsNullOrEmpty())
                            {
                                Items[j].Type = before1.Type;
                                Items[j].ChannelNo = before1.ChannelNo;
                                Items[j].StationNo = before1.StationNo;
                                Items[j].DevCode = before1.DevCode;
                                Items[j].DeviceAddress = LibrarySolution.AddressFunc.PlcElementInfoToReverse(datainfo);
                                Items[j].Device = LibrarySolution.AddressFunc.GetAddressDisplay(PData, Items[j].ChannelNo, Items[j].StationNo, Items[j].DevCode, Items[j].DeviceAddress);

                                FirePropertyChangeEvent(new DataGridEvent(Items[j], EventType.Update));
                            }
                        }
                        else
                        {
                            while (true)
                            {
                                int finalidex = datainfo2.Count - i;

                                if (finalidex == -1)
                                {
                                    break;
                                }
                                else
                                {
                                    var findata = datainfo2[finalidex];
                                    int minmaxindex = LibrarySolution.AddressFunc.MinMaxContainIndex(findata.Value, findata.pElementRangeMin, findata.pElementRangeMax);

                                    if (!(findata.pElementRangeMax[minmaxindex] < findata.Value + findata.increaseRate))
                                    {
                                        findata.Value += findata.increaseRate;
                                        break;
                                    }
                                    else
                                    {
                                        if (!(findata.pElementRangeMin.Count - 1 == minmaxindex))
                                        {
                                            findata.Value = (int)findata.pElementRangeMin[minmaxindex + 1];
                                            break;
                                        }
                                        else
                                        {
                                            i += 1;
                                            findata.Value = (int)findata.pElementRangeMin.Min();
                                            continue;
                                        }
                                    }
                                }
                            }

                            if (!Items[j].Name.IsNullOrEmpty())
                            {
                                Items[j].Type = before2.Type;
                                Items[j].ChannelNo = before2.ChannelNo;
                                Items[j].StationNo = before2.StationNo;
                                Items[j].DevCode = before2.DevCode;
                                Items[j].DeviceAddress = LibrarySolution.AddressFunc.PlcElementInfoToReverse(datainfo2);
                                Items[j].Device = LibrarySolution.AddressFunc.GetAddressDisplay(PData, Items[j].ChannelNo, Items[j].StationNo, Items[j].DevCode, Items[j].DeviceAddress);

                                FirePropertyChangeEvent(new DataGridEvent(Items[j], EventType.Update));
                            }
                        }
                    }

                    #endregion
                }
            }

            /// <summary>
            /// Upward version of AutoFillDownaddressDouble: the fill steps from the first selected
            /// row's address toward lower row numbers.
            /// </summary>
            private void AutoFillUpaddressDouble(int StartIndex, int EndIndex)
            {
                int a1 = int.MaxValue;
                int a2 = int.MinValue;

                foreach (DataGridCellInfo uu in CustomDataGrid.SelectedCells)
                {
                    var item = uu.Item as DataGridTagInfo;

                    a2 = Math.Max(a2, item.Index);
                    a1 = Math.Min(a1, item.Index);
                }

                var before1 = Items[a1];
                var before2 = Items[a2];

                if (before2.Device.IsNullOrEmpty()) return;

                if (before1.ChannelNo == before2.ChannelNo && before1.DevCode == before2.DevCode)
                {
                    #region 잘 보고 이상이 없으면 데이타 그리드 선택한 부분의 마지막데이타 부터 시작 해서 복사 시킨다.

                    var before1Data = LibrarySolution.AddressFunc.DevAddressTransPlcElementInfos(PData, before1.ChannelNo, before1.DevCode, before1.DeviceAddress);
                    var before2Data = LibrarySolution.AddressFunc.DevAddressTransPlcElementInfos(PData, before2.ChannelNo, before2.DevCode, before2.DeviceAddress);

                    bool notadd2 = false;
                    for (int i = 0; i < before1Data.Count; i++)
                    {
                        if (i != before1Data.Count - 1)
                        {
                            if (before1Data[i].Value != before2Data[i].Value)
                            {
                                notadd2 = true;
                                break;
                            }
                        }
                    }

                    if (notadd2) return;

                    // The step is first minus last, the opposite sign of the downward case. For
                    // example, 100 and 104 give -4, so the rows above get 96, 92 and so on.
                    int Datacount = before1Data[before1Data.Count - 1].Value - before2Data[before2Data.Count - 1].Value;

                    var datainfo = LibrarySolution.AddressFunc.DevAddressTransPlcElementInfos(PData, before1.ChannelNo, before1.DevCode, before1.DeviceAddress);

                    // A positive step, where the first row's address is higher than the last,
                    // keeps counting up while going up the grid.
                    if (Datacount > 0)
                    {
                        for (int j = StartIndex - 1; j > EndIndex - 1; j--)
                        {
                            int i = 1;
                            bool isPlus = false;
                            while (true)
                            {
                                int finalidex = datainfo.Count - i;

                                if (finalidex == -1)
                                {
                                    break;
                                }
                                else
                                {
                                    var findata = datainfo[finalidex];
                                    int minmaxindex = LibrarySolution.AddressFunc.MinMaxContainIndex(findata.Value, findata.pElementRangeMin, findata.pElementRangeMax);

                                    int data = 0;
                                    if (isPlus) data = findata.increaseRate;
                                    else data = Datacount;

                                    if (minmaxindex == -1)
                                    {
                                        if (!(findata.pElementRangeMin.Count - 1 == minmaxindex))
                                        {
                                            findata.Value = (int)findata.pElementRangeMin[minmaxindex + 1];
                                            minmaxindex = 0;
                                        }
                                        else
                                        {
                                            i += 1;
                                            findata.Value = (int)findata.pElementRangeMin.Min();
                                            isPlus = true;
                                            continue;
                                        }
                                    }

                                    if (!(findata.pElementRangeMax[minmaxindex] < findata.Value + data))
                                    {
                                        findata.Value += data;
                                        break;
                                    }
                                    else
                                    {
                                        if (!(findata.pElementRangeMin.Count - 1 == minmaxindex))
                                        {
                                            findata.Value = (int)findata.pElementRangeMin[minmaxindex + 1];
                                            break;
                                        }
                                        else
                                        {
                                            i += 1;
                                            findata.Value = (int)findata.pElementRangeMin.Min();
                                            isPlus = true;
                                            continue;
                                        }
                                    }
                                }
                            }

                            if (!Items[j].Name.IsNullOrEmpty())
                            {
                                Items[j].Type = before1.Type;
                                Items[j].ChannelNo = before1.ChannelNo;
                                Items[j].StationNo = before1.StationNo;
                                Items[j].DevCode = before1.DevCode;
                                Items[j].DeviceAddress = LibrarySolution.AddressFunc.PlcElementInfoToReverse(datainfo);
                                Items[j].Device = LibrarySolution.AddressFunc.GetAddressDisplay(PData, Items[j].ChannelNo, Items[j].StationNo, Items[j].DevCode, Items[j].DeviceAddress);

                                FirePropertyChangeEvent(new DataGridEvent(Items[j], EventType.Update));
                            }
                        }
                    }
                    else
                    {
                        for (int j = StartIndex - 1; j > EndIndex - 1; j--)
                        {
                            int i = 1;
                            bool isPlus = false;
                            while (true)
                            {
                                int finalidex = datainfo.Count - i;

                                if (finalidex == -1)
                                {
                                    break;
                                }
                                else
                                {
                                    var findata = datainfo[finalidex];
                                    int minmaxindex = LibrarySolution.AddressFunc.MinMaxContainIndex(findata.Value, findata.pElementRangeMin, findata.pElementRangeMax);

                                    int data = 0;
                                    if (isPlus) data = -findata.increaseRate;
                                    else data = Datacount;

                                    if (minmaxindex == -1)
                                    {
                                        i += 1;
                                        findata.Value = (int)findata.pElementRangeMax.Max();
                                        isPlus = true;
                                        continue;
                                    }

                                    if (!(findata.pElementRangeMin[minmaxindex] > findata.Value + data))
                                    {
                                        findata.Value += data;
                                        break;
                                    }
                                    else
                                    {
                                        i += 1;
                                        findata.Value = (int)findata.pElementRangeMax.Max();
                                        isPlus = true;
                                        continue;
                                    }
                                }
                            }

                            if (!Items[j].Name.IsNullOrEmpty())
                            {
                                Items[j].Type = before1.Type;
                                Items[j].ChannelNo = before1.ChannelNo;
                                Items[j].StationNo = before1.StationNo;
                                Items[j].DevCode = before1.DevCode;
                                Items[j].DeviceAddress = LibrarySolution.AddressFunc.PlcElementInfoToReverse(datainfo);
                                Items[j].Device = LibrarySolution.AddressFunc.GetAddressDisplay(PData, Items[j].ChannelNo, Items[j].StationNo, Items[j].DevCode, Items[j].DeviceAddress);

                                FirePropertyChangeEvent(new DataGridEvent(Items[j], EventType.Update));
                            }
                        }
                    }

                    #endregion
                }
                else
                {
                    #region 위아래로 번갈아 가면서 표시하는 상황 처리

                    var datainfo = LibrarySolution.AddressFunc.DevAddressTransPlcElementInfos(PData, before1.ChannelNo, before1.DevCode, before1.DeviceAddress);
                    var datainfo2 = LibrarySolution.AddressFunc.DevAddressTransPlcElementInfos(PData, before2.ChannelNo, before2.DevCode, before2.DeviceAddress);

                    // Alternating case going up: each address falls one unit per use, and below
                    // its range start an element wraps to its largest end while the element before
                    // falls. Row parity again picks which address a row takes.
                    for (int j = StartIndex - 1; j > EndIndex - 1; j--)
                    {
                        int i = 1;
                        int index = j % 2;
                        if (index == 0)
                        {
                            while (true)
                            {
                                int finalidex = datainfo.Count - i;

                                if (finalidex == -1)
                                {
                                    break;
                                }
                                else
                                {
                                    var findata = datainfo[finalidex];
                                    int minmaxindex = LibrarySolution.AddressFunc.MinMaxContainIndex(findata.Value, findata.pElementRangeMin, findata.pElementRangeMax);

                                    if (!(findata.pElementRangeMin[minmaxindex] > findata.Value - findata.increaseRate))
                                    {
                                        findata.Value -= findata.increaseRate;
                                        break;
                                    }
                                    else
                                    {
                                        i += 1;
                                        findata.Value = (int)findata.pElementRangeMax.Max();
                                        continue;
                                    }
                                }
                            }

                            if (!Items[j].Name.IsNullOrEmpty())
                            {
                                Items[j].Type = before1.Type;
                                Items[j].ChannelNo = before1.ChannelNo;
                                Items[j].StationNo = before1.StationNo;
                                Items[j].DevCode = before1.DevCode;
                                Items[j].DeviceAddress = LibrarySolution.AddressFunc.PlcElementInfoToReverse(datainfo);
                                Items[j].Device = LibrarySolution.AddressFunc.GetAddressDisplay(PData, Items[j].ChannelNo, Items[j].StationNo, Items[j].DevCode, Items[j].DeviceAddress);

                                FirePropertyChangeEvent(new DataGridEvent(Items[j], EventType.Update));
                            }
                        }
                        else
                        {
                            while (true)
                            {
                                int finalidex = datainfo2.Count - i;

                                if (finalidex == -1)
                                {
                                    break;
                                }
                                else
                                {
                                    var findata = datainfo2[finalidex];
                                    int minmaxindex = LibrarySolution.AddressFunc.MinMaxContainIndex(findata.Value, findata.pElementRangeMin, findata.pElementRangeMax);

                                    if (!(findata.pElementRangeMin[minmaxindex] > findata.Value - findata.increaseRate))
                                    {
                                        findata.Value -= findata.increaseRate;
                                        break;
                                    }
                                    else
                                    {
                                        i += 1;
                                        findata.Value = (int)findata.pElementRangeMax.Max();
                                        continue;
                                    }
                                }
                            }

                            if (!Items[j].Name.IsNullOrEmpty())
                            {
                                Items[j].Type = before2.Type;
                                Items[j].ChannelNo = before2.ChannelNo;
                                Items[j].StationNo = before2.StationNo;
                                Items[j].DevCode = before2.DevCode;
                                Items[j].DeviceAddress = LibrarySolution.AddressFunc.PlcElementInfoToReverse(datainfo2);
                                Items[j].Device = LibrarySolution.AddressFunc.GetAddressDisplay(PData, Items[j].ChannelNo, Items[j].StationNo, Items[j].DevCode, Items[j].DeviceAddress);

                                FirePropertyChangeEvent(new DataGridEvent(Items[j], EventType.Update));
                            }
                        }
                    }

                    #endregion
                }
            }

            /// <summary>
            /// Counts the source address down by one unit per row while moving up the grid.
            /// </summary>
            private void AutoFillUpaddress(int StartIndex, int EndIndex)
            {
                var before = Items[StartIndex];

                if (before.Name.IsNullOrEmpty()) return;

                var datainfo = LibrarySolution.AddressFunc.DevAddressTransPlcElementInfos(PData, before.ChannelNo, before.DevCode, before.DeviceAddress);

                for (int j = StartIndex - 1; j > EndIndex - 1; j--)
                {
                    int i = 1;

                    #region 데이타 계산

                    while (true)
                    {
                        int finalidex = datainfo.Count - i;

                        if (finalidex == -1)
                        {
                            break;
                        }
                        else
                        {
                            var findata = datainfo[finalidex];
                            int minmaxindex = LibrarySolution.AddressFunc.MinMaxContainIndex(findata.Value, findata.pElementRangeMin, findata.pElementRangeMax);

                            // Below the current range's start, the element wraps to the largest
                            // end of all its ranges and the element before falls; unlike the
                            // downward case, there is no jump to a neighbouring range. For
                            // example, with a single range 0 to 15 and rate 1, a last element at 0
                            // and the one before at 4 become 15 and 3.
                            if (!(findata.pElementRangeMin[minmaxindex] > findata.Value - findata.increaseRate))
                            {
                                findata.Value -= findata.increaseRate;
                                break;
                            }
                            else
                            {
                                i += 1;
                                findata.Value = (int)findata.pElementRangeMax.Max();
                                continue;
                            }
                        }
                    }

                    #endregion

                    if (!Items[j].Name.IsNullOrEmpty())
                    {
                        Items[j].Type = before.Type;
                        Items[j].ChannelNo = before.ChannelNo;
                        Items[j].StationNo = before.StationNo;
                        Items[j].DevCode = before.DevCode;
                        Items[j].DeviceAddress = LibrarySolution.AddressFunc.PlcElementInfoToReverse(datainfo);
                        Items[j].Device = LibrarySolution.AddressFunc.GetAddressDisplay(PData, Items[j].ChannelNo, Items[j].StationNo, Items[j].DevCode, Items[j].DeviceAddress);

                        FirePropertyChangeEvent(new DataGridEvent(Items[j], EventType.Update));
                    }
                }
            }

            private void AutoFillDownSingle(int StartIndex, int EndIndex, AutoFillType Type)
            {
                var before = Items[StartIndex];

                // An unnamed source row fills nothing.
                if (before.Name.IsNullOrEmpty()) return;

                string[] PrintData = null;

                // Name and description sequences come from CoreAutoFillSingle for the range in
                // ascending order; index 0 of the array belongs to the first target row.
                if (Type == AutoFillType.Name) PrintData = LibrarySolution.AutoFillFunc.CoreAutoFillSingle(PData.AllTag, StartIndex, EndIndex, before.Name, true);
                else if (Type == AutoFillType.Desc) PrintData = LibrarySolution.AutoFillFunc.CoreAutoFillSingle(PData.AllTag, StartIndex, EndIndex, before.Desc, true);
                else if (Type == AutoFillType.Type)
                {
                    // The type is repeated unchanged, one entry per target row.
                    PrintData = new string[Math.Abs(StartIndex - EndIndex)];
                    for (int i = 0; i < PrintData.Length; i++) PrintData[i] = before.Type;
                }

                // Targets are cleared first, so the duplicate check in RefreshData does not match
                // names the fill is about to overwrite. Clearing names sends an Update for each
                // row.
                for (int i = StartIndex + 1; i < EndIndex + 1; i++) OverlapClear(i, Type);

                int copynameindex = 0;
                // RefreshData advances copynameindex itself, so the array stays aligned with the
                // rows even for rows it skips.
                for (int j = StartIndex + 1; j < EndIndex + 1; j++) RefreshData(PrintData[copynameindex], j, Type, ref copynameindex);
            }

            private void AutoFillUpSingle(int StartIndex, int EndIndex, AutoFillType Type)
            {
                var before = Items[StartIndex];

                if (before.Name.IsNullOrEmpty()) return;

                string[] PrintData = null;

                // Same as AutoFillDownSingle but going up, with the sequence requested in
                // descending order.
                if (Type == AutoFillType.Name) PrintData = LibrarySolution.AutoFillFunc.CoreAutoFillSingle(PData.AllTag, StartIndex, EndIndex, before.Name, false);
                else if (Type == AutoFillType.Desc) PrintData = LibrarySolution.AutoFillFunc.CoreAutoFillSingle(PData.AllTag, StartIndex, EndIndex, before.Desc, false);
                else if (Type == AutoFillType.Type)
                {
                    PrintData = new string[Math.Abs(StartIndex - EndIndex)];
                    for (int i = 0; i < PrintData.Length; i++) PrintData[i] = before.Type;
                }

                for (int i = StartIndex - 1; i > EndIndex - 1; i--) OverlapClear(i, Type);

                int copynameindex = 0;
                for (int j = StartIndex - 1; j > EndIndex - 1; j--) RefreshData(PrintData[copynameindex], j, Type, ref copynameindex);
            }

            private void AutoFillUpDouble(int StartIndex, int EndIndex, AutoFillType Type)
            {
                int a1 = int.MaxValue;
                int a2 = int.MinValue;

                foreach (DataGridCellInfo uu in CustomDataGrid.SelectedCells)
                {
                    var item = uu.Item as DataGridTagInfo;

                    a2 = Math.Max(a2, item.Index);
                    a1 = Math.Min(a1, item.Index);
                }

                // Going up, the lower selected row gives the first value and the upper row the
                // second, the reverse of the downward case, and the sequence is requested in
                // descending order.
                var before1 = Items[a2];
                var before2 = Items[a1];

                string[] PrintData = null;

                if (Type == AutoFillType.Name) PrintData = LibrarySolution.AutoFillFunc.CoreAutoFillDouble(PData.AllTag, StartIndex, EndIndex, before1.Name, before2.Name, false);
                else if (Type == AutoFillType.Desc) PrintData = LibrarySolution.AutoFillFunc.CoreAutoFillDouble(PData.AllTag, StartIndex, EndIndex, before1.Desc, before2.Desc, false);

                // The fill starts at the row directly above the start row.
                for (int i = StartIndex - 1; i > EndIndex - 1; i--) OverlapClear(i, Type);

                int copynameindex = 0;
                for (int j = StartIndex - 1; j > EndIndex - 1; j--) RefreshData(PrintData[copynameindex], j, Type, ref copynameindex);
            }

            private void AutoFillDownDouble(int StartIndex, int EndIndex, AutoFillType Type)
            {
                int a1 = int.MaxValue;
                int a2 = int.MinValue;

                foreach (DataGridCellInfo uu in CustomDataGrid.SelectedCells)
                {
                    var item = uu.Item as DataGridTagInfo;

                    a2 = Math.Max(a2, item.Index);
                    a1 = Math.Min(a1, item.Index);
                }

                var before1 = Items[a1];
                var before2 = Items[a2];

                string[] PrintData = null;

                // The sequence starts after the second selected row: one past the start row is
                // passed in, and filling starts two rows past it. For example, rows 3 and 4
                // dragged to 8 fill rows 5 to 8 and leave row 4 unchanged; the two selected rows
                // are assumed to be adjacent.
                if (Type == AutoFillType.Name) PrintData = LibrarySolution.AutoFillFunc.CoreAutoFillDouble(PData.AllTag, StartIndex + 1, EndIndex, before1.Name, before2.Name, true);
                else if (Type == AutoFillType.Desc) PrintData = LibrarySolution.AutoFillFunc.CoreAutoFillDouble(PData.AllTag, StartIndex + 1, EndIndex, before1.Desc, before2.Desc, true);

                for (int i = StartIndex + 2; i < EndIndex + 1; i++) OverlapClear(i, Type);

                int copynameindex = 0;
                for (int j = StartIndex + 2; j < EndIndex + 1; j++) RefreshData(PrintData[copynameindex], j, Type, ref copynameindex);
            }

            private void OverlapClear(int Index, AutoFillType Type)
            {
                // Clearing a name always sends an Update, even for unused rows, while clearing a
                // description sends one only for named rows. Type is never cleared here.
                if (Type == AutoFillType.Name)
                {
                    Items[Index].Name = "";
                    FirePropertyChangeEvent(new DataGridEvent(Items[Index], EventType.Update));
                }
                else if (Type == AutoFillType.Desc)
                {
                    Items[Index].Desc = "";
                    if (!Items[Index].Name.IsNullOrEmpty()) FirePropertyChangeEvent(new DataGridEvent(Items[Index], EventType.Update));
                }
            }

            private void RefreshData(string NewName, int i, AutoFillType Type, ref int copynameindex)
            {
                if (Type == AutoFillType.Name)
                {
                    // If any row of this grid already holds the name, "_1" is appended once
                    // without a second check; for example, "Tag3" existing elsewhere gives
                    // "Tag3_1". Only this group's rows are checked, unlike CheckTagNameData.
                    if (Items.Where(data => data.Name == NewName).Count() != 0)
                    {
                        Items[i].Name = NewName + "_1";
                        // Rows that were unused get the bit type.
                        if (Items[i].Type == "-1") Items[i].Type = "0";
                    }
                    else
                    {
                        Items[i].Name = NewName;
                        if (Items[i].Type == "-1" || Items[i].Type == "") Items[i].Type = "0";
                    }

                    FirePropertyChangeEvent(new DataGridEvent(Items[i], EventType.Update));
                }
                else if (Type == AutoFillType.Desc)
                {
                    // Descriptions go only to named rows, with the same single "_1" rule for
                    // duplicates.
                    if (!Items[i].Name.IsNullOrEmpty())
                    {
                        if (Items.Where(data => data.Desc == NewName).Count() != 0) Items[i].Desc = NewName + "_1";
                        else Items[i].Desc = NewName;
                    }

                    if (!Items[i].Name.IsNullOrEmpty())
                    {
                        FirePropertyChangeEvent(new DataGridEvent(Items[i], EventType.Update));
                    }
                }
                else if (Type == AutoFillType.Type)
                {
                    // A new type is applied only to named rows whose type differs. The address is
                    // cleared first, since it may not fit the new type.
                    if (NewName != Items[i].Type)
                    {
                        if (!Items[i].Name.IsNullOrEmpty())
                        {
                            Items[i].ClearAddress();
                            Items[i].Type = NewName;
                            FirePropertyChangeEvent(new DataGridEvent(Items[i], EventType.Update));
                        }
                    }
                }

                // Advances for every row, whether or not it was filled.
                copynameindex++;
            }

            /// <summary>
            /// 데이타 그리드에 역방향 자동 적용이 가능한지 확인 하는 함수입니다.
            /// </summary>
            /// <returns></returns>
            private bool OnRowSelectedAutoFillCheck()
            {
                // True when every selected cell lies in one row.
                int a1 = int.MaxValue;
                int a2 = int.MinValue;

                foreach (DataGridCellInfo uu in CustomDataGrid.SelectedCells)
                {
                    var item = uu.Item as DataGridTagInfo;

                    a2 = Math.Max(a2, item.Index);
                    a1 = Math.Min(a1, item.Index);
                }

                if (Math.Abs(a2 - a1) == 0) return true;
                else return false;
            }

            /// <summary>
            /// 데이타 그리드에 정방향 자동 적용이 가능한지 확인 하는 함수입니다.
            /// </summary>
            /// <returns></returns>
            private bool OnColumnSelectedAutoFillCheck()
            {
                // True when every selected cell lies in one column.
                int j1 = int.MaxValue;
                int j2 = int.MinValue;

                foreach (DataGridCellInfo uu in CustomDataGrid.SelectedCells)
                {
                    j2 = Math.Max(j2, uu.Column.DisplayIndex);
                    j1 = Math.Min(j1, uu.Column.DisplayIndex);
                }

                if (Math.Abs(j2 - j1) == 0) return true;
                else return false;
            }

            /// <summary>
            /// 태그 이름 중복 확인 함수 입니다.
            /// </summary>
            /// <param name="CurrentText"></param>
            /// <param name="Index"></param>
            /// <returns></returns>
            private bool CheckTagNameData(string CurrentText, int Index)
            {
                // A name counts as a duplicate when, in the current group, a different TagID holds
                // it, or when any tag in another group holds it. Comparison is exact and
                // case-sensitive, so renaming a tag to its own current name is not a duplicate.
                var found = false;

                foreach (var item in PData.AllTag.AllTagList)
                {
                    if (CurTagData.GroupKey == item.GroupKey)
                    {
                        foreach (var tageitem in item.TagItem)
                        {
                            if (tageitem.TagName == CurrentText)
                            {
                                if (tageitem.TagID != Index)
                                {
                                    found = true;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (var tageitem in item.TagItem)
                        {
                            if (tageitem.TagName == CurrentText)
                            {
                                found = true;
                                break;
                            }
                        }

                        if (found)
                        {
                            break;
                        }
                    }
                }

                return found;
            }

            /// <summary>
            /// 데이타가 주소값 형식이랑 맞는지 확인 하는 함수입니다.
            /// </summary>
            /// <param name="Data"></param>
            /// <returns></returns>
            private bool CheckDevAddressType(string Data)
            {
                // Accepts text with exactly three colons, the CopyDeviceAddress form "a:b:c:d";
                // the parts themselves are not checked here.
                var count = Data.Count(data => data == ':');
                if (count == 3)
                    return true;
                else
                    return false;
            }

            /// <summary>
            /// 데이타 그리드 선택된 셀중 가장 작은 값과 최대값을 추출 하는 함수입니다.
            /// </summary>
            /// <param name="SelectedCells"></param>
            /// <returns></returns>
            private int[] ColumnSelectedMinMax(IList<DataGridCellInfo> SelectedCells)
            {
                // Returns the first and last column positions of the selection; an empty selection
                // gives int.MaxValue and int.MinValue.
                int j1 = int.MaxValue;
                int j2 = int.MinValue;

                foreach (DataGridCellInfo uu in SelectedCells)
                {
                    j2 = Math.Max(j2, uu.Column.DisplayIndex);
                    j1 = Math.Min(j1, uu.Column.DisplayIndex);
                }

                return new int[2] { j1, j2 };
            }

            /// <summary>
            /// 데이타 그리드 선택된 셀중 가장 작고 가장 큰 위치값을 Point 타입으로 반환 하는 함수 입니다.
            /// </summary>
            /// <returns></returns>
            private Point[] CheckArea()
            {
                // Bounding box, in grid coordinates, of the selected cells that are realized and
                // not under the header. Cells scrolled out of view are skipped because
                // GetDataGridCell returns null for them.
                Point startpoint = new Point(int.MaxValue, int.MaxValue);
                Point stoppoint = new Point(int.MinValue, int.MinValue);

                foreach (DataGridCellInfo uu in CustomDataGrid.SelectedCells)
                {
                    DataGridCell start = GetDataGridCell(uu);

                    if (start != null)
                    {
                        Rect r1 = new Rect(start.TranslatePoint(new Point(0, 0), CustomDataGrid), new Size(start.ActualWidth, start.ActualHeight));

                        if (r1.Y >= DataGridHeaderHeight)
                        {
                            startpoint = new Point(Math.Min(r1.X, startpoint.X), Math.Min(r1.Y, startpoint.Y));
                            stoppoint = new Point(Math.Max(r1.X + r1.Width, stoppoint.X), Math.Max(r1.Y + r1.Height, stoppoint.Y));
                        }
                    }
                }

                return new Point[2] { startpoint, stoppoint };
            }

            /// <summary>
            /// 데이타 그리드 인덱스에 따라 데이타 행을 반환 하는 함수 입니다.
            /// </summary>
            /// <param name="index"></param>
            /// <returns></returns>
            private DataGridRow GetRow(int index)
            {
                // ContainerFromIndex returns null for rows that virtualization has not generated.
                DataGridRow row = (DataGridRow)CustomDataGrid.ItemContainerGenerator.ContainerFromIndex(index);

                //가능한 행을 반환 하도록
                if (row == null)
                {
                    // A layout pass and scrolling to the item usually generate the row, but the
                    // result can still be null.
                    CustomDataGrid.UpdateLayout();
                    CustomDataGrid.ScrollIntoView(CustomDataGrid.Items[index]);
                    row = (DataGridRow)CustomDataGrid.ItemContainerGenerator.ContainerFromIndex(index);
                }

                return row;
            }

            /// <summary>
            /// 데이타 그리드 컨트롤로 부터 셀의 인덱스 인덱스 값을 반환하는 함수입니다.
            /// </summary>
            /// <param name="item"></param>
            /// <returns></returns>
            private int GetIndex(DependencyObject item)
            {
                // Returns the position of the row that contains the element, or -1 when the
                // element is outside any row.
                while (item != null)
                {
                    if (item is DataGridRow)
                    {
                        break;
                    }
                    else
                    {
                        item = VisualTreeHelper.GetParent(item);
                    }
                }

                if (item == null) return -1;
                return CustomDataGrid.ItemContainerGenerator.IndexFromContainer(item as DataGridRow);
            }

            #region 셀관련

            /// <summary>
            /// 데이타 그리드 컨트롤로 부터 DataGridCellInfo에 해당하는 셀을 반환하는 함수입니다.
            /// </summary>
            /// <param name="cellInfo"></param>
            /// <returns></returns>
            public DataGridCell GetDataGridCell(DataGridCellInfo cellInfo)
            {
                // Returns null for an invalid cell info, or when GetCellContent has no content
                // because the row is not generated. Otherwise the content's parent is the cell.
                if (!cellInfo.IsValid) return null;

                var itemContent = cellInfo.Column.GetCellContent(cellInfo.Item);

                if (itemContent == null) return null;
                return itemContent.Parent as DataGridCell;
            }

            /// <summary>
            /// 데이타 그리드 컨트롤로 부터 마우스 위치의 DataGridCell를 반환하는 함수입니다.
            /// </summary>
            /// <param name="e"></param>
            /// <param name="m_DataGrid"></param>
            /// <returns></returns>
            private DataGridCell GetDataGridCell(MouseButtonEventArgs e, DataGrid m_DataGrid)
            {
                // Hit-tests at the pointer and walks up to the enclosing cell; returns null over
                // headers or empty space.
                Point p = e.GetPosition(m_DataGrid);
                DependencyObject item = CustomDataGrid.InputHitTest(p) as DependencyObject;

                while (item != null)
                {
                    if (item is DataGridCell)
                    {
                        break;
                    }
                    else
                    {
                        item = VisualTreeHelper.GetParent(item);
                    }
                }

                if (item != null) return item as DataGridCell;
                return null;
            }

            /// <summary>
            /// 데이타 그리드 컨트롤로 부터 셀의 인덱스 위치값을 반환하는 함수입니다.
            /// </summary>
            /// <param name="row"></param>
            /// <param name="col"></param>
            /// <returns></returns>
            private DataGridCellInfo GetDataGridCellInfo(DataGrid m_DataGrid, int Row, int Col)
            {
                // Always uses CustomDataGrid; the grid argument is not read.
                return new DataGridCellInfo(CustomDataGrid.Items[Row], CustomDataGrid.Columns[Col]);
            }

            /// <summary>
            /// 데이타 그리드 컨트롤로 부터 셀의 하위 데이타의 시각 데이타를 반환하는 함수입니다.
            /// </summary>
            /// <typeparam name="T"></typeparam>
            /// <param name="parent"></param>
            /// <returns></returns>
            private T GetVisualChild<T>(Visual parent) where T : Visual
            {
                // Depth-first search that returns the first descendant of type T, or null when
                // none exists.
                T child = default(T);
                int numvisuals = VisualTreeHelper.GetChildrenCount(parent);
                for (int i = 0; i < numvisuals; i++)
                {
                    Visual v = (Visual)VisualTreeHelper.GetChild(parent, i);
                    child = v as T;
                    if (child == null)
                    {
                        child = GetVisualChild<T>(v);
                    }
                    if (child != null)
                    {
                        break;
                    }
                }
                return child;
            }

            /// <summary>
            /// 데이타 셀의 상위 데이타의 시각 데이타를 반환하는 함수입니다.
            /// </summary>
            /// <param name="startObject"></param>
            /// <param name="type"></param>
            /// <returns></returns>
            private DependencyObject GetVisualParentByType(DependencyObject startObject, Type type)
            {
                // Returns the start object or its nearest visual ancestor of the given type, or
                // null when there is none.
                DependencyObject parent = startObject;
                while (parent != null)
                {
                    if (type.IsInstanceOfType(parent))
                    {
                        break;
                    }
                    else
                    {
                        parent = VisualTreeHelper.GetParent(parent);
                    }
                }
                return parent;
            }

            #endregion

            #region DataGrid에서 Fill down 고급 기능
            /// <summary>
            /// Returns the values in ascending key order, so rows come out sorted by Index.
            /// </summary>
            private List<DataGridTagInfo> TansSortListtoList(SortedList<int, DataGridTagInfo> ret)
            {
                List<DataGridTagInfo> nret = new List<DataGridTagInfo>();

                foreach (var item in ret.Keys) nret.Add(ret[item]);

                return nret;
            }
            #endregion

            #region 셀 잘라내기/붙여넣기/삭제 기능

            private void Func_Delete()
            {
                var beiforedata = new SortedList<int, DataGridTagInfo>();
                var undodata = new SortedList<int, DataGridTagInfo>();

                // With whole rows selected, each row is emptied. Otherwise the selected cells
                // decide: a name cell empties its whole row, a description cell clears only the
                // description, and type and address cells are ignored.
                if (CustomDataGrid.SelectedItems.Count != 0)
                {
                    if (!isCellEditMode)
                    {
                        foreach (var item in CustomDataGrid.SelectedItems)
                        {
                            var existitem = item as DataGridTagInfo;

                            // Keyed by Index, so a row is recorded once even when several of its
                            // cells are selected.
                            if (!beiforedata.Keys.Contains(existitem.Index))
                            {
                                existitem.ActionTypes = ActionType.Delete;
                                // Cloning does not carry ActionTypes, so this before-clone holds
                                // None; the Delete mark stays on the live row.
                                beiforedata.Add(existitem.Index, existitem.CloneObject() as DataGridTagInfo);
                            }

                            existitem.ClearDatas();

                            //undo를 위한 트랙백 보관
                            if (!undodata.Keys.Contains(existitem.Index))
                            {
                                // The after-clone also holds None, so when the Delete record is
                                // sent, the tag handler removes the TagItem entry.
                                existitem.ActionTypes = ActionType.Delete;
                                undodata.Add(existitem.Index, existitem.CloneObject() as DataGridTagInfo);
                            }
                        }
                    }
                }
                else
                {
                    if (CustomDataGrid.SelectedCells.Count != 0)
                    {
                        if (!isCellEditMode)
                        {
                            foreach (var item in CustomDataGrid.SelectedCells)
                            {
                                var existitem = item.Item as DataGridTagInfo;

                                if (item.Column.DisplayIndex == 0)
                                {
                                    if (!beiforedata.Keys.Contains(existitem.Index))
                                    {
                                        existitem.ActionTypes = ActionType.Delete;
                                        beiforedata.Add(existitem.Index, existitem.CloneObject() as DataGridTagInfo);
                                    }

                                    existitem.ClearDatas();

                                    //undo를 위한 트랙백 보관
                                    if (!undodata.Keys.Contains(existitem.Index))
                                    {
                                        existitem.ActionTypes = ActionType.Delete;
                                        undodata.Add(existitem.Index, existitem.CloneObject() as DataGridTagInfo);
                                    }
                                }
                                else if (item.Column.DisplayIndex == 3)
                                {
                                    if (!beiforedata.Keys.Contains(existitem.Index))
                                    {
                                        existitem.ActionTypes = ActionType.Update;
                                        beiforedata.Add(existitem.Index, existitem.CloneObject() as DataGridTagInfo);
                                    }

                                    existitem.Desc = "";

                                    //undo를 위한 트랙백 보관
                                    if (!undodata.Keys.Contains(existitem.Index))
                                    {
                                        existitem.ActionTypes = ActionType.Update;
                                        var updateclone = existitem.CloneObject() as DataGridTagInfo;
                                        // For a description clear the mark is set on the clone
                                        // explicitly, so the handler rewrites the entry instead of
                                        // removing it.
                                        updateclone.ActionTypes = ActionType.Update;
                                        undodata.Add(existitem.Index, updateclone);
                                    }
                                }
                            }
                        }
                    }
                }

                // Sent as a Delete record, so each after-clone reaches the tag handler as a Delete
                // event.
                FirePropertyChangeEvent(new RedoUndoClass() { Type = ActionType.Delete, Item = new CopyDataClass() { CurrentItem = TansSortListtoList(undodata), BeforeItem = TansSortListtoList(beiforedata) } }, true);
            }

            private void Fucn_Cut()
            {
                if (CustomDataGrid.SelectedItems.Count == 0 && CustomDataGrid.SelectedCells.Count == 0) return;

                // A selection that starts in the type or address column cuts nothing.
                int j1 = CustomDataGrid.SelectedCells.Min(data => data.Column.DisplayIndex);
                if (j1 == 1 || j1 == 2)
                {
                    return;
                }

                var beiforedata = new SortedList<int, DataGridTagInfo>();
                var undodata = new SortedList<int, DataGridTagInfo>();

                if (CustomDataGrid.SelectedItems.Count != 0)
                {
                    if (!isCellEditMode)
                    {
                        // Each named row becomes one line "Name\tType\tAddress\tDesc\t", with the
                        // address in CopyDeviceAddress form, and is then emptied; for example
                        // "Pump\t1\t1:2:3:100\tmain\t". Lines follow the order in which the grid
                        // lists the selected rows.
                        StringBuilder clipText = new StringBuilder();

                        foreach (var item in CustomDataGrid.SelectedItems)
                        {
                            var existitem = item as DataGridTagInfo;

                            if (!existitem.Name.IsNullOrEmpty())
                            {
                                if (!beiforedata.Keys.Contains(existitem.Index))
                                {
                                    existitem.ActionTypes = ActionType.Delete;
                                    beiforedata.Add(existitem.Index, existitem.CloneObject() as DataGridTagInfo);
                                }

                                clipText.Append(existitem.Name + "\t");
                                clipText.Append(existitem.Type + "\t");
                                clipText.Append(existitem.CopyDeviceAddress + "\t");
                                clipText.Append(existitem.Desc + "\t");
                                clipText.AppendLine("");

                                existitem.ClearDatas();

                                //undo를 위한 트랙백 보관
                                if (!undodata.Keys.Contains(existitem.Index))
                                {
                                    existitem.ActionTypes = ActionType.Delete;
                                    undodata.Add(existitem.Index, existitem.CloneObject() as DataGridTagInfo);
                                }
                            }
                        }

                        Clipboard.SetText(clipText.ToString(), TextDataFormat.UnicodeText);
                    }
                }
                else
                {
                    if (CustomDataGrid.SelectedCells.Count != 0)
                    {
                        if (!isCellEditMode)
                        {
                            int[] minmaxcolindex = ColumnSelectedMinMax(CustomDataGrid.SelectedCells);

                            //각셀에 해당하는 데이타
                            if (minmaxcolindex[0] == 0)
                            {
                                // A selection starting in the name column cuts whole rows, one
                                // line per row in Index order, whatever order the cells were
                                // selected in.
                                var selectitem = new SortedList<int, string>();

                                foreach (DataGridCellInfo uu in CustomDataGrid.SelectedCells)
                                {
                                    var existitem = uu.Item as DataGridTagInfo;

                                    if (!existitem.Name.IsNullOrEmpty())
                                    {
                                        if (!beiforedata.Keys.Contains(existitem.Index))
                                        {
                                            existitem.ActionTypes = ActionType.Delete;
                                            beiforedata.Add(existitem.Index, existitem.CloneObject() as DataGridTagInfo);
                                        }

                                        if (!selectitem.Keys.Contains(existitem.Index))
                                        {
                                            var rowText = new StringBuilder();

                                            rowText.Append(existitem.Name + "\t");
                                            rowText.Append(existitem.Type + "\t");
                                            rowText.Append(existitem.CopyDeviceAddress + "\t");
                                            rowText.Append(existitem.Desc + "\t");

                                            selectitem.Add(existitem.Index, rowText.ToString());
                                        }

                                        existitem.ClearDatas();

                                        //undo를 위한 트랙백 보관
                                        if (!undodata.Keys.Contains(existitem.Index))
                                        {
                                            existitem.ActionTypes = ActionType.Delete;
                                            undodata.Add(existitem.Index, existitem.CloneObject() as DataGridTagInfo);
                                        }
                                    }
                                }

                                var clipText = new StringBuilder();
                                foreach (var item in selectitem.Keys) clipText.AppendLine(selectitem[item]);

                                Clipboard.SetText(clipText.ToString(), TextDataFormat.UnicodeText);
                            }
                            else if (minmaxcolindex[0] == 3)
                            {
                                // A selection starting in the description column cuts only
                                // descriptions, one per line.
                                var clipText = new StringBuilder();

                                foreach (DataGridCellInfo uu in CustomDataGrid.SelectedCells)
                                {
                                    var existitem = uu.Item as DataGridTagInfo;

                                    if (!existitem.Name.IsNullOrEmpty())
                                    {
                                        if (!beiforedata.Keys.Contains(existitem.Index))
                                        {
                                            existitem.ActionTypes = ActionType.Update;
                                            beiforedata.Add(existitem.Index, existitem.CloneObject() as DataGridTagInfo);
                                        }

                                        clipText.AppendLine(existitem.Desc);
                                        existitem.Desc = "";

                                        //undo를 위한 트랙백 보관
                                        if (!undodata.Keys.Contains(existitem.Index))
                                        {
                                            existitem.ActionTypes = ActionType.Update;
                                            var updateclone = existitem.CloneObject() as DataGridTagInfo;
                                            updateclone.ActionTypes = ActionType.Update;
                                            undodata.Add(existitem.Index, updateclone);
                                        }
                                    }
                                }

                                Clipboard.SetText(clipText.ToString(), TextDataFormat.UnicodeText);
                            }
                        }
                    }
                }

                // Recorded and sent the same way as in Func_Delete.
                FirePropertyChangeEvent(new RedoUndoClass() { Type = ActionType.Delete, Item = new CopyDataClass() { CurrentItem = TansSortListtoList(undodata), BeforeItem = TansSortListtoList(beiforedata) } }, true);
            }

            private void Fucn_Paste()
            {
                var pasteevent = new CopyDataClass();
                var pasteitem = new List<DataGridTagInfo>();
                var pastebeforeitem = new List<DataGridTagInfo>();

                if (CustomDataGrid.SelectedItems.Count == 0 && CustomDataGrid.SelectedCells.Count == 0) return;

                // Pasting starts at the topmost selected row and the leftmost selected column;
                // starting in the type column pastes nothing.
                int a1 = CustomDataGrid.SelectedCells.Min(data => (data.Item as DataGridTagInfo).Index);
                int j1 = CustomDataGrid.SelectedCells.Min(data => data.Column.DisplayIndex);

                if (j1 == 1) return;

                int removeindex = 0;
                if (Clipboard.ContainsText(TextDataFormat.UnicodeText))
                {
                    // One clipboard line per row. Blank lines are skipped and do not use up a row.
                    var paste = ExtensionString.Split(Clipboard.GetText(TextDataFormat.UnicodeText), "\r\n");

                    foreach (var itemrow in paste)
                    {
                        if (itemrow.IsNullOrEmpty()) continue;

                        var itemcolums = itemrow.Split(new string[] { "\t" }, StringSplitOptions.None);

                        var colnum = a1 + removeindex;

                        // Lines beyond the last row are dropped.
                        if (colnum >= CustomDataGrid.Items.Count) break;
                        else
                        {
                            var selectitem = Items[colnum];
                            var isCreate = false;

                            // Pasting into an unnamed row counts as an insert.
                            if (selectitem.Name.IsNullOrEmpty()) isCreate = true;

                            // Before-state for the undo record.
                            var copyselectitem = selectitem.CloneObject() as DataGridTagInfo;

                            var colnum1 = 0;
                            var changeitem = false;
                            foreach (var itemcolum in itemcolums)
                            {
                                // Field k of a line goes to the start column plus k; fields beyond
                                // the last column are ignored.
                                var rowintex = j1 + colnum1++;

                                if (rowintex >= CustomDataGrid.Columns.Count) continue;
                                else if (!CustomDataGrid.Columns[rowintex].SortMemberPath.IsNullOrEmpty())
                                {
                                    // Columns with a SortMemberPath are handled by its value: Name
                                    // and Desc are applied, and any other value is skipped.
                                    // Columns without one, such as the address template column, go
                                    // to the address parser below.
                                    switch (CustomDataGrid.Columns[rowintex].SortMemberPath)
                                    {
                                        case "Name":
                                            if (itemcolum.IsNullOrEmpty()) continue;

                                            // Appends "_1" until no tag in any group has the name,
                                            // and the row's own current name counts as well. For
                                            // example, pasting "Pump" when "Pump" and "Pump_1"
                                            // exist gives "Pump_1_1".
                                            var basename = itemcolum;
                                            while (PData.AllTag.AllTagList.Any(tagsheet => tagsheet.TagItem.Any(sheelitem => sheelitem.TagName == basename))) basename += "_1";

                                            if (selectitem.Name != basename)
                                            {
                                                selectitem.Name = basename;
                                                changeitem = true;
                                            }

                                            if (selectitem.Type == "-1" || selectitem.Type.IsNullOrEmpty()) selectitem.Type = "0";
                                            break;
                                        case "Desc":

                                            // A description is applied only to a named row. A name
                                            // earlier in the same line counts, because fields are
                                            // applied left to right.
                                            if (!selectitem.Name.IsNullOrEmpty())
                                            {
                                                selectitem.Desc = itemcolum;
                                                changeitem = true;
                                            }

                                            break;
                                    }
                                }
                                else
                                {
                                    if (!selectitem.Name.IsNullOrEmpty())
                                    {
                                        // Only "a:b:c:d" text on a named row is parsed. The
                                        // numeric parts are set before Device so its setter
                                        // rebuilds CopyDeviceAddress from them.
                                        if (CheckDevAddressType(itemcolum))
                                        {
                                            var data = itemcolum.Split(':');

                                            selectitem.ChannelNo = (byte)data[0].ToInteger();
                                            selectitem.StationNo = data[1].ToShort();
                                            selectitem.DevCode = (byte)data[2].ToInteger();
                                            selectitem.DeviceAddress = data[3].ToUInteger();
                                            selectitem.Device = LibrarySolution.AddressFunc.GetAddressDisplay(PData, selectitem.ChannelNo, selectitem.StationNo, selectitem.DevCode, selectitem.DeviceAddress);

                                            // The type follows isBitAreaOrWordArea for the code:
                                            // true gives "0", false gives "1".
                                            if (LibrarySolution.AddressFunc.isBitAreaOrWordArea(selectitem.DevCode)) selectitem.Type = "0";
                                            else selectitem.Type = "1";

                                            changeitem = true;
                                        }
                                    }
                                }
                            }

                            // Rows that are still unnamed after the line, or that did not change,
                            // send no event and add nothing to the undo record.
                            if (!selectitem.Name.IsNullOrEmpty())
                            {
                                if (changeitem)
                                {
                                    if (isCreate)
                                    {
                                        var createtem = selectitem.CloneObject() as DataGridTagInfo;
                                        createtem.ActionTypes = ActionType.Insert;

                                        pasteitem.Add(createtem);
                                        pastebeforeitem.Add(copyselectitem);

                                        // The live row is sent at once as an Insert or Update,
                                        // while its clone goes into the undo record.
                                        FirePropertyChangeEvent(new DataGridEvent(selectitem, EventType.Insert));
                                    }
                                    else
                                    {
                                        var updateitem = selectitem.CloneObject() as DataGridTagInfo;
                                        updateitem.ActionTypes = ActionType.Update;

                                        pasteitem.Add(updateitem);
                                        pastebeforeitem.Add(copyselectitem);

                                        FirePropertyChangeEvent(new DataGridEvent(selectitem, EventType.Update));
                                    }
                                }
                            }
                        }

                        // removeindex counts the lines used, not the rows changed.
                        removeindex++;
                    }
                }

                // One Update record covers the whole paste. With isEvent true its clones are sent
                // to the tag handler again as Updates, repeating inserts and overwrites that were
                // already made.
                FirePropertyChangeEvent(new RedoUndoClass() { Type = ActionType.Update, Item = new CopyDataClass() { CurrentItem = pasteitem, BeforeItem = pastebeforeitem } }, true);
            }
            #endregion

            #region UnDo Redo

            /// <summary>
            /// 되돌리기/다시실행 요청에 따라 그리드 데이타를 복원 하는 함수입니다.
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void UnDoRedoManager_UnDoRedoChanege(object sender, UnDoReDoEventInfo e)
            {
                // Applies one undo or redo step to Items and sends each affected row to the tag
                // handler, so the group's TagItem list follows. Replacing Items[i] puts a new row
                // object into the grid and drops the old one, with the slot chosen by the stored
                // clone's Index.
                this.Cursor = Cursors.AppStarting;

                // Redo replays the after-state: a Delete clears the rows again, and Update and
                // Insert put the after-clones back.
                if (e.isRedo)
                {
                    switch (e.Data.Type)
                    {
                        case ActionType.Delete:
                            foreach (var item in e.Data.Item.CurrentItem)
                            {
                                Items[item.Index].ClearDatas();
                                FirePropertyChangeEvent(new DataGridEvent(Items[item.Index], EventType.Delete));
                            }
                            break;
                        case ActionType.Update:
                            foreach (var item in e.Data.Item.CurrentItem)
                            {
                                Items[item.Index] = item.CloneObject() as DataGridTagInfo;

                                // The event kind follows the stored clone's ActionTypes: Delete
                                // and Update map to themselves, and anything else maps to Insert.
                                EventType type = EventType.Insert;
                                if (item.ActionTypes == ActionType.Delete) type = EventType.Delete;
                                else if (item.ActionTypes == ActionType.Update) type = EventType.Update;

                                FirePropertyChangeEvent(new DataGridEvent(Items[item.Index], type));
                            }
                            break;
                        case ActionType.Insert:
                            foreach (var item in e.Data.Item.CurrentItem)
                            {
                                Items[item.Index] = item.CloneObject() as DataGridTagInfo;
                                FirePropertyChangeEvent(new DataGridEvent(Items[item.Index], EventType.Insert));
                            }
                            break;
                    }
                }
                else
                {
                    // Undo restores the before-state. A Delete restores the before-clones as
                    // inserts, and an Update restores them with the event kind taken from their
                    // ActionTypes.
                    switch (e.Data.Type)
                    {
                        case ActionType.Delete:
                            foreach (var item in e.Data.Item.BeforeItem)
                            {
                                Items[item.Index] = item.CloneObject() as DataGridTagInfo;
                                FirePropertyChangeEvent(new DataGridEvent(Items[item.Index], EventType.Insert));
                            }
                            break;
                        case ActionType.Update:
                            foreach (var item in e.Data.Item.BeforeItem)
                            {
                                Items[item.Index] = item.CloneObject() as DataGridTagInfo;

                                EventType type = EventType.Insert;
                                if (item.ActionTypes == ActionType.Delete) type = EventType.Delete;
                                else if (item.ActionTypes == ActionType.Update) type = EventType.Update;

                                FirePropertyChangeEvent(new DataGridEvent(Items[item.Index], type));
                            }
                            break;
                        case ActionType.Insert:
                            // Undoing an Insert record goes by each after-clone's mark: Delete
                            // restores that clone, Update restores the before-clone with the same
                            // Index, and Insert clears the row and sends Delete. For example,
                            // after typing "Pump" into empty row 7, Ctrl+Z clears row 7, and the
                            // handler removes TagID 7 when that row's ActionTypes is Delete or
                            // None.
                            foreach (var deleteitem in e.Data.Item.CurrentItem)
                            {
                                switch (deleteitem.ActionTypes)
                                {
                                    case ActionType.Delete:
                                        Items[deleteitem.Index] = deleteitem.CloneObject() as DataGridTagInfo;
                                        FirePropertyChangeEvent(new DataGridEvent(Items[deleteitem.Index], EventType.Insert));
                                        break;
                                    case ActionType.Update:
                                        Items[deleteitem.Index] = e.Data.Item.BeforeItem[e.Data.Item.BeforeItem.FindIndex(data => data.Index == deleteitem.Index)].CloneObject() as DataGridTagInfo;
                                        FirePropertyChangeEvent(new DataGridEvent(Items[deleteitem.Index], EventType.Update));
                                        break;
                                    case ActionType.Insert:
                                        Items[deleteitem.Index].ClearDatas();
                                        FirePropertyChangeEvent(new DataGridEvent(Items[deleteitem.Index], EventType.Delete));
                                        break;
                                }
                            }
                            break;
                    }
                }

                this.Cursor = Cursors.Arrow;
            }

            /// <summary>
            /// Records a step unless items is null; recording a new step empties the redo stack.
            /// </summary>
            private void UnReDoItemAdd(ActionType Type, CopyDataClass items = null)
            {
                if (items != null)
                {
                    UnDoRedoManager.InsertObjectforUndoRedo(new RedoUndoClass() { Type = Type, Item = items });
                }
            }

            /// <summary>
            /// Row clones after a change (CurrentItem) and before it (BeforeItem), matched by
            /// Index.
            /// </summary>
            public class CopyDataClass
            {
                public List<DataGridTagInfo> CurrentItem;
                public List<DataGridTagInfo> BeforeItem;
            }

            /// <summary>
            /// One undo step: the kind of change and the rows it affected.
            /// </summary>
            public class RedoUndoClass
            {
                public ActionType Type;
                public CopyDataClass Item;
            }

            /// <summary>
            /// isRedo tells the handler which half of the step to apply.
            /// </summary>
            public class UnDoReDoEventInfo : EventArgs
            {
                public RedoUndoClass Data;
                public bool isRedo = false;
            }

            public interface IUndoRedo
            {
                void Undo(int level);

                void Redo(int level);

                void InsertObjectforUndoRedo(RedoUndoClass dataobject);
            }

            /// <summary>
            /// Two stacks hold the steps: done steps for undo and undone steps for redo.
            /// </summary>
            public class UnDoRedo : IUndoRedo
            {
                #region Define event used in this class

                public event EventHandler<UnDoReDoEventInfo> UnDoRedoChanege;

                /// <summary>
                /// Raises the event with a null sender.
                /// </summary>
                public void FireUnDoRedoChanege(RedoUndoClass Data, bool isRedo)
                {
                    if (UnDoRedoChanege != null)
                    {
                        UnDoRedoChanege(null, new UnDoReDoEventInfo() { Data = Data, isRedo = isRedo });
                    }
                }

                #endregion

                #region Destructor

                /// <summary>
                ///  Destructor of class
                /// </summary>
                ~UnDoRedo()
                {
                    //Undo Array isEmpty or not.Need To Clear
                    _UndoActionsCollection.Clear();

                    if (_RedoActionsCollection.Count != 0)
                        _RedoActionsCollection.Clear();
                }

                #endregion

                #region private memeber objet declaration

                private Stack<RedoUndoClass> _UndoActionsCollection = new Stack<RedoUndoClass>();
                private Stack<RedoUndoClass> _RedoActionsCollection = new Stack<RedoUndoClass>();

                #endregion

                #region Public methods

                /// <summary>
                /// Pops up to level steps, newest first. Each one is applied through the event
                /// before it moves to the redo stack, and the loop stops early when the stack runs
                /// empty.
                /// </summary>
                public void Undo(int level)
                {
                    for (int i = 1; i <= level; i++)
                    {
                        if (_UndoActionsCollection.Count == 0) return;

                        var oitem = _UndoActionsCollection.Pop();

                        FireUnDoRedoChanege(oitem, false);

                        _RedoActionsCollection.Push(oitem);
                    }
                }

                /// <summary>
                /// Mirror of Undo: replays undone steps and moves them back onto the undo stack.
                /// </summary>
                public void Redo(int level)
                {
                    for (int i = 1; i <= level; i++)
                    {
                        if (_RedoActionsCollection.Count == 0) return;

                        var oitem = _RedoActionsCollection.Pop();

                        FireUnDoRedoChanege(oitem, true);

                        _UndoActionsCollection.Push(oitem);
                    }
                }

                /// <summary>
                /// Any new step empties the redo stack, so redo is available only right after undo.
                /// </summary>
                public void InsertObjectforUndoRedo(RedoUndoClass dataobject)
                {
                    _UndoActionsCollection.Push(dataobject);
                    _RedoActionsCollection.Clear();
                }

                /// <summary>
                /// True while at least one step can be undone.
                /// </summary>
                public bool IsUndoPossible
                {
                    get
                    {
                        if (_UndoActionsCollection.Count != 0)
                        return true;
                        else return false;
                    }
                }

                /// <summary>
                /// True while at least one undone step can be replayed.
                /// </summary>
                public bool IsRedoPossible
                {
                    get
                    {
                        if (_RedoActionsCollection.Count != 0)
                            return true;
                        else
                            return false;
                    }
                }

                #endregion
            }
            #endregion
        }
        #region 시스템 사용 정보 TAG
        /// <summary>
        /// One row of the reference grid. Location, ID and Name are shown; Screen and ObjectKey are
        /// used to jump to the object.
        /// </summary>
        public class RefInfo : INotifyPropertyChanged
        {
            /// <summary>
            /// 위치
            /// </summary>
            private string _Location = "";
            public string Location
            {
                get { return _Location; }
                set
                {
                    _Location = value;
                    OnPropertyChanged("Location");
                }
            }

            /// <summary>
            /// ID
            /// </summary>
            private string _ID = "";
            public string ID
            {
                get { return _ID; }
                set
                {
                    _ID = value;
                    OnPropertyChanged("ID");
                }
            }

            /// <summary>
            /// 종류
            /// </summary>
            private string _Name = "";
            public string Name
            {
                get { return _Name; }
                set
                {
                    _Name = value;
                    OnPropertyChanged("Name");
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;
            private void OnPropertyChanged(string prop)
            {
                if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }

            public LibrarySolution.ScreenData Screen = null;

            public int ObjectKey = 0;
        }

        /// <summary>
        /// Reference count for one object on one screen for one tag. IndexKey is the TagID, which
        /// is also the row position.
        /// </summary>
        public class RefCountClass
        {
            public int ObjectKey = 0;
            public int ScreenID = 0;
            public int IndexKey = 0;
            public int ReferCount = 0;
        }

        /// <summary>
        /// One tag-using address found by DeviceAddressDatas: the object, its screen, the tag ID,
        /// the first matching address (m_data) and the number of the object's addresses that use
        /// that tag ID.
        /// </summary>
        public class AddressDatasinfo
        {
            public int m_ObjectKey;
            public LibrarySolution.ScreenData m_screenData;
            public LibrarySolution.GraphicsCommStruct m_Objects;
            public LibrarySolution.AddressData m_data;
            public int m_IndexKey;
            public int ReferCount;
        }
        #endregion

        /// <summary>
        /// Kind of an undo step and, on row clones, what the clone stands for. None means no mark,
        /// and FirePropertyChangeEvent sends None records as Insert.
        /// </summary>
        public enum ActionType
        {
            Delete,
            Update,
            Insert,
            None
        }

        /// <summary>
        /// Kind of change sent to the handler that GroupRefresh installs.
        /// </summary>
        private enum EventType
        {
            Update,
            Insert,
            Delete
        }
    }
}
