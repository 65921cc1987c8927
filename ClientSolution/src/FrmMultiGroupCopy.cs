/*
 * Lays out repeated copies of the selected drawing items in a grid of rows and columns on a
 * screen, and can move the device addresses of each copy forward by a per-address step. Load must
 * be called first. It stores the project, screen, panel and selection, and keeps the structure
 * CopyHwCommStruct returns for each shape key. It then walks each shape's settings and gathers its
 * addresses into Datainfos, which the grid shows with one editable step per row. The OK handler
 * steps those addresses for each grid slot, computes that slot's offset from the chosen layout,
 * clones the stored structures with new keys and shifted points, and hands the new shapes to the
 * panel. It can also write the layout settings back to the main window's CONFIG.
 */
using GraphicDrawingPannelLibrary;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.MarkupExtensions;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// FrmMultiGroupCopy.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmMultiGroupCopy : DevExpress.Xpf.Core.DXWindow
    { 
        /// <summary>
        /// Project, screen, panel and selection handed in by Load. The OK handler and the address
        /// checks read these, so Load has to run before OK or Enter is used.
        /// </summary>
        private ProjectData Pdata;
        private ScreenData Scdata;
        private MainDraw Drawpannel;
        private List<ShapeEx> Datas;
        /// <summary>
        /// Shape whose settings SingleAddressCopy is currently walking. Load sets it just before
        /// each walk so that AddressDataInvaildCheck can stamp that shape's Key on every grid row
        /// it adds.
        /// </summary>
        private ShapeEx CurShapeEx;
        /// <summary>
        /// Taken from PROJECTDEFINE.ClientMain when the window is constructed. It supplies
        /// DrawItemTrans for building copies, the CONFIG values the dialog loads and saves, and
        /// SaveConfig.
        /// </summary>
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Per shape key, the structure CopyHwCommStruct returned in Load, for object shapes and
        /// group children alike. Every placement in the OK handler looks its source up here by the
        /// shape's Key and clones it again, so the dictionary must hold an entry for every shape in
        /// Datas.
        /// </summary>
        private Dictionary<Int32, GraphicsCommStruct> DicGraphicsCommStruct = new Dictionary<int, GraphicsCommStruct>();

        /// <summary>
        /// Starts as BTL and in this code is changed only by rb_LRB_Click. The OK handler reads it
        /// to pick the offset formula, and it is saved to CONFIG when chkConfig is checked.
        /// </summary>
        private AlignTypes AlignType = AlignTypes.BTL;

        /// <summary>
        /// Observable list of address rows that serves as the grid's ItemsSource, so rows added
        /// during Load appear without rebinding. It also carries a sorted key-to-object tag store.
        /// </summary>
        public class DatainfoList : ObservableCollection<Datainfo>
        {

            /// <summary>
            /// Tag에 저장된 Key목록(오브젝트 바인드에서 쓰면 절대 안됨, 직접 호출해서 사용)
            /// </summary>
            public string[] TagKeys
            {
                // Snapshot of the keys in SortedList order. A new array is built on each read, so
                // later SetTag calls do not change an array already returned.
                get { return this.TagLists.Keys.ToArray(); }
            }

            /// <summary>
            /// Tag에 값 추가
            /// </summary>
            /// <param name="Key">Key값</param>
            /// <param name="Data">값</param>
            public void SetTag(string Key, object Data)
            {
                // Recreates the store when the public TagLists field has been set to null from
                // outside.
                if (this.TagLists == null) this.TagLists = new System.Collections.Generic.SortedList<string, object>();
                if (this.TagLists == null) return;
                // An existing key is replaced by the new value, or dropped when Data is null. A
                // new key is added even with a null value, because SortedList allows null values.
                // Example: SetTag("a", 1) then SetTag("a", null) leaves no "a", while SetTag("b",
                // null) leaves "b" stored with null.
                if (this.TagLists.ContainsKey(Key) == true)
                {
                    this.TagLists.Remove(Key);
                    if (Data != null)
                    {
                        this.TagLists.Add(Key, Data);
                    }
                }
                else
                {
                    if (this.TagLists == null) return;
                    this.TagLists.Add(Key, Data);
                }
            }


            /// <summary>
            /// Tag에 Key값의 값을 반환
            /// </summary>
            /// <param name="Key">Key값</param>
            /// <returns></returns>
            public object GetTag(string Key)
            {
                // A key that trims to empty returns null before the store is touched. An unknown
                // key also returns null, so a caller cannot tell a missing key from a stored null.
                if (Key.ToTrim() == "") return null;
                object ReturnValue = null;
                if (this.TagLists == null) this.TagLists = new System.Collections.Generic.SortedList<string, object>();

                if (this.TagLists == null) return ReturnValue;
                if (this.TagLists.ContainsKey(Key) == true)
                {
                    ReturnValue = TagLists[Key];
                }

                return ReturnValue;
            }


            /// <summary>
            /// Tag에 Key값을 제거
            /// </summary>
            /// <param name="Key">Key값</param>
            public Boolean RemoveTag(string Key)
            {
                // Returns false when the key is absent, matching SortedList.Remove.
                return this.TagLists.Remove(Key);
            }

            /// <summary>
            /// Tag 값 반환(ToString())
            /// </summary>
            /// <param name="Key">Key 값</param>
            /// <returns></returns>
            public string GetTagString(string Key)
            {
                // Blank keys, unknown keys and null values all give an empty string; any other
                // value gives its own ToString text.
                if (Key.ToTrim() == "") return "";

                object Data = GetTag(Key);
                if (Data == null) return "";

                return Data.ToString();
            }

            /// <summary>
            /// Tag Lists
            /// </summary>
            public System.Collections.Generic.SortedList<string, object> TagLists = new System.Collections.Generic.SortedList<string, object>();
        }

        /// <summary>
        /// One grid row: an address found in a shape's settings, that shape's key, the address
        /// display text, a description, and the step added to the address for each copy. Only
        /// Increse raises PropertyChanged, so only that column refreshes when it is changed from
        /// code, as btnalladdr_Click does.
        /// </summary>
        public class Datainfo : INotifyPropertyChanged
        {
            /// <summary>
            /// The AddressData object found in the shape's stored structure itself, not a new one.
            /// The OK handler passes it by ref to AddressincreseCalCul once per slot and never
            /// resets it, so the calls build on each other from slot to slot.
            /// </summary>
            public AddressData Addr1;

            public Int32 Key { get { return this._Key; } set { this._Key = value; } }
            public string DeviceAddr { get { return this._DeviceAddr; } set { this._DeviceAddr = value; } }
            public string Desc { get { return this._Desc; } set { this._Desc = value; } }
            /// <summary>
            /// Bound two-way to the editable grid column. The notification in the setter lets the
            /// bulk assignment in btnalladdr_Click show up in every row.
            /// </summary>
            public int Increse
            {
                get
                {
                    return this._Increse;
                }
                set
                {
                    this._Increse = value;
                    this.OnPropertyChanged("Increse");
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Raises PropertyChanged with the given property name, and does so only when a handler
            /// is attached.
            /// </summary>
            private void OnPropertyChanged(string prop)
            {
                if (this.PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }

            #region 컬럼ID
            private Int32 _Key = 0;
            private string _DeviceAddr = "";
            private string _Desc = "";
            private int _Increse = 0;

            #endregion


            /// <summary>
            /// Tag Lists
            /// </summary>
            public System.Collections.Generic.SortedList<string, object> TagLists = new System.Collections.Generic.SortedList<string, object>();
            /// <summary>
            /// Tag에 저장된 Key목록(오브젝트 바인드에서 쓰면 절대 안됨, 직접 호출해서 사용)
            /// </summary>
            public string[] TagKeys
            {
                get { return this.TagLists.Keys.ToArray(); }
            }

            /// <summary>
            /// Tag에 값 추가
            /// </summary>
            /// <param name="Key">Key값</param>
            /// <param name="Data">값</param>
            public void SetTag(string Key, object Data)
            {
                // Same rules as DatainfoList.SetTag: an existing key is replaced, or removed when
                // Data is null, and a new key is added even when Data is null.
                if (this.TagLists == null) this.TagLists = new System.Collections.Generic.SortedList<string, object>();
                if (this.TagLists == null) return;
                if (this.TagLists.ContainsKey(Key) == true)
                {
                    this.TagLists.Remove(Key);
                    if (Data != null)
                    {
                        this.TagLists.Add(Key, Data);
                    }
                }
                else
                {
                    if (this.TagLists == null) return;
                    this.TagLists.Add(Key, Data);
                }
            }


            /// <summary>
            /// Tag에 Key값의 값을 반환
            /// </summary>
            /// <param name="Key">Key값</param>
            /// <returns></returns>
            public object GetTag(string Key)
            {
                // A blank key or an unknown key gives null. A stored null value gives null as
                // well.
                if (Key.ToTrim() == "") return null;
                object ReturnValue = null;
                if (this.TagLists == null) this.TagLists = new System.Collections.Generic.SortedList<string, object>();

                if (this.TagLists == null) return ReturnValue;
                if (this.TagLists.ContainsKey(Key) == true)
                {
                    ReturnValue = TagLists[Key];
                }

                return ReturnValue;
            }


            /// <summary>
            /// Tag에 Key값을 제거
            /// </summary>
            /// <param name="Key">Key값</param>
            public Boolean RemoveTag(string Key)
            {
                return this.TagLists.Remove(Key);
            }

            /// <summary>
            /// Tag 값 반환(ToString())
            /// </summary>
            /// <param name="Key">Key 값</param>
            /// <returns></returns>
            public string GetTagString(string Key)
            {
                if (Key.ToTrim() == "") return "";

                object Data = GetTag(Key);
                if (Data == null) return "";

                return Data.ToString();
            }
        }
        /// <summary>
        /// Rows for the grid, filled by AddressDataInvaildCheck during Load. If it is empty, Load
        /// disables the address controls; otherwise the OK handler steps every row's address before
        /// each slot.
        /// </summary>
        DatainfoList Datainfos = new DatainfoList();
        /// <summary>
        /// Only builds the XAML content. The dialog holds no project data until Load is called.
        /// </summary>
        public FrmMultiGroupCopy()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds a 10 by 10 image from the named file through IMGME.GetBitmapImage, stretched to
        /// fill and centered, for use as a layout radio button's content.
        /// </summary>
        private Image CreateBack(string filename)
        {
            Image img = new Image();
            img.Source = IMGME.GetBitmapImage(filename);
            img.Stretch = Stretch.Fill;
            img.Width = img.Height = 10;
            img.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
            img.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            return img;
        }

        /// <summary>
        /// Click handler that maps the clicked radio button to the AlignTypes value of the same
        /// name by comparing the sender with each named button. A sender that matches none of them
        /// leaves AlignType unchanged.
        /// </summary>
        private void rb_LRB_Click(object sender, RoutedEventArgs e)
        {
            RadioButton rb = sender as RadioButton;

            if (rb == this.rb_RLB) AlignType = AlignTypes.RLB;
            else if (rb == this.rb_LRB) AlignType = AlignTypes.LRB;
            else if (rb == this.rb_LRT) AlignType = AlignTypes.LRT;
            else if (rb == this.rb_RLT) AlignType = AlignTypes.RLT;
            else if (rb == this.rb_TBL) AlignType = AlignTypes.TBL;
            else if (rb == this.rb_BTL) AlignType = AlignTypes.BTL;
            else if (rb == this.rb_TBR) AlignType = AlignTypes.TBR;
            else if (rb == this.rb_BTR) AlignType = AlignTypes.BTR;
        }

        /// <summary>
        /// Stores the inputs, sets the images of the eight layout buttons, sets up the grid,
        /// gathers addresses from the selection, then fills the controls from CONFIG.
        /// DataGridSetting runs before the shape walk, so Datainfos is already the grid's source
        /// while rows are added.
        /// </summary>
        public void Load(ProjectData m_Pdata, ScreenData m_Scdata, MainDraw m_Drawpannel, List<ShapeEx> m_Datas)
        {
            Pdata = m_Pdata;
            Scdata = m_Scdata;
            Drawpannel = m_Drawpannel;
            Datas = m_Datas;

            rb_RLB.Content = CreateBack("RLB.png");
            rb_LRB.Content = CreateBack("LRB.png");
            rb_LRT.Content = CreateBack("LRT.png");
            rb_RLT.Content = CreateBack("RLT.png");
            rb_TBL.Content = CreateBack("TBL.png");
            rb_BTL.Content = CreateBack("BTL.png");
            rb_TBR.Content = CreateBack("TBR.png");
            rb_BTR.Content = CreateBack("BTR.png");

            DataGridSetting();

            // Only one level is walked. An item of type OBJECT is processed directly, and any
            // other item is treated as a group whose direct Children are each processed; deeper
            // Children are not visited.
            foreach (ShapeEx sh in Datas)
            {
                if (sh.ItemType == GroupTypes.OBJECT)
                {
                    // Set before SingleAddressCopy, whose address checks tag each new row with
                    // this shape's Key.
                    CurShapeEx = sh;
                    ObjectList ol = ObjectFunc.GetObjectObjectList(sh.ObjectData);

                    GraphicsCommStruct comm = (GraphicsCommStruct)sydetro.iasm.Convert.CopyHwCommStruct<GraphicsCommStruct>(sh.ObjectData);

                    // Dictionary.Add throws on a repeated key, so two selected shapes with the
                    // same Key would stop Load here.
                    DicGraphicsCommStruct.Add(sh.Key, comm);

                    // Arithmetic shapes are still stored for copying, but none of their addresses
                    // are put in the grid, so the OK handler does not step them.
                    if (sh.DrawLargeType != InsertLargeTypes.Arithmetic)
                        SingleAddressCopy(comm, ol);
                }
                else
                {
                    foreach (ShapeEx chil in sh.Children)
                    {
                        CurShapeEx = chil;
                        ObjectList ol = ObjectFunc.GetObjectObjectList(chil.ObjectData);
                        GraphicsCommStruct comm = (GraphicsCommStruct)sydetro.iasm.Convert.CopyHwCommStruct<GraphicsCommStruct>(chil.ObjectData);

                        DicGraphicsCommStruct.Add(chil.Key, comm);
                        if (chil.DrawLargeType != InsertLargeTypes.Arithmetic)
                            SingleAddressCopy(comm, ol);
                    }

                }

            }

            // With no address rows there is nothing to step, so the grid, the step box and the
            // apply-to-all button are disabled.
            if (Datainfos.Count == 0)
            {
                graddr.IsEnabled = false;
                txtaddrincrese.IsEnabled = false;
                btnalladdr.IsEnabled = false;
            }
            // Both count boxes are given the NumberArea pair 1 and 500, and they start from the
            // counts saved in CONFIG.
            txtcopyrow.NumberArea = txtcopycolumn.NumberArea = new double[] { 1, 500 };
            txtcopycolumn.Text = main.CONFIG.MultiCopyCountColumn.ToString();
            txtcopyrow.Text = main.CONFIG.MultiCopyCountRow.ToString();

            // The box feeding the y spacing, txtymargin, is paired with MultiCopyIntervalColumn,
            // and the x box, txtxmargin, with MultiCopyIntervalRow. The save in the OK handler
            // uses the same pairing, so a change on one side must be mirrored on the other.
            txtymargin.NumberArea = txtxmargin.NumberArea = new double[] { 1, 500 };
            txtymargin.Text = main.CONFIG.MultiCopyIntervalColumn.ToString();
            txtxmargin.Text = main.CONFIG.MultiCopyIntervalRow.ToString();
            // Checks the radio button that matches the saved layout. A value outside the eight
            // cases leaves the buttons as the XAML set them.
            switch (main.CONFIG.MultiCopyAlignType)
            {
                case AlignTypes.RLB:
                    rb_RLB.IsChecked = true;
                    break;
                case AlignTypes.LRB:
                    rb_LRB.IsChecked = true;
                    break;
                case AlignTypes.LRT:
                    rb_LRT.IsChecked = true;
                    break;
                case AlignTypes.RLT:
                    rb_RLT.IsChecked = true;
                    break;
                case AlignTypes.TBL:
                    rb_TBL.IsChecked = true;
                    break;
                case AlignTypes.BTL:
                    rb_BTL.IsChecked = true;
                    break;
                case AlignTypes.TBR:
                    rb_TBR.IsChecked = true;
                    break;
                case AlignTypes.BTR:
                    rb_BTR.IsChecked = true;
                    break;
            }

            // The step box is given the NumberArea pair 0 and 1000 and starts at 1, the same step
            // that each row is created with.
            txtaddrincrese.NumberArea = new double[] { 0, 1000 };
            txtaddrincrese.Text = "1";

            this.chkConfig.IsChecked = main.CONFIG.MultiCopyConfigSave;
        }


        /// <summary>
        /// Escape closes the dialog with a false DialogResult. Return runs the OK path with null
        /// arguments, which that path never reads. The base handler runs after either key.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                this.DialogResult = false;
                this.Close();
            }
            else if (e.Key == Key.Return)
            {
                btnokay_Click(null, null);
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Builds all copies inside the BeginInvokeEx callback, then stores the settings, always
        /// calls SaveConfig, and closes with DialogResult true. The callback parses the text boxes
        /// itself, so the copying and the config saving each read the same fields on their own.
        /// </summary>
        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            // The cursor is set to AppStarting here, and the end of the callback sets it back to
            // Arrow.
            btnokay.Focusable = true;
            this.Cursor = Cursors.AppStarting;
            this.BeginInvokeEx(() =>
            {
                int row = txtcopyrow.Text.ToInteger();
                int column = txtcopycolumn.Text.ToInteger();
                int marginx = txtxmargin.Text.ToInteger();
                int marginy = txtymargin.Text.ToInteger();

                // The distance between neighbouring copies is the entered spacing plus the size of
                // the bounding rectangle of the whole selection, truncated to int. Example:
                // spacing 10 and a selection 120 wide give marginx 130, so copies sit 130 apart
                // horizontally.
                Rect GroupRect = Drawpannel.GetBoundingRectangle(Datas);
                marginx += (int)GroupRect.Width;
                marginy += (int)GroupRect.Height;

                // Number of grid slots, including the slot the selection already occupies.
                int count = row * column;

                int x = 0;
                int y = 0;

                bool Stop = false;

                List<ShapeEx> arg = new List<ShapeEx>();
                // Slot 0 would get offset (0,0), the place of the selected items themselves, so
                // the loop starts at 1 and makes count minus 1 placements. Stop is set when the
                // screen or a group hits its object limit. It breaks out of the loop at the start
                // of the next slot.
                for (int c = 1; c < count; c++)
                {

                    if (Stop)
                    {
                        break;
                    }
                    // Before each slot's placements, every listed address is passed to
                    // AddressincreseCalCul with its row's step. The same Addr1 objects are used on
                    // every pass.
                    foreach (var item in Datainfos)
                        AddressFunc.AddressincreseCalCul(Pdata, ref item.Addr1, item.Increse);

                    // The first four layouts take the column from c % column and the row from c /
                    // column, so they fill one row of column slots before moving on. The last four
                    // take the column from c / row and the row from c % row, so they fill one
                    // column of row slots first. The name decides which offsets are negated.
                    // Example: row 2, column 3, marginx 130, marginy 80. Under LRB, c = 4 gives x
                    // = 130 and y = 80. Under TBL, c = 3 gives x = -130 and y = 80.
                    switch (AlignType)
                    {
                        case AlignTypes.RLB:
                            x = -marginx * (c % column);
                            y = marginy * (c / column);
                            break;
                        case AlignTypes.LRB:
                            x = marginx * (c % column);
                            y = marginy * (c / column);
                            break;
                        case AlignTypes.LRT:
                            x = marginx * (c % column);
                            y = -marginy * (c / column);
                            break;
                        case AlignTypes.RLT:
                            x = -marginx * (c % column);
                            y = -marginy * (c / column);
                            break;
                        case AlignTypes.TBL:
                            x = -marginx * (c / row);
                            y = marginy * (c % row);
                            break;
                        case AlignTypes.BTL:
                            x = -marginx * (c / row);
                            y = -marginy * (c % row);
                            break;
                        case AlignTypes.TBR:
                            x = marginx * (c / row);
                            y = marginy * (c % row);
                            break;
                        case AlignTypes.BTR:
                            x = marginx * (c / row);
                            y = -marginy * (c % row);
                            break;
                        default:
                            break;
                    }
                    // Each selected item is placed at this slot's offset. Object items become
                    // single shapes; any other item is rebuilt as a new group from its children.
                    foreach (var item in Datas)
                    {
                        if (item.ItemType == GroupTypes.OBJECT)
                        {

                            // Cloned again from the structure stored in Load by the item's key.
                            // The key and point changes below therefore go to this new structure
                            // and not to the stored one.
                            GraphicsCommStruct ShapeItme = (GraphicsCommStruct)sydetro.iasm.Convert.CopyHwCommStruct<GraphicsCommStruct>(DicGraphicsCommStruct[item.Key]);
                            // CheckFullObjectData returning true means there is no room for
                            // another object. In that case Stop is set and the remaining items and
                            // slots are skipped, while shapes already made are still reported at
                            // the end.
                            if (ObjectFunc.CheckFullObjectData(Pdata, Scdata, ShapeItme) == false)
                            {
                                // For these six types the copy's ReferenceKeys list is cleared, so
                                // the copy carries none of the original's reference keys.
                                if (ShapeItme.GetType() == typeof(GraphicAlarmExplorer))
                                    ((GraphicAlarmExplorer)ShapeItme).ReferenceKeys.Clear();
                                else if (ShapeItme.GetType() == typeof(GraphicLogAlarm))
                                    ((GraphicLogAlarm)ShapeItme).ReferenceKeys.Clear();
                                else if (ShapeItme.GetType() == typeof(GraphicLoggingTrend))
                                    ((GraphicLoggingTrend)ShapeItme).ReferenceKeys.Clear();
                                else if (ShapeItme.GetType() == typeof(GraphicLogTable))
                                    ((GraphicLogTable)ShapeItme).ReferenceKeys.Clear();
                                else if (ShapeItme.GetType() == typeof(GraphicSystemLoggingTable))
                                    ((GraphicSystemLoggingTable)ShapeItme).ReferenceKeys.Clear();
                                else if (ShapeItme.GetType() == typeof(GraphicRecipeListEdit))
                                    ((GraphicRecipeListEdit)ShapeItme).ReferenceKeys.Clear();

                                // The copy gets a fresh screen object number. Then the values at
                                // Point indices 0 and 1 and at indices 3 and 4 are each moved by x
                                // and y.
                                var glItem = ObjectFunc.GetGraphicsLayerItem(ShapeItme);
                                glItem.ObjectKey = ObjectFunc.CreateScreenObjectNo(Scdata);

                                glItem.Point[0] = glItem.Point[0] + x;
                                glItem.Point[1] = glItem.Point[1] + y;

                                glItem.Point[3] = glItem.Point[3] + x;
                                glItem.Point[4] = glItem.Point[4] + y;

                                // DrawItemTrans builds the panel shape. Its ObjectData goes into
                                // Scdata.AllObjects at once, unlike group children, which are
                                // added only after the whole group has been built.
                                ShapeEx sh = main.DrawItemTrans(Drawpannel, ShapeItme, false, true, true);
                                Scdata.AllObjects.Add(sh.ObjectData);

                                Drawpannel.InsertItemAdd(new List<ShapeEx>() { sh }, false, false);
                                arg.Add(sh);
                            }
                            else
                            {
                                Stop = true;
                                break;
                            }

                        }
                        else
                        {
                            // A new group number is taken first, then one object number is
                            // reserved for each child. Each CreateScreenObjectNo call is given the
                            // list of numbers reserved so far.
                            MainWindow.GroupItemList GroupList = new MainWindow.GroupItemList();
                            GroupList.GroupNumber = ObjectFunc.CreateScreenGroupNo(Scdata);
                            bool FullGroupCount = false;
                            List<Int32> ObjectKeyList = new List<int>();
                            for (int i = 0; i < (item).Children.Count; i++)
                            {
                                Int32 CreateScreenObjectNo = ObjectFunc.CreateScreenObjectNo(Scdata, ObjectKeyList);
                                ObjectKeyList.Add(CreateScreenObjectNo);
                            }

                            // Each child is cloned from its stored structure and given the
                            // reserved key at the same index. It is then shifted by the slot
                            // offset and tagged with the new group number. CheckFullObjectData is
                            // called here with an extra false argument.
                            for (int i = 0; i < (item).Children.Count; i++)
                            {

                                ShapeEx sh = ((ShapeEx)(item).Children[i]);
                                GraphicsCommStruct ShapeItme = (GraphicsCommStruct)sydetro.iasm.Convert.CopyHwCommStruct<GraphicsCommStruct>(DicGraphicsCommStruct[sh.Key]);

                                if (ObjectFunc.CheckFullObjectData(Pdata, Scdata, ShapeItme, false) == false)
                                {
                                    var glItem = ObjectFunc.GetGraphicsLayerItem(ShapeItme);
                                    glItem.ObjectKey = ObjectKeyList[i];

                                    glItem.Point[0] = glItem.Point[0] + x;
                                    glItem.Point[1] = glItem.Point[1] + y;

                                    glItem.Point[3] = glItem.Point[3] + x;
                                    glItem.Point[4] = glItem.Point[4] + y;

                                    glItem.GroupID = GroupList.GroupNumber;

                                    ShapeEx item2 = main.DrawItemTrans(Drawpannel, ShapeItme, false, true, true);

                                    GroupList.items.Add(item2);
                                }
                                else
                                {
                                    FullGroupCount = true;
                                    break;
                                }
                            }

                            // If any child fails the limit check, an error message is shown and
                            // copying stops: the break leaves the loop over selected items, and
                            // Stop ends the slot loop.
                            if (FullGroupCount)
                            {
                                MessageBoxEx.Show(Module.GetAppResource("__SYS_0765", "그룹화 된 항목 중에 최대 추가 개수가 초과 되었습니다."), MessageBoxButton.OK, MessageBoxImage.Error, -1);
                                Stop = true;
                                break;
                            }

                            // Only after every child has passed are their objects added to
                            // Scdata.AllObjects and the group built by GroupLoad; the result of
                            // GroupLoad is what gets reported.
                            if (GroupList.items.Count != 0)
                            {
                                foreach (var item2 in GroupList.items)
                                {
                                    Scdata.AllObjects.Add(item2.ObjectData);
                                }
                                arg.Add(Drawpannel.GroupLoad(GroupList.items, GroupList.GroupNumber, true));
                            }
                        }
                    }
                }
                // All new shapes from every slot, including those made before a stop, are reported
                // in a single EventDrawItemAdd call, and only if a handler is attached.
                if (Drawpannel.EventDrawItemAdd != null)
                    Drawpannel.EventDrawItemAdd(arg);
                this.Cursor = Cursors.Arrow;
            });

            // The checkbox state is always stored. The counts, spacings and layout are stored only
            // when it is checked, read from the boxes at this point. SaveConfig runs in both
            // cases.
            main.CONFIG.MultiCopyConfigSave = this.chkConfig.IsChecked == true;
            if (this.chkConfig.IsChecked == true)
            {
                main.CONFIG.MultiCopyCountColumn = txtcopycolumn.Text.ToInteger();
                main.CONFIG.MultiCopyCountRow = txtcopyrow.Text.ToInteger();
                main.CONFIG.MultiCopyIntervalColumn = txtymargin.Text.ToInteger();
                main.CONFIG.MultiCopyIntervalRow = txtxmargin.Text.ToInteger();
                main.CONFIG.MultiCopyAlignType = AlignType;
            }
            main.SaveConfig(false);

            this.DialogResult = true;
            this.Close();
        }


        /// <summary>
        /// Closes the dialog with a false DialogResult and makes no copies.
        /// </summary>
        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// Copies the step box value into every row's Increse. Each assignment raises
        /// PropertyChanged, so the grid shows the new value. With no rows nothing happens; Load has
        /// also disabled the button in that case.
        /// </summary>
        private void btnalladdr_Click(object sender, MouseButtonEventArgs e)
        {
            if (Datainfos.Count != 0)
            {
                Int32 Increse = txtaddrincrese.Text.ToInteger();
                foreach (var item in Datainfos)
                    item.Increse = Increse;
            }
        }

        #region Function
        /// <summary>
        /// Chooses by object kind and passes the addresses that kind's settings hold, each with a
        /// label, to the check helpers, which list the suitable ones as grid rows. The kinds
        /// grouped near the end, and any kind not named, list nothing. CopyAddress is the structure
        /// stored in Load, so the rows point at its address objects.
        /// </summary>
        private void SingleAddressCopy(GraphicsCommStruct CopyAddress, ObjectList objectList)
        {
            AddressData addr1 = new AddressData();

            switch (objectList)
            {
                #region Lamp
                case ObjectList.GraphicBitLamp:
                    GraphicBitLamp BitLamp = (CopyAddress as GraphicBitLamp);
                    AddressDataInvaildCheck(BitLamp.Address, Module.GetAppResource(SysResources.SYS_0583, ObjectFunc.GetObjectType(BitLamp) + Module.GetAppResource(SysResources.SYS_0586, "주소")));
                    break;
                case ObjectList.NUMBER_LAMP:
                    GraphicNLamp nlamp = (CopyAddress as GraphicNLamp);
                    // The number of device addresses listed grows with StateCount: 3 to 4 lists
                    // two, 5 to 8 three, and 9 to 16 four; any other count lists none. Example:
                    // StateCount 6 lists Device1 to Device3.
                    if (nlamp.StateCount >= 3 && nlamp.StateCount <= 4)
                    {
                        AddressDataInvaildCheck(nlamp.Device1, Module.GetAppResource("__SYS_1896", " " + Module.GetAppResource("__SYS_0688", "디바이스주소1")));
                        AddressDataInvaildCheck(nlamp.Device2, Module.GetAppResource("__SYS_1896", " " + Module.GetAppResource("__SYS_0689", "디바이스주소2")));
                    }
                    else if (nlamp.StateCount >= 5 && nlamp.StateCount <= 8)
                    {
                        AddressDataInvaildCheck(nlamp.Device1, Module.GetAppResource("__SYS_1896", " " + Module.GetAppResource("__SYS_0688", "디바이스주소1")));
                        AddressDataInvaildCheck(nlamp.Device2, Module.GetAppResource("__SYS_1896", " " + Module.GetAppResource("__SYS_0689", "디바이스주소2")));
                        AddressDataInvaildCheck(nlamp.Device3, Module.GetAppResource("__SYS_1896", " " + Module.GetAppResource("__SYS_0690", "디바이스주소3")));
                    }
                    else if (nlamp.StateCount >= 9 && nlamp.StateCount <= 16)
                    {
                        AddressDataInvaildCheck(nlamp.Device1, Module.GetAppResource("__SYS_1896", " " + Module.GetAppResource("__SYS_0688", "디바이스주소1")));
                        AddressDataInvaildCheck(nlamp.Device2, Module.GetAppResource("__SYS_1896", " " + Module.GetAppResource("__SYS_0689", "디바이스주소2")));
                        AddressDataInvaildCheck(nlamp.Device3, Module.GetAppResource("__SYS_1896", " " + Module.GetAppResource("__SYS_0690", "디바이스주소3")));
                        AddressDataInvaildCheck(nlamp.Device4, Module.GetAppResource("__SYS_1896", " " + Module.GetAppResource("__SYS_0691", "디바이스주소4")));

                    }

                    break;
                case ObjectList.WordLamp:
                    GraphicWordLamp wlamp = (CopyAddress as GraphicWordLamp);
                    AddressDataInvaildCheck(wlamp.AddressTrans.Address, Module.GetAppResource(SysResources.SYS_0584, ObjectFunc.GetObjectType(wlamp) + Module.GetAppResource(SysResources.SYS_0586, "주소")));
                    // Word conditions are numbered from 1 in list order, and the number goes into
                    // each label.
                    int count = 1;
                    foreach (NumberTranser itm in wlamp.Conditions)
                    {
                        NumberTranserInvaildCheck(itm, count.ToString() + Module.GetAppResource("__SYS_1897", "워드조건" + count.ToString()));
                        count++;
                    }
                    break;
                #endregion
                #region LampSw
                case ObjectList.SW_BIT:
                    GraphicBitSwitch BitSw = (CopyAddress as GraphicBitSwitch);
                    AddressDataInvaildCheck(BitSw.FunctionSetting.Bit.Address, Module.GetAppResource(SysResources.SYS_0675, ObjectFunc.GetObjectType(BitSw) + Module.GetAppResource(SysResources.SYS_0586, "주소")));

                    // The lamp condition is listed only when the lamp is used. BitOn or BitOff
                    // lists a bit address, Word lists a word condition, and any other type lists
                    // nothing.
                    if (BitSw.FunctionSetting.Bit.UseLamp == true)
                    {
                        if (BitSw.FunctionSetting.Bit.LampCondition.TransType == TranslateType.BitOn || BitSw.FunctionSetting.Bit.LampCondition.TransType == TranslateType.BitOff)
                        {
                            AddressDataInvaildCheck(BitSw.FunctionSetting.Bit.LampCondition.BitAddress, Module.GetAppResource("__SYS_0700", "램프조건-비트"));
                        }
                        else if (BitSw.FunctionSetting.Bit.LampCondition.TransType == TranslateType.Word)
                        {
                            NumberTranserInvaildCheck(BitSw.FunctionSetting.Bit.LampCondition.NumberCondition, Module.GetAppResource("__SYS_1898", "램프조건-워드"));
                        }
                    }
                    break;
                case ObjectList.SW_WORD:
                    GraphicWordSwitch WordSw = (CopyAddress as GraphicWordSwitch);
                    AddressDataInvaildCheck(WordSw.FunctionSetting.Word.NumberAddress.Address, Module.GetAppResource(SysResources.SYS_0676, ObjectFunc.GetObjectType(WordSw) + Module.GetAppResource(SysResources.SYS_0678, "기본 디바이스")));

                    // NumberValue is checked for Write, Add and Subtract; any other function type
                    // lists only the base device address above.
                    switch (WordSw.FunctionSetting.Word.FuntionType)
                    {
                        case WordFunctionType.Write:
                            NumberDataInvaildCheck(WordSw.FunctionSetting.Word.NumberValue, Module.GetAppResource("__SYS_0695", "값 쓰기 주소"));
                            break;
                        case WordFunctionType.Add:
                            NumberDataInvaildCheck(WordSw.FunctionSetting.Word.NumberValue, Module.GetAppResource("__SYS_0696", "값 더하기 주소"));
                            break;
                        case WordFunctionType.Subtract:
                            NumberDataInvaildCheck(WordSw.FunctionSetting.Word.NumberValue, Module.GetAppResource("__SYS_0697", "값 빼기 주소"));
                            break;
                        default:
                            break;
                    }
                    break;
                case ObjectList.SW_SCREENCHANGE:
                    GraphicScreenChangeSw ChangeSw = (CopyAddress as GraphicScreenChangeSw);
                    // Only the NextScreen function has an address to list.
                    if (ChangeSw.FunctionSetting.ScreenChange.ScreenFunction == ScreenFunctionType.NextScreen) AddressDataInvaildCheck(ChangeSw.FunctionSetting.ScreenChange.Address, Module.GetAppResource(SysResources.SYS_0679, ObjectFunc.GetObjectType(ChangeSw) + Module.GetAppResource(SysResources.SYS_0586, "기본 디바이스")));
                    break;
                case ObjectList.SW_MULTIVALUE:
                    GraphicMultiSwitch MultiSw = (CopyAddress as GraphicMultiSwitch);
                    if (MultiSw.UseLamp == true)
                    {
                        if (MultiSw.LampCondition.TransType == TranslateType.BitOn || MultiSw.LampCondition.TransType == TranslateType.BitOff)
                        {
                            AddressDataInvaildCheck(MultiSw.LampCondition.BitAddress, Module.GetAppResource("__SYS_0700", "램프조건-비트"));
                        }
                        else if (MultiSw.LampCondition.TransType == TranslateType.Word)
                        {
                            NumberTranserInvaildCheck(MultiSw.LampCondition.NumberCondition, Module.GetAppResource("__SYS_1898", "램프조건-워드"));
                        }
                    }
                    break;
                case ObjectList.DATA_INPUT:
                    GraphicNumberInput NumberInput = (CopyAddress as GraphicNumberInput);
                    AddressDataInvaildCheck(NumberInput.Address, Module.GetAppResource(SysResources.SYS_0605, ObjectFunc.GetObjectType(NumberInput) + Module.GetAppResource(SysResources.SYS_0586, "주소")));
                    ConditionsDataInvaildCheck(NumberInput.StateConditions, ObjectFunc.GetObjectType(NumberInput));
                    break;
                case ObjectList.DATA_DISPLAY:
                    GraphicNumberDisplay NumberDisplay = (CopyAddress as GraphicNumberDisplay);
                    AddressDataInvaildCheck(NumberDisplay.Address, Module.GetAppResource(SysResources.SYS_0599, ObjectFunc.GetObjectType(NumberDisplay) + Module.GetAppResource(SysResources.SYS_0586, "주소")));

                    ConditionsDataInvaildCheck(NumberDisplay.Conditions, ObjectFunc.GetObjectType(NumberDisplay));

                    break;
                case ObjectList.TEXT_INPUT:
                    GraphicASCIIInput NumberText = (CopyAddress as GraphicASCIIInput);
                    AddressDataInvaildCheck(NumberText.Address, Module.GetAppResource(SysResources.SYS_0619, ObjectFunc.GetObjectType(NumberText) + Module.GetAppResource(SysResources.SYS_0586, "주소")));
                    ConditionsDataInvaildCheck(NumberText.Conditions, ObjectFunc.GetObjectType(NumberText));

                    break;
                case ObjectList.TEXT_DISPLAY:
                    GraphicASCIIDisplay NumberTextDisplay = (CopyAddress as GraphicASCIIDisplay);
                    AddressDataInvaildCheck(NumberTextDisplay.Address, Module.GetAppResource(SysResources.SYS_0613, ObjectFunc.GetObjectType(NumberTextDisplay) + Module.GetAppResource(SysResources.SYS_0586, "주소")));
                    ConditionsDataInvaildCheck(NumberTextDisplay.Conditions, ObjectFunc.GetObjectType(NumberTextDisplay));
                    break;

                case ObjectList.BitWindows:
                    GraphicBitWindows BitWindows = (CopyAddress as GraphicBitWindows);
                    AddressDataInvaildCheck(BitWindows.FunctionSetting.BitWindow.Address, Module.GetAppResource(SysResources.SYS_0781, ObjectFunc.GetObjectType(BitWindows) + Module.GetAppResource(SysResources.SYS_0586, "주소")));
                    break;
                case ObjectList.WordWindows:
                    GraphicWordWindows WordWindows = (CopyAddress as GraphicWordWindows);
                    AddressDataInvaildCheck(WordWindows.FunctionSetting.WordWindow.Address.AddressInfo.Address, Module.GetAppResource(SysResources.SYS_0782, ObjectFunc.GetObjectType(WordWindows) + Module.GetAppResource(SysResources.SYS_0586, "주소")));
                    break;

                case ObjectList.BIT_MSG:
                    GraphicBitMeg BitMeg = (CopyAddress as GraphicBitMeg);
                    AddressDataInvaildCheck(BitMeg.Address, Module.GetAppResource(SysResources.SYS_0640, ObjectFunc.GetObjectType(BitMeg) + Module.GetAppResource(SysResources.SYS_0586, "주소")));

                    break;
                case ObjectList.WORD_MSG:
                    GraphicWordMeg WordMeg = (CopyAddress as GraphicWordMeg);
                    AddressDataInvaildCheck(WordMeg.Address.Address, Module.GetAppResource(SysResources.SYS_0645, ObjectFunc.GetObjectType(WordMeg) + Module.GetAppResource(SysResources.SYS_0586, "주소")));
                    break;
                case ObjectList.GraphicPanelRect:
                    GraphicPanelRect Rect = (CopyAddress as GraphicPanelRect);
                    AddressDataInvaildCheck(Rect.Address.AddressInfo.Address, Module.GetAppResource(SysResources.SYS_0668, ObjectFunc.GetObjectType(Rect) + Module.GetAppResource(SysResources.SYS_0586, "주소")));

                    // The range limits are listed only when the range exists, and each limit only
                    // when it is set. NumberDataInvaildCheck then lists a limit only if it holds
                    // an address. Pie and Circle below follow the same pattern.
                    if (Rect.Address.NumberArea != null)
                    {
                        if (((GraphicPanelRect)CopyAddress).Address.NumberArea.StartValue != null)
                            NumberDataInvaildCheck(((GraphicPanelRect)CopyAddress).Address.NumberArea.StartValue, Module.GetAppResource("__SYS_0703", "최소값"));
                        if (((GraphicPanelRect)CopyAddress).Address.NumberArea.EndValue != null)
                            NumberDataInvaildCheck(((GraphicPanelRect)CopyAddress).Address.NumberArea.EndValue, Module.GetAppResource("__SYS_0704", "최대값"));
                    }
                    break;
                case ObjectList.GRAPH:
                    GraphicStatisticsGraph GraphicStatisticsGraph = (CopyAddress as GraphicStatisticsGraph);
                    AddressDataInvaildCheck(GraphicStatisticsGraph.Address.Address, Module.GetAppResource(SysResources.SYS_1088, ObjectFunc.GetObjectType(GraphicStatisticsGraph) + Module.GetAppResource(SysResources.SYS_0586, "주소")));
                    break;
                case ObjectList.Pie:
                    GraphicPie grpPie = (CopyAddress as GraphicPie);
                    AddressDataInvaildCheck(grpPie.Address.AddressInfo.Address, Module.GetAppResource(SysResources.SYS_1089, ObjectFunc.GetObjectType(grpPie) + Module.GetAppResource(SysResources.SYS_0586, "주소")));
                    if (grpPie.Address.NumberArea != null)
                    {
                        if (grpPie.Address.NumberArea.StartValue != null)
                            NumberDataInvaildCheck(grpPie.Address.NumberArea.StartValue, Module.GetAppResource("__SYS_0703", "최소값"));
                        if (grpPie.Address.NumberArea.EndValue != null)
                            NumberDataInvaildCheck(grpPie.Address.NumberArea.EndValue, Module.GetAppResource("__SYS_0704", "최대값"));

                    }
                    break;
                case ObjectList.METER:
                    break;
                case ObjectList.GraphicPanelCircle:
                    GraphicPanelCircle GraphicPanelCircle = (CopyAddress as GraphicPanelCircle);
                    AddressDataInvaildCheck(GraphicPanelCircle.Address.AddressInfo.Address, Module.GetAppResource(SysResources.SYS_0673, ObjectFunc.GetObjectType(GraphicPanelCircle) + Module.GetAppResource(SysResources.SYS_0586, "주소")));
                    if (GraphicPanelCircle.Address.NumberArea != null)
                    {
                        if (GraphicPanelCircle.Address.NumberArea.StartValue != null)
                            NumberDataInvaildCheck(GraphicPanelCircle.Address.NumberArea.StartValue, Module.GetAppResource("__SYS_0703", "최소값"));
                        if (GraphicPanelCircle.Address.NumberArea.EndValue != null)
                            NumberDataInvaildCheck(GraphicPanelCircle.Address.NumberArea.EndValue, Module.GetAppResource("__SYS_0704", "최대값"));
                    }
                    break;
                case ObjectList.REALTREND:
                    GraphicRealTrend realtrend = (CopyAddress as GraphicRealTrend);
                    // Trend addresses are numbered from 1 in list order for their labels; the
                    // distribution case below numbers its control devices the same way.
                    int i = 1;
                    foreach (GraphicRealTrendAddressInfo item in realtrend.AddressInfos)
                    {
                        AddressDataInvaildCheck(item.AddressEx, Module.GetAppResource("__SYS_0707", "디바이스목록") + " " + i.ToString() + Module.GetAppResource("__SYS_0017", "번호"));
                        i++;
                    }
                    break;
                case ObjectList.RealDistribution:
                    GraphicRealDistribution distribution = (CopyAddress as GraphicRealDistribution);
                    int j = 1;
                    foreach (GraphicRealDistributionInfo item in distribution.Infos)
                    {
                        AddressDataInvaildCheck(item.ControlDeviceEx.Address, Module.GetAppResource("__SYS_0707", "디바이스목록") + " " + j.ToString() + Module.GetAppResource("__SYS_0017", "번호") + Module.GetAppResource("__SYS_1728", "제어디바이스"));
                        j++;
                    }

                    break;
                case ObjectList.LOG_VIEWER:
                    GraphicTableList Table = (CopyAddress as GraphicTableList);
                    AddressDataInvaildCheck(Table.Address, Module.GetAppResource(SysResources.SYS_0710, ObjectFunc.GetObjectType(Table) + Module.GetAppResource(SysResources.SYS_0586, "주소")));
                    break;
                case ObjectList.SYSTEMLOG:
                    GraphicTableListEditor TableEdit = (CopyAddress as GraphicTableListEditor);
                    AddressDataInvaildCheck(TableEdit.Address, Module.GetAppResource(SysResources.SYS_0711, ObjectFunc.GetObjectType(TableEdit) + Module.GetAppResource(SysResources.SYS_0586, "주소")));
                    break;
                #endregion

                // These kinds have no addresses listed for stepping.
                case ObjectList.REMOTECONTROL:
                case ObjectList.RECIPE:
                case ObjectList.TIMEDATE:
                case ObjectList.GROUP:
                case ObjectList.AlarmExplorer:
                case ObjectList.LogAlarm:
                case ObjectList.LoggingTrend:
                case ObjectList.REAL_TREND_WORD:
                case ObjectList.RecipeEdit:
                case ObjectList.OBJECT_VIEWER:
                case ObjectList.GIF_VIEWER:
                case ObjectList.ALARM_SCROLL:
                case ObjectList.SECURITY:
                case ObjectList.RFID:
                case ObjectList.VNC:
                case ObjectList.VM:
                    break;
                default:
                    break;

            }

        }

        /// <summary>
        /// Passes each condition to NumberTranserInvaildCheck with a label built from the object
        /// type, the 1-based position and a suffix. A null list adds nothing. Example: type text X
        /// at position 2 gives X, then " 2 ", then the suffix.
        /// </summary>
        private void ConditionsDataInvaildCheck(HwCommList<GraphicNumberDisplayConditions> conditions,string objectType)
        {
            if (conditions != null)
            {
                int indx = 1;
                foreach (GraphicNumberDisplayConditions item in conditions)
                {
                    NumberTranserInvaildCheck(item.Condition,objectType+ string.Format(" {0} ",indx)+ Module.GetAppResource("__SYS_0453", "조건"));
                    indx++;
                }
            }
        }

        /// <summary>
        /// An address becomes a grid row only if it is non-null, InvaildCheckAddressData returns
        /// true for it, and its device does not use a tag. The row holds the same AddressData
        /// object, starts with step 1, and takes its Key from CurShapeEx, so CurShapeEx must be set
        /// before any check runs.
        /// </summary>
        private void AddressDataInvaildCheck(AddressData AddressData, string CheckString)
        {
            if (AddressData == null) return;
            Boolean bTagExcept = false;
            if (AddressFunc.InvaildCheckAddressData(Pdata, AddressData, ref bTagExcept) == true)
            {
                if (AddressData.Device.UseTag == false)
                {
                    Datainfo data = new Datainfo();
                    data.Desc = CheckString;
                    data.DeviceAddr = AddressFunc.GetAddressDisplay(Pdata, AddressData, true);
                    data.Addr1 = AddressData;
                    data.Increse = 1;
                    data.Key = CurShapeEx.Key;

                    Datainfos.Add(data);
                }
            }
        }

        /// <summary>
        /// Only a value of type Address has an address to list; every other value type adds
        /// nothing.
        /// </summary>
        private void NumberDataInvaildCheck(NumberData AddressData, string CheckString)
        {
            if (AddressData == null) return;
            if (AddressData.ValueType == NumberValueType.Address) AddressDataInvaildCheck(AddressData.ValueAddress, CheckString);
        }

        /// <summary>
        /// Lists the condition's base address. Then, only when NumberArea exists, it lists the
        /// start value, MiddleValue and end value, each with its own label suffix. MiddleValue sits
        /// inside the NumberArea test, so without a range it is not looked at even when set.
        /// </summary>
        private void NumberTranserInvaildCheck(NumberTranser AddressData, string CheckString)
        {
            if (AddressData == null) return;
            AddressDataInvaildCheck(AddressData.AddressInfo.Address, CheckString + Module.GetAppResource("__SYS_1899", " - 기준값"));
            if (AddressData.NumberArea != null)
            {
                if (AddressData.NumberArea.StartValue != null)
                {
                    NumberDataInvaildCheck(AddressData.NumberArea.StartValue, CheckString + Module.GetAppResource("__SYS_1900", " - A항 주소"));
                }
                if (AddressData.MiddleValue != null)
                {
                    NumberDataInvaildCheck(AddressData.MiddleValue, CheckString + Module.GetAppResource("__SYS_1901", " - B항 주소"));
                }
                if (AddressData.NumberArea.EndValue != null)
                {
                    NumberDataInvaildCheck(AddressData.NumberArea.EndValue, CheckString + Module.GetAppResource("__SYS_1902", " - C항 주소"));
                }
            }
        }
      
        #endregion


        /// <summary>
        /// Builds the four grid columns in code: read-only template columns for Key, DeviceAddr and
        /// Desc, and an editable numeric column for Increse. SelectionUnit is assigned twice, and
        /// the later FullRow value is the one in effect.
        /// </summary>
        private void DataGridSetting()
        {

            dg.AutoGenerateColumns = false;
            dg.SelectionUnit = DataGridSelectionUnit.Cell;
            dg.CanUserAddRows = false;
            dg.CanUserDeleteRows = false;
            dg.CanUserResizeRows = false;
            dg.RowDetailsVisibilityMode = DataGridRowDetailsVisibilityMode.Collapsed;
            dg.SelectionMode = DataGridSelectionMode.Single;
            dg.SelectionUnit = DataGridSelectionUnit.FullRow;
            dg.EnableRowVirtualization = true;
            dg.EnableColumnVirtualization = true;
            dg.IsSynchronizedWithCurrentItem = true;

            VirtualizingPanel.SetIsVirtualizing(dg, true);
            dg.RowHeight = 20;

            DataGridTemplateColumn OBJECTID = new DataGridTemplateColumn();
            OBJECTID.CanUserSort = false;
            OBJECTID.HeaderTemplate = CreateHeader(Module.GetAppResource("__SYS_0565", "오브젝트ID"), 100, 15);
            OBJECTID.CellTemplate = CreateTextBlock("Key");

            DataGridTemplateColumn DeviceAddr = new DataGridTemplateColumn();
            DeviceAddr.CanUserSort = false;
            DeviceAddr.HeaderTemplate = CreateHeader(Module.GetAppResource("__SYS_1722", "디바이스주소"), 100, 15);
            DeviceAddr.CellTemplate = CreateTextBlock("DeviceAddr");

            DataGriDecimalColumn Increse = new DataGriDecimalColumn();
            Increse.CanUserSort = false;
            Increse.HeaderTemplate = CreateHeader(Module.GetAppResource("__SYS_1903", "주소증가"), 100, 15);

            // Two-way binding that writes on each change and reports conversion exceptions as
            // validation errors. Text that the Int32 property cannot accept shows an error instead
            // of being stored.
            Binding bd4 = new Binding("Increse");
            bd4.Mode = BindingMode.TwoWay;
            bd4.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            bd4.ValidatesOnExceptions = true;
            bd4.NotifyOnValidationError = true;

            Increse.Binding = bd4;
            Style style3 = new Style(typeof(TextBlock));
            style3.Setters.Add(new Setter(TextBlock.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Center));
            Increse.ElementStyle = style3;

            Style style2 = new Style(typeof(TextBox));
            style2.Setters.Add(new Setter(TextBox.TextAlignmentProperty, System.Windows.TextAlignment.Center));
            Increse.EditingElementStyle = style2;

            DataGridTemplateColumn Desc = new DataGridTemplateColumn();
            Desc.CanUserSort = false;
            Desc.HeaderTemplate = CreateHeader(Module.GetAppResource("__SYS_0032", "설명"), 100, 15);
            Desc.CellTemplate = CreateTextBlock("Desc");


            dg.Columns.Add(OBJECTID);
            dg.Columns.Add(DeviceAddr);
            dg.Columns.Add(Increse);
            dg.Columns.Add(Desc);


            dg.CellEditEnding += new EventHandler<DataGridCellEditEndingEventArgs>(dg_CellEditEnding);

            // Set last, and before Load adds any rows. Because the source is an
            // ObservableCollection, rows added later appear without resetting it.
            dg.ItemsSource = Datainfos;
        }

        void dg_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            if (e.EditAction == DataGridEditAction.Commit)
            {



            }

        }

        /// <summary>
        /// Header template with a TextBlock of fixed size, HeaderWidth by HeaderHeight, showing
        /// Name centered, with 5-unit margins left and right.
        /// </summary>
        DataTemplate CreateHeader(string Name, double HeaderWidth, double HeaderHeight)
        {


            DataTemplate headerTemplate = new DataTemplate();
            FrameworkElementFactory factory = new FrameworkElementFactory(typeof(TextBlock));
            factory.SetValue(TextBlock.TextProperty, Name);
            factory.SetValue(TextBlock.MarginProperty, new Thickness(5, 0, 5, 0));
            factory.SetValue(TextBlock.TextAlignmentProperty, System.Windows.TextAlignment.Center);
            factory.SetValue(TextBlock.HeightProperty, (double)HeaderHeight);
            factory.SetValue(TextBlock.WidthProperty, (double)HeaderWidth);

            factory.SetValue(TextBlock.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Center);
            factory.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);


            headerTemplate.VisualTree = factory;

            return headerTemplate;
        }
        /// <summary>
        /// Cell template whose TextBlock is bound to BindingName on the row, drawn on a light gray
        /// background and stretched over the cell. The 5-unit left padding is added only for Left
        /// alignment; the default alignment is Center.
        /// </summary>
        DataTemplate CreateTextBlock(string BindingName, System.Windows.TextAlignment Align = System.Windows.TextAlignment.Center)
        {
            DataTemplate cellTemplate = new DataTemplate();

            FrameworkElementFactory textBlock = new FrameworkElementFactory(typeof(TextBlock));
            textBlock.SetBinding(TextBlock.TextProperty, new Binding(BindingName));
            textBlock.SetValue(TextBlock.TextAlignmentProperty, Align);
            if (Align == System.Windows.TextAlignment.Left) textBlock.SetValue(TextBlock.PaddingProperty, new Thickness(5, 0, 0, 0));
            textBlock.SetValue(TextBlock.BackgroundProperty, Brushes.LightGray);
            textBlock.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);
            textBlock.SetValue(TextBlock.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Stretch);

            cellTemplate.VisualTree = textBlock;

            return cellTemplate;
        }

        /// <summary>
        /// DataGriDecimalColumn
        /// </summary>
        public class DataGriDecimalColumn : DataGridTextColumn
        {
            /// <summary>
            /// Runs when a cell enters edit mode. It turns off the input method for the editing
            /// TextBox and sends typed text through OnPreviewTextInput before the base class
            /// prepares the cell.
            /// </summary>
            protected override object PrepareCellForEdit(FrameworkElement editingElement, RoutedEventArgs editingEventArgs)
            {
                TextBox textBox = editingElement as TextBox;
                InputMethod.SetIsInputMethodEnabled(textBox, false);
                textBox.PreviewTextInput += OnPreviewTextInput;
                return base.PrepareCellForEdit(editingElement, editingEventArgs);
            }

            /// <summary>
            /// Marking the event handled keeps the typed text from reaching the TextBox.
            /// </summary>
            private void OnPreviewTextInput(Object sender, TextCompositionEventArgs e)
            {
                if (!AreAllValidNumericChars(e.Text))
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }

            /// <summary>
            /// Accepts text that is exactly the current culture's negative sign, or text made only
            /// of characters Char.IsDigit accepts; empty text also passes. Examples: "-" and "42"
            /// pass, while "4.2" and "a" fail.
            /// </summary>
            private Boolean AreAllValidNumericChars(String str)
            {
                Boolean ret = true;
                int len = str.Length;

                if (NumberFormatInfo.CurrentInfo.NegativeSign != str)
                {
                    for (int i = 0; i < len; i++)
                    {
                        Char ch = str[i];
                        ret &= Char.IsDigit(ch);
                    }
                }
                return ret;
            }
        }
    }


}
