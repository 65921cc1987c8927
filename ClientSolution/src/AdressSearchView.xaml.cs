/*
 * Lists the device addresses used by the objects on the active drawing screen, in a grid whose
 * rows can be edited in place, re-addressed through a dialog, or double-clicked to select their
 * object. A search walks the shapes of the main window's last drawing tab and hands each shape's
 * data to CheckAddress. CheckAddress fans out through the per-kind helpers down to
 * AddressDataInvaildCheck, which adds rows to AddressInfos and shape keys to ObjKeyHash.
 * curShapeEx, Pdata and drawpanel are shared state that must be set before any check runs. Edits
 * overwrite a row's DeviceAddress fields between two snapshots of the shape's data, and both
 * snapshots go to the drawing panel's undo list.
 */
#define INFOLOGGING
#define ERRORLOGGING
#define EXCEPTIONLOGGING

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;

using sydetro;
using sydetro.Type;
using LibrarySolution;
using GraphicDrawingPannelLibrary;
using System.Collections.ObjectModel;
using DevExpress.Xpf.Docking;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// AdressSearchView.xaml에 대한 상호 작용 논리
    /// </summary>
    /// 
    public partial class AdressSearchView : UserControl
    {
        // *****************************************
        // 미니프로젝트와 연결된 정보
        LibrarySolution.ProjectData Pdata = null;
        /// <summary>
        /// Shape whose object data is being checked. AddressDataInvaildCheck reads its Key and
        /// object type for every row it adds, so each search loop assigns it before calling
        /// CheckAddress.
        /// </summary>
        private ShapeEx curShapeEx;
        /// <summary>
        /// Drawing panel the rows belong to. It is set by InitAdressSearchView or by a search, and
        /// is used to look up shapes by key when a row's address is changed.
        /// </summary>
        private MainDraw drawpanel;

        private static string Object_BaseTab = string.Concat(Module.GetAppResource("__SYS_0038", "기본"), " - ");
        /// <summary>
        /// Prefix for the descriptions of addresses found in the common settings (interlock and
        /// offset). CommonSettingInvaildCheck joins it to the item name with " - ".
        /// </summary>
        private static string Object_ExtendTab = Module.GetAppResource("__SYS_0614", "확장");

        #region [프로퍼티]

        /// <summary>
        /// Rows collected by the last search. The grid is bound to this collection only until a
        /// search finishes; after that it shows a key-sorted List copy, so later changes here
        /// appear only when a search or refresh rebinds the grid.
        /// </summary>
        public ObservableCollection<AddressInfo> AddressInfos { get; set; } = new ObservableCollection<AddressInfo>();

        #endregion

        /// <summary>
        /// Keys of the shapes that produced at least one row. FindRefresh uses this set to rescan
        /// only those shapes, so a refresh never brings in a shape whose key is not already here.
        /// </summary>
        public HashSet<int> ObjKeyHash = new HashSet<int>();
        /// <summary>
        /// Device searched for by Find Next. It is filled from the device dialog and compared with
        /// each candidate through DeviceAddressCompare. It keeps its value between searches, so a
        /// cancelled dialog repeats the previous search.
        /// </summary>
        private AddressData FindAddr = new AddressData();
        private AddressData ReplaceAddr = new AddressData();
        /// <summary>
        /// True when Find All is the active mode, in which every address passing the check is
        /// listed. False for Find Next, which lists only addresses equal to FindAddr. Refreshes
        /// reuse whichever mode was chosen last.
        /// </summary>
        private bool isFindAll = false;

        /// <summary>
        /// Hooks the grid events and binds the grid to AddressInfos. Row numbering, edit start and
        /// edit commit are handled by the handlers below.
        /// </summary>
        public AdressSearchView()
        {
            InitializeComponent();

            //-----------------------------------------------------------------
            // DataGridView에 Row가 그려질대 number Header를 붙여주기 위해서
            datagridview.LoadingRow += CustomDataGrid_LoadingRow;
            datagridview.BeginningEdit += CustomDataGrid_BeginningEdit;
            // A commit in the address column is parsed and written back in
            // CustomDataGrid_CellEditEnding.
            datagridview.CellEditEnding += CustomDataGrid_CellEditEnding;
            //-----------------------------------------------------------------

            datagridview.ItemsSource = AddressInfos;
        }

        /// <summary>
        /// Points the view at the document now shown. It first drops the old binding, panel,
        /// project data and rows. It then takes the panel and its project data only when the
        /// document's content is exactly a MainDraw; this is a type-equality test, so subclasses
        /// are not accepted. For a null document, empty content or any other content type, the view
        /// stays cleared with Pdata null, which makes FindNextClick return at once.
        /// </summary>
        public void InitAdressSearchView(DocumentPanel Document)
        {
            #region [초기화]
            datagridview.ItemsSource = null;
            drawpanel = null;
            Pdata = null;

            ClearAdressSearchView();
            #endregion

            if (Document == null) return;
            object controlObj = Document.Content;
            if (controlObj == null) return;

            Type cObj = controlObj.GetType();
            // 그 윈도우가 MainDraw 에 해당하는 것인지 파악
            if (cObj == typeof(MainDraw))
            {
                drawpanel = (MainDraw)controlObj;
                Pdata = drawpanel.SelectProjectData;
            }
        }

        /// <summary>
        /// Empties both the row collection and the key set. The grid's ItemsSource is left as it
        /// is, so a grid bound to an earlier sorted copy keeps showing that copy until it is
        /// rebound.
        /// </summary>
        public void ClearAdressSearchView()
        {
            ObjKeyHash.Clear();
            AddressInfos.Clear();
        }

        #region [DataGridView Event]

        /// <summary>
        /// Shows a 1-based row number in the row header; for example, the row at index 0 is
        /// labelled "1". Rows are numbered as they load, so the label follows the row's position in
        /// the current ItemsSource.
        /// </summary>
        private void CustomDataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            e.Row.Header = (e.Row.GetIndex() + 1).ToString();
        }

        private void CustomDataGrid_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
        }

        /// <summary>
        /// Applies a typed address when a cell in display column 3 is committed; other columns and
        /// cancelled edits do nothing. The text is parsed with the range matching the row's current
        /// area, bit or word. On a successful parse the row's device fields and display text are
        /// replaced between two snapshots of the shape data, which are handed to UndoListUpdate. On
        /// failure the text box is reset to the row's previous display text.
        /// </summary>
        private void CustomDataGrid_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            if (e.EditAction == DataGridEditAction.Commit)
            {
                // DisplayIndex is the column's current on-screen position, so if columns are
                // reordered this branch reacts to whichever column is shown fourth.
                if (e.Column.DisplayIndex == 3)
                {
                    AddressInfo selectitem = e.Row.Item as AddressInfo;
                    // The editing element is a ContentPresenter from a template column; the text
                    // box named "_textbox" is found inside its template to read the typed text.
                    System.Windows.Controls.ContentPresenter editobj = e.EditingElement as System.Windows.Controls.ContentPresenter;
                    DataTemplate edit = editobj.ContentTemplate;
                    TextBox textBox1 = (TextBox)edit.FindName("_textbox", editobj);

                    // A true result from isBitAreaOrWordArea selects the bit range, matching how
                    // AddressDataInvaildCheck labels such rows as bit.
                    AddressFunc.AddressRange searchRange = AddressFunc.AddressRange.Word;
                    if (AddressFunc.isBitAreaOrWordArea(selectitem.DeviceAddress.DevCode))
                        searchRange = AddressFunc.AddressRange.Bit;
                    else
                        searchRange = AddressFunc.AddressRange.Word;

                    // Fresh target for the parse. GetStringAddress fills it through the ref
                    // parameter, and only a true result lets the row change.
                    AddressData data = new AddressData();
                    data.Device = new DeviceAddress();
                    data.AddressType = AddressTargetType.ADDR_INDIRECT;
                    if (AddressFunc.GetStringAddress(Pdata, textBox1.Text, searchRange, ref data) == true)
                    {
                        // The shape is looked up by the row's key after the parse. If the shape is
                        // no longer on the panel, the handler returns with nothing written.
                        ShapeEx Shape = (drawpanel as MainDraw).FindItem(selectitem.Key);
                        if (Shape == null) return;

                        GraphicsCommStruct Old = new GraphicsCommStruct();
                        // Snapshot taken before the row's device fields are overwritten, so the
                        // undo list gets a before state; New below is taken afterwards from the
                        // same ObjectData.
                        Old = sydetro.iasm.Convert.CopyHwCommStruct<GraphicsCommStruct>(Shape.ObjectData);

                        selectitem.DeviceAddress.ChannelNo = data.Device.ChannelNo;
                        selectitem.DeviceAddress.StationNo = data.Device.StationNo;
                        selectitem.DeviceAddress.DevCode = data.Device.DevCode;
                        selectitem.DeviceAddress.DevAddress = data.Device.DevAddress;
                        // The display text is rebuilt from the four parsed parts, so the cell
                        // shows GetAddressDisplay's formatting of the parsed address rather than
                        // the raw typed text.
                        selectitem.Device = AddressFunc.GetAddressDisplay(Pdata,
                               data.Device.ChannelNo, data.Device.StationNo,
                               data.Device.DevCode, data.Device.DevAddress);

                        GraphicsCommStruct New = new GraphicsCommStruct();
                        New = sydetro.iasm.Convert.CopyHwCommStruct<GraphicsCommStruct>(Shape.ObjectData);

                        // Old and New go to the panel's undo list as a pair.
                        if (drawpanel != null) (drawpanel as MainDraw).UndoListUpdate(Old, New);

                        // When the project-wide ALLisObjectAddress flag is set, the panel's
                        // ALLRefreshAddress is also called after the change.
                        if (PROJECTDEFINE.ALLisObjectAddress)
                        {
                            if (drawpanel != null) (drawpanel as MainDraw).ALLRefreshAddress();
                        }
                    }
                    else
                    {
                        // Text that does not parse is discarded by writing the row's previous
                        // display text back into the editor.
                        textBox1.Text = selectitem.Device;
                    }
                }
            }
        }

        #endregion


        /// <summary>
        /// Rebuilds the result list from scratch for the main window's last drawing tab. It clears
        /// rows and keys, takes the panel and its project data, and walks every top-level shape.
        /// Normal shapes are checked directly; any other item type is treated as a group, and only
        /// its direct children are checked. Shapes whose DrawLargeType is SmartKey are skipped.
        /// isFindAll decides which addresses become rows, and the grid is finally bound to a copy
        /// sorted by key.
        /// </summary>
        private void FindAddress()
        {
            ClearAdressSearchView();

            // Each of these returns leaves the list empty: no main window, no MainDraw tab, or no
            // project data.
            if (PROJECTDEFINE.ClientMain == null) return;
            MainDraw TabDrawPanel = ((PROJECTDEFINE.ClientMain as MainWindow).TabLastDrawPanel as MainDraw);
            if (TabDrawPanel == null) return;

            // Pdata and drawpanel are replaced by those of the current tab, so the edit handlers
            // later work on the panel this search came from.
            Pdata = TabDrawPanel.SelectProjectData;
            drawpanel = TabDrawPanel;

            if (Pdata == null) return;

            ObjectList objectList;
            // The explicit ShapeEx loop variable casts each child, so every child of the drawing
            // panel has to be a ShapeEx.
            foreach (ShapeEx Shape in TabDrawPanel.DrawPannel.Children)
            {
                if (Shape.ItemType == GroupTypes.Normal)
                {
                    // Set before CheckAddress because every row created during the check takes its
                    // key and object name from curShapeEx.
                    curShapeEx = Shape;

                    // GetObjectObjectList gives the kind that CheckAddress switches on.
                    objectList = Shape.ObjectData.GetObjectObjectList();
                    if (Shape.DrawLargeType != InsertLargeTypes.SmartKey)
                        CheckAddress(Shape.ObjectData, objectList);
                }
                else
                {
                    // Only the group's direct children are visited here.
                    foreach (ShapeEx childShape in Shape.Children)
                    {
                        curShapeEx = childShape;

                        objectList = childShape.ObjectData.GetObjectObjectList();
                        if (childShape.DrawLargeType != InsertLargeTypes.SmartKey)
                            CheckAddress(childShape.ObjectData, objectList);
                    }
                }
            }

            // OrderBy is a stable sort, so one shape's rows keep the order in which its checks
            // produced them.
            datagridview.ItemsSource = AddressInfos.OrderBy(i => i.Key).ToList();  //.ToList(생성된 새 리스트를 새로 바인딩한다)
        }

        /// <summary>
        /// Recomputes the rows of the current result set without changing which shapes are in it.
        /// It makes the same walk as FindAddress, but checks only shapes whose key is already in
        /// ObjKeyHash, using the mode left in isFindAll. ObjKeyHash is not cleared and gains no new
        /// keys. A shape that no longer matches drops out of the grid but stays in the set.
        /// </summary>
        public void FindRefresh()
        {
            // Only the rows are cleared; the key set is what limits the rescan below.
            AddressInfos.Clear();

            if (PROJECTDEFINE.ClientMain == null) return;
            MainDraw TabDrawPanel = ((PROJECTDEFINE.ClientMain as MainWindow).TabLastDrawPanel as MainDraw);
            if (TabDrawPanel == null) return;

            Pdata = TabDrawPanel.SelectProjectData;
            drawpanel = TabDrawPanel;

            if (Pdata == null) return;

            ObjectList objectList;
            foreach (ShapeEx Shape in TabDrawPanel.DrawPannel.Children)
            {
                if (Shape.ItemType == GroupTypes.Normal)
                {
                    curShapeEx = Shape;

                    objectList = Shape.ObjectData.GetObjectObjectList();
                    // Both conditions must hold, so a SmartKey shape is never rescanned even if
                    // its key is in the set.
                    if (Shape.DrawLargeType != InsertLargeTypes.SmartKey && ObjKeyHash.Contains(Shape.Key))
                        CheckAddress(Shape.ObjectData, objectList);
                }
                else
                {
                    foreach (ShapeEx childShape in Shape.Children)
                    {
                        curShapeEx = childShape;

                        objectList = childShape.ObjectData.GetObjectObjectList();
                        if (childShape.DrawLargeType != InsertLargeTypes.SmartKey && ObjKeyHash.Contains(childShape.Key))
                            CheckAddress(childShape.ObjectData, objectList);
                    }
                }
            }

            datagridview.ItemsSource = AddressInfos.OrderBy(i => i.Key).ToList();
        }


        /// <summary>
        /// Updates the rows of one shape. If the shape's key is in ObjKeyHash, every row with that
        /// key is removed, the shape is checked again, and the grid is rebound sorted by key. A
        /// shape not in the set is ignored, so this call never adds an unlisted shape to the
        /// results. Afterwards curShapeEx is left pointing at this shape.
        /// </summary>
        public void FindRefresh(ShapeEx shape)
        {
            if (!ObjKeyHash.Contains(shape.Key)) return;

            int index;
            // FindIndex starts from the front after each removal, so the loop ends only when no
            // row with this key remains. For example, with three rows for the key it makes four
            // FindIndex calls and three removals.
            while (true)
            {
                index = AddressInfos.FindIndex(i => i.Key == shape.Key);
                if (index < 0) break;
                AddressInfos.RemoveAt(index);
            }

            curShapeEx = shape;

            ObjectList objectList = shape.ObjectData.GetObjectObjectList();
            // SmartKey shapes are excluded here, as in the full searches.
            if (shape.DrawLargeType != InsertLargeTypes.SmartKey && ObjKeyHash.Contains(shape.Key))
                CheckAddress(shape.ObjectData, objectList);

            datagridview.ItemsSource = AddressInfos.OrderBy(i => i.Key).ToList();
        }


        /// <summary>
        /// Find Next asks for the device to search for, then lists only addresses equal to it. The
        /// dialog starts from the previous FindAddr device; if it is cancelled, the search still
        /// runs with that previous device. Pdata must already be set, by InitAdressSearchView or an
        /// earlier search, because the dialog is loaded with it before FindAddress takes the
        /// current tab's data.
        /// </summary>
        private void FindNextClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            isFindAll = false;

            if (Pdata == null) return;

            // The dialog is owned by this control's window and gets the main window's CONFIG when
            // a main window exists.
            FrmAddrDeviceSettingEx dlg = new FrmAddrDeviceSettingEx();
            dlg.Owner = Window.GetWindow(this);
            if (PROJECTDEFINE.ClientMain != null)
                dlg.main = (PROJECTDEFINE.ClientMain as MainWindow).CONFIG;

            // A null area list is passed here, unlike SearchAddress, which limits the dialog to
            // bit or word areas.
            dlg.Load(Pdata, FindAddr.Device, null);

            if (dlg.ShowDialog() == true)
            {
                FindAddr.Device = dlg.Data;
            }

            FindAddress();
        }

        /// <summary>
        /// Find All lists every address that passes the check, with no dialog. The mode stays set
        /// for later refreshes until Find Next is used.
        /// </summary>
        private void FindAllClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            isFindAll = true;
            FindAddress();
        }

        /// <summary>
        /// Unbinds the grid before clearing, so no sorted copy stays visible. FindAddr and the
        /// search mode are kept.
        /// </summary>
        private void CloseClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            datagridview.ItemsSource = null;
            ClearAdressSearchView();
        }

        /// <summary>
        /// Row-button handler that changes one row's address through the device dialog; the row
        /// comes from the button's DataContext. The dialog starts from the row's device when the
        /// row has display text, otherwise from a new DeviceAddress. The device code of that
        /// starting address limits the dialog to the bit area or to the four word areas. On OK the
        /// shape is found by key, and the row's fields are replaced between two undo snapshots, as
        /// in CustomDataGrid_CellEditEnding.
        /// </summary>
        private void SearchAddress(object sender, RoutedEventArgs e)
        {
            AddressInfo selectitem = ((System.Windows.FrameworkElement)sender).DataContext as AddressInfo;

            FrmAddrDeviceSettingEx dlg = new FrmAddrDeviceSettingEx();
            dlg.Owner = Window.GetWindow(this);
            if (PROJECTDEFINE.ClientMain != null)
                dlg.main = (PROJECTDEFINE.ClientMain as MainWindow).CONFIG;
            // Tags are disabled in the dialog; rows come only from devices whose UseTag is false.
            dlg.isTagEnable = false;

            DeviceAddress address = new DeviceAddress();
            // IsNullOrEmpty is an extension call on the row's display text. When the text is
            // empty, the address keeps its defaults, and that default DevCode picks the area list
            // below.
            if (!selectitem.Device.IsNullOrEmpty())
            {
                address.ChannelNo = selectitem.DeviceAddress.ChannelNo;
                address.StationNo = selectitem.DeviceAddress.StationNo;
                address.DevCode = selectitem.DeviceAddress.DevCode;
                address.DevAddress = selectitem.DeviceAddress.DevAddress;
            }

            // Bit devices are offered only the bit area; anything else is offered the
            // current-value, data, interface and setting word areas.
            if (AddressFunc.isBitAreaOrWordArea(address.DevCode))
                dlg.Load(Pdata, address, new List<DeviceCodeArea> { DeviceCodeArea.DeviceBit });
            else
                dlg.Load(Pdata, address, new List<DeviceCodeArea> { DeviceCodeArea.DEVICE_WORD_CURRENT_VALUE, DeviceCodeArea.DEVICE_WORD_DATA, DeviceCodeArea.DEVICE_WORD_INTERFACE, DeviceCodeArea.DEVICE_WORD_SETTING_VALUE });

            if (dlg.ShowDialog() == true)
            {
                // The lookup happens only after OK, so a cancelled dialog changes nothing. A shape
                // that is no longer on the panel also ends the handler with nothing written.
                ShapeEx Shape = (drawpanel as MainDraw).FindItem(selectitem.Key);
                if (Shape == null) return;

                GraphicsCommStruct Old = new GraphicsCommStruct();
                Old = sydetro.iasm.Convert.CopyHwCommStruct<GraphicsCommStruct>(Shape.ObjectData);

                selectitem.DeviceAddress.ChannelNo = dlg.Data.ChannelNo;
                selectitem.DeviceAddress.StationNo = dlg.Data.StationNo;
                // The device code is read from the dialog's current item, while channel, station
                // and address come from its Data.
                selectitem.DeviceAddress.DevCode = dlg.m_Curitem.devCode;
                selectitem.DeviceAddress.DevAddress = dlg.Data.DevAddress;
                // The display text is rebuilt from the stored fields so the row shows the newly
                // chosen address.
                selectitem.Device = AddressFunc.GetAddressDisplay(Pdata,
                        selectitem.DeviceAddress.ChannelNo, selectitem.DeviceAddress.StationNo,
                        selectitem.DeviceAddress.DevCode, selectitem.DeviceAddress.DevAddress);

                GraphicsCommStruct New = new GraphicsCommStruct();
                New = sydetro.iasm.Convert.CopyHwCommStruct<GraphicsCommStruct>(Shape.ObjectData);

                if (drawpanel != null) (drawpanel as MainDraw).UndoListUpdate(Old, New);

                if (PROJECTDEFINE.ALLisObjectAddress)
                {
                    if (drawpanel != null) (drawpanel as MainDraw).ALLRefreshAddress();
                }
            }
        }


        #region [체크 함수]
        /// <summary>
        /// Dispatches one object's data, by its ObjectList kind, to the checks for each address
        /// field that kind carries, and labels each field with where it sits. The data is cast with
        /// "as" to the class for that kind, so a kind that does not match the object's class gives
        /// null, and the first field access throws. Except for the special object, which has only
        /// its common settings checked, each case first checks its own fields where they apply.
        /// Every case then ends with CommonSettingInvaildCheck. Kinds not listed produce no rows.
        /// </summary>
        private void CheckAddress(GraphicsCommStruct CopyAddress, ObjectList objectList)
        {
            AddressData _dataEx = new AddressData();

            switch ((ObjectList)objectList)
            {
                case ObjectList.BitLampObject:
                    GraphicBitLamp dataBitLamp = CopyAddress as GraphicBitLamp;
                    AddressDataInvaildCheck(dataBitLamp.Address, Module.GetAppResource("__SYS_0026", ObjectFunc.GetObjectType(dataBitLamp) + Module.GetAppResource("__SYS_0169", "주소")));
                    CommonSettingInvaildCheck(dataBitLamp.Common);
                    break;

                case ObjectList.NLampObject:
                    GraphicNLamp dataNLamp = CopyAddress as GraphicNLamp;

                    // 다상태램프는 최소 3개의 상태이상은 되어야 정상이다.
                    if (!(dataNLamp.StateCount < 3))
                    {
                        // StateCount decides how many device addresses are checked. Three or four
                        // states check two devices, 5 to 8 check three, and 9 to 16 check four;
                        // below 3 or above 16, no device is checked. For example, StateCount 6
                        // fails the first test, passes the 5 to 8 test, and checks Device1 to
                        // Device3.
                        if (dataNLamp.StateCount <= 4)
                        {
                            AddressDataInvaildCheck(dataNLamp.Device1, Module.GetAppResource("__SYS_1896", " ") + Module.GetAppResource("__SYS_0688", "디바이스주소1"));
                            AddressDataInvaildCheck(dataNLamp.Device2, Module.GetAppResource("__SYS_1896", " ") + Module.GetAppResource("__SYS_0689", "디바이스주소2"));
                        }
                        else if (!(dataNLamp.StateCount < 5) && !(dataNLamp.StateCount > 8))
                        {
                            AddressDataInvaildCheck(dataNLamp.Device1, Module.GetAppResource("__SYS_1896", " ") + Module.GetAppResource("__SYS_0688", "디바이스주소1"));
                            AddressDataInvaildCheck(dataNLamp.Device2, Module.GetAppResource("__SYS_1896", " ") + Module.GetAppResource("__SYS_0689", "디바이스주소2"));
                            AddressDataInvaildCheck(dataNLamp.Device3, Module.GetAppResource("__SYS_1896", " ") + Module.GetAppResource("__SYS_0690", "디바이스주소3"));
                        }
                        else if (!(dataNLamp.StateCount < 9) && !(dataNLamp.StateCount > 16))
                        {
                            AddressDataInvaildCheck(dataNLamp.Device1, Module.GetAppResource("__SYS_1896", " ") + Module.GetAppResource("__SYS_0688", "디바이스주소1"));
                            AddressDataInvaildCheck(dataNLamp.Device2, Module.GetAppResource("__SYS_1896", " ") + Module.GetAppResource("__SYS_0689", "디바이스주소2"));
                            AddressDataInvaildCheck(dataNLamp.Device3, Module.GetAppResource("__SYS_1896", " ") + Module.GetAppResource("__SYS_0690", "디바이스주소3"));
                            AddressDataInvaildCheck(dataNLamp.Device4, Module.GetAppResource("__SYS_1896", " ") + Module.GetAppResource("__SYS_0691", "디바이스주소4"));
                        }
                    }
                    // The common settings are checked whatever the state count is.
                    CommonSettingInvaildCheck(dataNLamp.Common);
                    break;

                case ObjectList.WordLampObject:
                    GraphicWordLamp dataWordLamp = CopyAddress as GraphicWordLamp;
                    AddressDataInvaildCheck(dataWordLamp.AddressTrans.Address, Module.GetAppResource("__SYS_0026", ObjectFunc.GetObjectType(dataWordLamp) + Module.GetAppResource("__SYS_0169", "주소")));

                    // Counter for 1-based condition numbers in the labels; for example, the second
                    // condition gets 2.
                    int idxWordLamp = 1;
                    foreach (NumberTranser dt in dataWordLamp.Conditions)
                    {
                        NumberTranserInvaildCheck(dt, idxWordLamp.ToString() + Module.GetAppResource("__SYS_1897", "워드조건" + idxWordLamp.ToString()));
                        ++idxWordLamp;
                    }
                    CommonSettingInvaildCheck(dataWordLamp.Common);
                    break;

                case ObjectList.BitSwitchObject:
                    GraphicBitSwitch dataBitSwitch = CopyAddress as GraphicBitSwitch;
                    AddressDataInvaildCheck(dataBitSwitch.FunctionSetting.Bit.Address, Module.GetAppResource("__SYS_0026", ObjectFunc.GetObjectType(dataBitSwitch) + Module.GetAppResource("__SYS_0169", "주소")));

                    // The lamp is checked only when the switch uses one. BitOn and BitOff check a
                    // bit address, TYPE_DWORD_RANGE checks a full number condition, and other lamp
                    // types are not checked.
                    if (dataBitSwitch.FunctionSetting.Bit.UseLamp)
                    {
                        if (dataBitSwitch.FunctionSetting.Bit.LampCondition.TransType == TranslateType.BitOn || dataBitSwitch.FunctionSetting.Bit.LampCondition.TransType == TranslateType.BitOff)
                        {
                            AddressDataInvaildCheck(dataBitSwitch.FunctionSetting.Bit.LampCondition.BitAddress, Module.GetAppResource("__SYS_0700", "램프조건-비트"));
                        }
                        else if (dataBitSwitch.FunctionSetting.Bit.LampCondition.TransType == TranslateType.TYPE_DWORD_RANGE)
                        {
                            NumberTranserInvaildCheck(dataBitSwitch.FunctionSetting.Bit.LampCondition.NumberCondition, Module.GetAppResource("__SYS_1898", "램프조건-워드"));
                        }
                    }
                    CommonSettingInvaildCheck(dataBitSwitch.Common);
                    break;

                case ObjectList.WordSwitchObject:
                    GraphicWordSwitch dataWordSwitch = CopyAddress as GraphicWordSwitch;
                    AddressDataInvaildCheck(dataWordSwitch.FunctionSetting.Word.NumberAddress.Address, Module.GetAppResource("__SYS_0026", ObjectFunc.GetObjectType(dataWordSwitch) + Module.GetAppResource("__SYS_0170", "기본 디바이스")));
                    // Only the write, increment and decrement functions carry a value operand;
                    // other word functions check just the base device.
                    switch (dataWordSwitch.FunctionSetting.Word.FuntionType)
                    {
                        case WordFunctionType.Value_Write:
                            NumberDataInvaildCheck(dataWordSwitch.FunctionSetting.Word.NumberValue, Module.GetAppResource("__SYS_0695", "값 쓰기 주소"));
                            break;

                        case WordFunctionType.Value_Inc:
                            NumberDataInvaildCheck(dataWordSwitch.FunctionSetting.Word.NumberValue, Module.GetAppResource("__SYS_0696", "값 더하기 주소"));
                            break;

                        case WordFunctionType.Value_Dec:
                            NumberDataInvaildCheck(dataWordSwitch.FunctionSetting.Word.NumberValue, Module.GetAppResource("__SYS_0697", "값 빼기 주소"));
                            break;
                    }
                    CommonSettingInvaildCheck(dataWordSwitch.Common);
                    break;

                case ObjectList.ScreenChangeSwObject:
                    GraphicScreenChangeSw dataScreenChangeSw = CopyAddress as GraphicScreenChangeSw;
                    // The screen-change address is checked only for TYPE_CONTROL_BASIC; for other
                    // screen functions, only the common settings are checked.
                    if (dataScreenChangeSw.FunctionSetting.ScreenChange.ScreenFunction == ScreenFunctionType.TYPE_CONTROL_BASIC)
                        AddressDataInvaildCheck(dataScreenChangeSw.FunctionSetting.ScreenChange.Address, Module.GetAppResource("__SYS_0026", ObjectFunc.GetObjectType(dataScreenChangeSw) + Module.GetAppResource("__SYS_0170", "기본 디바이스")));
                    CommonSettingInvaildCheck(dataScreenChangeSw.Common);
                    break;

                case ObjectList.SpecialObject:
                    GraphicSpecial dataSpecial = CopyAddress as GraphicSpecial;
                    CommonSettingInvaildCheck(dataSpecial.Common);
                    break;

                case ObjectList.MultiSwitchObject:
                    GraphicMultiSwitch dataMultiSwitch = CopyAddress as GraphicMultiSwitch;
                    // Same lamp handling as the bit switch, with labels prefixed by the base-tab
                    // word.
                    if (dataMultiSwitch.UseLamp)
                    {
                        if (dataMultiSwitch.LampCondition.TransType == TranslateType.BitOn || dataMultiSwitch.LampCondition.TransType == TranslateType.BitOff)
                        {
                            AddressDataInvaildCheck(dataMultiSwitch.LampCondition.BitAddress, Module.GetAppResource("__SYS_0038", "기본") + " - " + Module.GetAppResource("__SYS_0700", "램프조건-비트"));
                        }
                        else if (dataMultiSwitch.LampCondition.TransType == TranslateType.TYPE_DWORD_RANGE)
                        {
                            NumberTranserInvaildCheck(dataMultiSwitch.LampCondition.NumberCondition, Module.GetAppResource("__SYS_0038", "기본") + " - " + Module.GetAppResource("__SYS_1898", "램프조건-워드"));
                        }
                    }
                    if (dataMultiSwitch.FunctionSetting != null)
                    {
                        if (dataMultiSwitch.FunctionSetting.Count > 0)
                        {
                            string getString = Module.GetAppResource("__SYS_0698", "워드 동작"); // 워드 로직처리
                            foreach (var item in dataMultiSwitch.FunctionSetting)
                            {
                                // Entries are numbered by their 1-based position from IndexOf.
                                // IndexOf returns the first equal entry, so two entries that
                                // compare equal get the same number.
                                string ArrayNumber = (dataMultiSwitch.FunctionSetting.IndexOf(item) + 1).ToString();
                                switch (item.FunctionType)
                                {
                                    case FunctionObjectType.Bit:
                                        BitFunction _bit = item.Bit;
                                        AddressDataInvaildCheck(_bit.Address, Module.GetAppResource("__SYS_0038", "기본") + " - " + Module.GetAppResource("__SYS_0699", "비트 동작") + " - " + ArrayNumber.ToString() + Module.GetAppResource("__SYS_0552", "번"));
                                        break;

                                    case FunctionObjectType.Word:
                                        WordFunction _word = item.Word;
                                        // The word function's device is checked first. Its value
                                        // operand follows only for write, increment and decrement,
                                        // labelled with the word-action text.
                                        AddressDataInvaildCheck(_word.NumberAddress.Address, Module.GetAppResource("__SYS_0038", "기본") + " - " + Module.GetAppResource("__SYS_0201", "디바이스") + " - " + ArrayNumber.ToString() + Module.GetAppResource("__SYS_0552", "번"));
                                        {
                                            // isSet records whether the function type has a value
                                            // operand, and adrStirng holds that operand's label.
                                            bool isSet = false;
                                            string adrStirng = "";
                                            switch (_word.FuntionType)
                                            {
                                                case WordFunctionType.Value_Write:
                                                    isSet = true;
                                                    adrStirng = Module.GetAppResource("__SYS_0038", "기본") + " - " + getString +
                                                        " - " + Module.GetAppResource("__SYS_0695", "값 쓰기 주소");
                                                    break;
                                                case WordFunctionType.Value_Inc:
                                                    isSet = true;
                                                    adrStirng = Module.GetAppResource("__SYS_0038", "기본") + " - " + getString +
                                                        " - " + Module.GetAppResource("__SYS_0696", "값 더하기 주소");
                                                    break;
                                                case WordFunctionType.Value_Dec:
                                                    isSet = true;
                                                    adrStirng = Module.GetAppResource("__SYS_0038", "기본") + " - " + getString +
                                                        " - " + Module.GetAppResource("__SYS_0697", "값 빼기 주소");
                                                    break;
                                            }
                                            if (isSet)
                                            {
                                                AddressDataInvaildCheck(_word.NumberValue.ValueAddress, adrStirng);
                                            }
                                        }
                                        break;

                                    case FunctionObjectType.ScreenChange:
                                        ScreenChangeFunction _sChange = item.ScreenChange;
                                        if (_sChange.ScreenFunction == ScreenFunctionType.TYPE_CONTROL_BASIC)
                                        {
                                            AddressDataInvaildCheck(_sChange.Address, Module.GetAppResource("__SYS_0038", "기본") + " - " + Module.GetAppResource("__SYS_0701", "화면 이동 디바이스") + " - " + ArrayNumber.ToString() + Module.GetAppResource("__SYS_0552", "번"));
                                        }
                                        break;

                                    // Invalid entries have nothing to check.
                                    case FunctionObjectType.Invalid:
                                        break;
                                }
                            }
                        }
                    }
                    CommonSettingInvaildCheck(dataMultiSwitch.Common);
                    break;

                case ObjectList.NumberInputObject:
                    GraphicNumberInput dataNumberInput = CopyAddress as GraphicNumberInput;
                    AddressDataInvaildCheck(dataNumberInput.Address, Module.GetAppResource("__SYS_0026", ObjectFunc.GetObjectType(dataNumberInput) + Module.GetAppResource("__SYS_0169", "주소")));
                    // The input's state conditions go through ConditionsDataInvaildCheck, labelled
                    // with the object type and condition number.
                    ConditionsDataInvaildCheck(dataNumberInput.StateConditions, ObjectFunc.GetObjectType(dataNumberInput));
                    CommonSettingInvaildCheck(dataNumberInput.Common);
                    break;

                case ObjectList.NumberDisplayObject:
                    GraphicNumberDisplay dataNumberDisplay = CopyAddress as GraphicNumberDisplay;
                    AddressDataInvaildCheck(dataNumberDisplay.Address, Module.GetAppResource("__SYS_0026", ObjectFunc.GetObjectType(dataNumberDisplay) + Module.GetAppResource("__SYS_0169", "주소")));
                    ConditionsDataInvaildCheck(dataNumberDisplay.Conditions, ObjectFunc.GetObjectType(dataNumberDisplay));
                    CommonSettingInvaildCheck(dataNumberDisplay.Common);
                    break;

                case ObjectList.ASCIIInputObject:
                    GraphicASCIIInput dataASCIIInput = CopyAddress as GraphicASCIIInput;
                    AddressDataInvaildCheck(dataASCIIInput.Address, Module.GetAppResource("__SYS_0026", ObjectFunc.GetObjectType(dataASCIIInput) + Module.GetAppResource("__SYS_0169", "주소")));
                    ConditionsDataInvaildCheck(dataASCIIInput.Conditions, ObjectFunc.GetObjectType(dataASCIIInput));
                    CommonSettingInvaildCheck(dataASCIIInput.Common);
                    break;

                case ObjectList.ASCIIDisplayObject:
                    GraphicASCIIDisplay dataASCIIDisplay = CopyAddress as GraphicASCIIDisplay;
                    AddressDataInvaildCheck(dataASCIIDisplay.Address, Module.GetAppResource("__SYS_0026", ObjectFunc.GetObjectType(dataASCIIDisplay) + Module.GetAppResource("__SYS_0169", "주소")));
                    ConditionsDataInvaildCheck(dataASCIIDisplay.Conditions, ObjectFunc.GetObjectType(dataASCIIDisplay));
                    CommonSettingInvaildCheck(dataASCIIDisplay.Common);
                    break;

                case ObjectList.BitWindowObject:
                    GraphicBitWindows dataBitWindows = CopyAddress as GraphicBitWindows;
                    AddressDataInvaildCheck(dataBitWindows.FunctionSetting.BitWindow.Address, Module.GetAppResource("__SYS_0026", ObjectFunc.GetObjectType(dataBitWindows) + Module.GetAppResource("__SYS_0169", "주소")));
                    CommonSettingInvaildCheck(dataBitWindows.Common);
                    break;

                case ObjectList.WordWindowObject:
                    GraphicWordWindows dataWordWindows = CopyAddress as GraphicWordWindows;
                    AddressDataInvaildCheck(dataWordWindows.FunctionSetting.WordWindow.Address.AddressInfo.Address, Module.GetAppResource("__SYS_0026", ObjectFunc.GetObjectType(dataWordWindows) + Module.GetAppResource("__SYS_0169", "주소")));
                    CommonSettingInvaildCheck(dataWordWindows.Common);
                    break;

                case ObjectList.SmartKeyObject:
                    GraphicBitMeg dataSmartKey = CopyAddress as GraphicBitMeg;
                    AddressDataInvaildCheck(dataSmartKey.Address, Module.GetAppResource("__SYS_0026", ObjectFunc.GetObjectType(dataSmartKey) + Module.GetAppResource("__SYS_0169", "주소")));
                    CommonSettingInvaildCheck(dataSmartKey.Common);
                    break;

                case ObjectList.DrumKeyObject:
                    GraphicWordMeg dataDrumKey = CopyAddress as GraphicWordMeg;
                    AddressDataInvaildCheck(dataDrumKey.Address.Address, Module.GetAppResource("__SYS_0026", ObjectFunc.GetObjectType(dataDrumKey) + Module.GetAppResource("__SYS_0169", "주소")));
                    CommonSettingInvaildCheck(dataDrumKey.Common);
                    break;

                case ObjectList.PanelRectObject:
                    GraphicPanelRect dataRect = CopyAddress as GraphicPanelRect;
                    AddressDataInvaildCheck(dataRect.Address.AddressInfo.Address, Module.GetAppResource("__SYS_0026", ObjectFunc.GetObjectType(dataRect) + Module.GetAppResource("__SYS_0169", "주소")));
                    // Min and max come from NumberArea when it is present; each one is listed only
                    // if it is a variable, as NumberDataInvaildCheck decides.
                    if (dataRect.Address.NumberArea != null)
                    {
                        if (dataRect.Address.NumberArea.StartValue != null)
                            NumberDataInvaildCheck(dataRect.Address.NumberArea.StartValue, Module.GetAppResource("__SYS_0703", "최소값"));
                        if (dataRect.Address.NumberArea.EndValue != null)
                            NumberDataInvaildCheck(dataRect.Address.NumberArea.EndValue, Module.GetAppResource("__SYS_0704", "최대값"));
                    }
                    CommonSettingInvaildCheck(dataRect.Common);
                    break;

                case ObjectList.PanelStatisObject:
                    GraphicStatisticsGraph dataStatis = CopyAddress as GraphicStatisticsGraph;
                    AddressDataInvaildCheck(dataStatis.Address.Address, Module.GetAppResource("__SYS_0026", ObjectFunc.GetObjectType(dataStatis) + Module.GetAppResource("__SYS_0169", "주소")));
                    CommonSettingInvaildCheck(dataStatis.Common);
                    break;

                case ObjectList.PanelPieObject:
                    GraphicPie dataPie = CopyAddress as GraphicPie;
                    AddressDataInvaildCheck(dataPie.Address.AddressInfo.Address, Module.GetAppResource("__SYS_0026", ObjectFunc.GetObjectType(dataPie) + Module.GetAppResource("__SYS_0169", "주소")));
                    // Same min and max handling as the rectangle panel.
                    if (dataPie.Address.NumberArea != null)
                    {
                        if (dataPie.Address.NumberArea.StartValue != null)
                            NumberDataInvaildCheck(dataPie.Address.NumberArea.StartValue, Module.GetAppResource("__SYS_0703", "최소값"));
                        if (dataPie.Address.NumberArea.EndValue != null)
                            NumberDataInvaildCheck(dataPie.Address.NumberArea.EndValue, Module.GetAppResource("__SYS_0704", "최대값"));
                    }
                    CommonSettingInvaildCheck(dataPie.Common);
                    break;

                case ObjectList.PanelCircleObject:
                    GraphicPanelCircle dataCircle = CopyAddress as GraphicPanelCircle;
                    AddressDataInvaildCheck(dataCircle.Address.AddressInfo.Address, Module.GetAppResource("__SYS_0026", ObjectFunc.GetObjectType(dataCircle) + Module.GetAppResource("__SYS_0169", "주소")));
                    if (dataCircle.Address.NumberArea != null)
                    {
                        if (dataCircle.Address.NumberArea.StartValue != null)
                            NumberDataInvaildCheck(dataCircle.Address.NumberArea.StartValue, Module.GetAppResource("__SYS_0703", "최소값"));
                        if (dataCircle.Address.NumberArea.EndValue != null)
                            NumberDataInvaildCheck(dataCircle.Address.NumberArea.EndValue, Module.GetAppResource("__SYS_0704", "최대값"));
                    }
                    CommonSettingInvaildCheck(dataCircle.Common);
                    break;

                case ObjectList.PanelBarObject:
                    GraphicRealTrend tService = CopyAddress as GraphicRealTrend;
                    // Each trend device is labelled with its 1-based position in the list.
                    int idxTrend = 1;
                    foreach (GraphicRealTrendAddressInfo info in tService.AddressInfos)
                    {
                        AddressDataInvaildCheck(info.AddressEx, Module.GetAppResource("__SYS_0707", "디바이스목록") + " " + idxTrend.ToString() + Module.GetAppResource("__SYS_0017", "번호"));
                        ++idxTrend;
                    }
                    CommonSettingInvaildCheck(tService.Common);
                    break;

                case ObjectList.PanelDistObject:
                    GraphicRealDistribution dService = CopyAddress as GraphicRealDistribution;
                    int idxDist = 1;
                    // For each distribution entry, the control device's address is checked and
                    // labelled with the entry's 1-based position.
                    foreach (GraphicRealDistributionInfo info in dService.Infos)
                    {
                        AddressDataInvaildCheck(info.ControlDeviceEx.Address, Module.GetAppResource("__SYS_0707", "디바이스목록") + " " + idxDist.ToString() + Module.GetAppResource("__SYS_0017", "번호") + Module.GetAppResource("__SYS_1728", "제어디바이스"));
                        ++idxDist;
                    }
                    CommonSettingInvaildCheck(dService.Common);
                    break;

                case ObjectList.TableView_Object:
                    GraphicTableList dataTableList = CopyAddress as GraphicTableList;
                    AddressDataInvaildCheck(dataTableList.Address, Module.GetAppResource("__SYS_0026", ObjectFunc.GetObjectType(dataTableList) + Module.GetAppResource("__SYS_0169", "주소")));
                    CommonSettingInvaildCheck(dataTableList.Common);
                    break;

                case ObjectList.TableViewEditor_Object:
                    GraphicTableListEditor dataTableEtd = CopyAddress as GraphicTableListEditor;
                    AddressDataInvaildCheck(dataTableEtd.Address, Module.GetAppResource("__SYS_0026", ObjectFunc.GetObjectType(dataTableEtd) + Module.GetAppResource("__SYS_0169", "주소")));
                    CommonSettingInvaildCheck(dataTableEtd.Common);
                    break;
            }
        }

        /// <summary>
        /// Checks each condition of a number or ASCII object, numbering them from 1; a null list
        /// adds nothing. For an object type T, the second condition's label is T, then " 2 ", then
        /// the condition word.
        /// </summary>
        private void ConditionsDataInvaildCheck(HwCommList<GraphicNumberDisplayConditions> conditions, string objectType)
        {
            if (conditions != null)
            {
                int idxCondition = 1;
                foreach (GraphicNumberDisplayConditions dt in conditions)
                {
                    NumberTranserInvaildCheck(dt.Condition, objectType + string.Format(" {0} ", idxCondition) + Module.GetAppResource("__SYS_0453", "조건"));
                    ++idxCondition;
                }
            }
        }

        // string CheckString : 주소검색의 정상,오류의 발생위치를 출력한다
        private void AddressDataInvaildCheck(AddressData AddressData, string CheckString)
        {
            // Every check ends here. A null address adds nothing, and a row is built only when
            // InvaildCheckAddressData returns true for the project data and the device's UseTag is
            // false. In Find All mode every such address becomes a row; in Find Next mode only
            // addresses equal to FindAddr under DeviceAddressCompare do. Each added row's key also
            // goes into ObjKeyHash.
            if (AddressData == null) return;

            bool bAddrResult = false;
            if (AddressFunc.InvaildCheckAddressData(Pdata, AddressData, ref bAddrResult))
            {
                if (AddressData.Device.UseTag == false)
                {
                    // The object type comes from curShapeEx, not from the address data, so it
                    // names the shape being scanned.
                    string curObjectType = curShapeEx.ObjectData.GetObjectType();

                    AddressInfo info = new AddressInfo();

                    info.Desc = CheckString;
                    info.Device = AddressFunc.GetAddressDisplay(Pdata, AddressData, true);
                    // The row keeps AddressData.Device itself, and the edit handlers later
                    // overwrite fields on this DeviceAddress.
                    info.DeviceAddress = AddressData.Device;
                    info.ObjectName = curObjectType;
                    info.Key = curShapeEx.Key;
                    // The area word follows the device code: a true result from
                    // isBitAreaOrWordArea gives the bit word, anything else the word word.
                    if (AddressFunc.isBitAreaOrWordArea(AddressData.Device.DevCode))
                        info.Type = Module.GetAppResource("__SYS_0178", "비트");
                    else
                        info.Type = Module.GetAppResource("__SYS_0179", "워드");

                    if (isFindAll)
                    {
                        // 전부 찾는경우 키별로 정렬을 해서 찾아야한다.
                        int index = AddressInfos.FindIndex(i => i.Key > info.Key);
                        // The insert position depends on the first row whose key is larger. When
                        // that row is the first one, or no such row exists, the new row is
                        // appended. The displayed order is set afterwards by the OrderBy in the
                        // search methods.
                        if (index > 0)
                            AddressInfos.Insert(index + 1, info);
                        else
                            AddressInfos.Insert(AddressInfos.Count, info);

                        // HashSet.Add ignores a key that is already present, so a shape with
                        // several rows is stored once.
                        ObjKeyHash.Add(info.Key);
                    }
                    else
                    {
                        // In Find Next mode, only addresses that compare equal to FindAddr are
                        // listed.
                        if (AddressFunc.DeviceAddressCompare(AddressData, FindAddr, true))
                        {
                            int index = AddressInfos.FindIndex(i => i.Key > info.Key);
                            if (index > 0)
                                AddressInfos.Insert(index + 1, info);
                            else
                                AddressInfos.Insert(AddressInfos.Count, info);

                            ObjKeyHash.Add(info.Key);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lists the addresses in an object's common settings. The display and control interlocks
        /// are checked when their conditions are in use, and the offset, read and write addresses
        /// are checked when each is enabled. A null setting or null sub-setting adds nothing. Each
        /// label starts with the extend-tab prefix, followed by the item words and, for interlocks,
        /// the condition type that InterlockInfoCheckFromTranslateType appends.
        /// </summary>
        private void CommonSettingInvaildCheck(CommonSetting CheckData)
        {
            StringBuilder Sbuilder = null;
            if (CheckData == null) return;

            // 표시 체크
            if (CheckData.CMVisible != null)
            {
                VisibleControl VControl = CheckData.CMVisible;
                if (VControl.UseCondition == true)
                {
                    // The builder is passed on unfinished; the interlock helper appends the
                    // condition type and uses the result as the label.
                    Sbuilder = new StringBuilder();
                    Sbuilder.Append(Object_ExtendTab);
                    Sbuilder.Append(" - ");
                    Sbuilder.Append(Module.GetAppResource("__SYS_0602", "인터락"));
                    Sbuilder.Append(" - ");
                    Sbuilder.Append(Module.GetAppResource("__SYS_0598", "표시"));
                    Sbuilder.Append(" - ");
                    InterlockInfoCheckFromTranslateType(VControl.Condition, Sbuilder);
                }
            }

            // 제어 체크
            if (CheckData.CMEnable != null)
            {
                EnableControl EControl = CheckData.CMEnable;
                if (EControl.UseCondition == true)
                {
                    Sbuilder = new StringBuilder();
                    Sbuilder.Append(Object_ExtendTab);
                    Sbuilder.Append(" - ");
                    Sbuilder.Append(Module.GetAppResource("__SYS_0602", "인터락"));
                    Sbuilder.Append(" - ");
                    Sbuilder.Append(Module.GetAppResource("__SYS_0748", "제어"));
                    Sbuilder.Append(" - ");
                    InterlockInfoCheckFromTranslateType(EControl.Condition, Sbuilder);
                }
            }

            // 옵셋 체크
            if (CheckData.CMOffset != null)
            {
                // Offset, read and write are tested independently, so one object can add up to
                // three rows here.
                if (CheckData.CMOffset.UseOffSet == true)
                {
                    Sbuilder = new StringBuilder();
                    Sbuilder.Append(Object_ExtendTab);
                    Sbuilder.Append(" - ");
                    Sbuilder.Append(Module.GetAppResource("__SYS_0603", "옵셋"));
                    AddressDataInvaildCheck(CheckData.CMOffset.OffsetAddress, Sbuilder.ToString());
                }
                if (CheckData.CMOffset.UseRead == true)
                {
                    Sbuilder = new StringBuilder();
                    Sbuilder.Append(Object_ExtendTab);
                    Sbuilder.Append(" - ");
                    Sbuilder.Append(Module.GetAppResource("__SYS_0749", "옵셋 - 읽기"));
                    AddressDataInvaildCheck(CheckData.CMOffset.ReadAddress, Sbuilder.ToString());
                }
                if (CheckData.CMOffset.UseWrite == true)
                {
                    Sbuilder = new StringBuilder();
                    Sbuilder.Append(Object_ExtendTab);
                    Sbuilder.Append(" - ");
                    Sbuilder.Append(Module.GetAppResource("__SYS_0750", "옵셋 - 쓰기 확인"));
                    AddressDataInvaildCheck(CheckData.CMOffset.WriteAddress, Sbuilder.ToString());
                }
            }
        }

        /// <summary>
        /// Appends the condition type to the label builder in place and checks the matching
        /// address. The three bool types check BitAddress. TYPE_DWORD_RANGE checks each entry's
        /// base device and each operand A, B and C that is a variable, each with its own label
        /// built from the builder. Other types add nothing. Value must not be null, because its
        /// TransType is read first.
        /// </summary>
        private void InterlockInfoCheckFromTranslateType(BoolConditionList Value, StringBuilder StrBuilder)
        {
            switch (Value.TransType)
            {
                case TranslateType.TYPE_ADDR_BOOL_ON:
                    StrBuilder.Append(Module.GetAppResource("__SYS_0180", "비트ON"));
                    AddressDataInvaildCheck(Value.BitAddress, StrBuilder.ToString());
                    break;
                case TranslateType.TYPE_ADDR_BOOL_OFF:
                    StrBuilder.Append(Module.GetAppResource("__SYS_0181", "비트OFF"));
                    AddressDataInvaildCheck(Value.BitAddress, StrBuilder.ToString());
                    break;
                case TranslateType.TYPE_ADDR_BOOL_MULTIBIT:
                    StrBuilder.Append(Module.GetAppResource("__SYS_0682", "멀티비트"));
                    AddressDataInvaildCheck(Value.BitAddress, StrBuilder.ToString());
                    break;
                case TranslateType.TYPE_DWORD_RANGE:
                    StrBuilder.Append(Module.GetAppResource("__SYS_0594", "영역"));
                    // An empty NumberCondition list adds only the area word to the builder and
                    // checks nothing.
                    if (Value.NumberCondition.Count != 0)
                    {
                        foreach (NumberTranser item in Value.NumberCondition)
                        {
                            // IndexOf gives the 1-based entry number shown in the label.
                            string ArrayNumber = (Value.NumberCondition.IndexOf(item) + 1).ToString();
                            if (item.AddressInfo != null)
                            {
                                if (item.AddressInfo.Address != null)
                                {
                                    StringBuilder strResult = new StringBuilder();
                                    strResult.Append(StrBuilder.ToString() + " - " + ArrayNumber + Module.GetAppResource("__SYS_0552", "번") +
                                        " - " + Module.GetAppResource("__SYS_0521", "기준디바이스"));
                                    AddressDataInvaildCheck(item.AddressInfo.Address, strResult.ToString());
                                }
                            }
                            // MiddleValue and EndValue are examined only inside this NumberArea
                            // test, so an entry without a NumberArea contributes just its base
                            // device.
                            if (item.NumberArea != null)
                            {
                                if (item.NumberArea.StartValue != null)
                                {
                                    NumberData numberData = item.NumberArea.StartValue;
                                    // Only TYPE_VAR operands refer to a device; constant operands
                                    // are skipped.
                                    if (numberData.ValueType == NumberValueType.TYPE_VAR)
                                    {
                                        StringBuilder strResult = new StringBuilder();
                                        strResult.Append(StrBuilder.ToString() + " - " + ArrayNumber + Module.GetAppResource("__SYS_0552", "번") +
                                            " - " + Module.GetAppResource("__SYS_0684", "피연산자A"));
                                        AddressDataInvaildCheck(numberData.ValueAddress, strResult.ToString());
                                    }
                                }
                                if (item.MiddleValue != null)
                                {
                                    NumberData numberData = item.MiddleValue;
                                    if (numberData.ValueType == NumberValueType.TYPE_VAR)
                                    {
                                        StringBuilder strResult = new StringBuilder();
                                        strResult.Append(StrBuilder.ToString() + " - " + ArrayNumber + Module.GetAppResource("__SYS_0552", "번") +
                                            " - " + Module.GetAppResource("__SYS_0683", "피연산자B"));
                                        AddressDataInvaildCheck(numberData.ValueAddress, strResult.ToString());
                                    }
                                }
                                if (item.NumberArea.EndValue != null)
                                {
                                    NumberData numberData = item.NumberArea.EndValue;
                                    if (numberData.ValueType == NumberValueType.TYPE_VAR)
                                    {
                                        StringBuilder strResult = new StringBuilder();
                                        strResult.Append(StrBuilder.ToString() + " - " + ArrayNumber + Module.GetAppResource("__SYS_0552", "번") +
                                            " - " + Module.GetAppResource("__SYS_0685", "피연산자C"));
                                        AddressDataInvaildCheck(numberData.ValueAddress, strResult.ToString());
                                    }
                                }
                            }
                        }
                    }
                    break;
            }

        }

        /// <summary>
        /// Lists a number operand's address only when the operand is a variable (TYPE_VAR); null
        /// data or a non-variable value adds nothing. Used for min and max values, written values
        /// and condition operands.
        /// </summary>
        private void NumberDataInvaildCheck(NumberData AddressData, string CheckString)
        {
            if (AddressData == null) return;
            if (AddressData.ValueType == NumberValueType.TYPE_VAR)
                AddressDataInvaildCheck(AddressData.ValueAddress, CheckString);
        }

        /// <summary>
        /// Checks a number condition. Its base address is always checked, labelled with the
        /// base-value suffix; operands A, B and C follow through NumberDataInvaildCheck when
        /// present. The B operand sits outside NumberArea but is checked only when NumberArea
        /// exists. A null condition adds nothing, but AddressInfo must be set, since its Address is
        /// read without a test.
        /// </summary>
        private void NumberTranserInvaildCheck(NumberTranser AddressData, string CheckString)
        {
            if (AddressData == null) return;
            AddressDataInvaildCheck(AddressData.AddressInfo.Address, CheckString + Module.GetAppResource("__SYS_1899", " - 기준값"));
            if (AddressData.NumberArea != null)
            {
                if (AddressData.NumberArea.StartValue != null)
                    NumberDataInvaildCheck(AddressData.NumberArea.StartValue, CheckString + Module.GetAppResource("__SYS_1900", " - A항 주소"));
                if (AddressData.MiddleValue != null)
                    NumberDataInvaildCheck(AddressData.MiddleValue, CheckString + Module.GetAppResource("__SYS_1901", " - B항 주소"));
                if (AddressData.NumberArea.EndValue != null)
                    NumberDataInvaildCheck(AddressData.NumberArea.EndValue, CheckString + Module.GetAppResource("__SYS_1902", " - C항 주소"));
            }
        }
        #endregion

        /// <summary>
        /// Double-clicking a row selects its object on the screen. The clicked element is mapped to
        /// its DataGridRow, and the row's key, the current project data and the tab's screen are
        /// passed to the main window's Move_ScreenObjectSelected. A click outside any row, or no
        /// main window or drawing tab, does nothing.
        /// </summary>
        private void Row_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // ContainerFromElement walks up from the clicked element to the row that contains it,
            // and gives null for clicks outside any row.
            DataGridRow row = ItemsControl.ContainerFromElement((DataGrid)sender, e.OriginalSource as DependencyObject) as DataGridRow;
            if (row == null) return;

            // 검색한 Row에 표시된 정보를 가져와서 처리한다.
            AddressInfo item = row.Item as AddressInfo;

            if (PROJECTDEFINE.ClientMain == null) return;
            MainDraw TabDrawPanel = ((PROJECTDEFINE.ClientMain as MainWindow).TabLastDrawPanel as MainDraw);
            if (TabDrawPanel == null) return;

            (PROJECTDEFINE.ClientMain as MainWindow).Move_ScreenObjectSelected(Pdata, TabDrawPanel.Screen, item.Key);
        }
    }
}
