/*
 * A WPF user control that edits the reference lines of a real-time trend graphic. Load stores the
 * trend object, the project data and the reference table, then DataRefresh mirrors
 * Data.RefLineinfos into MultiDeviceinfos, the row collection the grid is bound to. Add and
 * double-click open the reference-line dialog, while the delete button and the Delete key ask for
 * confirmation first; each path changes Data.RefLineinfos and MultiDeviceinfos together and
 * matches rows to models through Tag. After a list change, Refresh renumbers the rows and enables
 * the add button only while the line count is below Maxcounter.
 */
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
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
    /// usergraphicrealtrend_ref.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserGraphicRealTrend_Ref : UserControl
    {
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// The trend being edited; its RefLineinfos list is changed in place, so edits made here
        /// appear directly on the caller's object.
        /// </summary>
        GraphicRealTrend Data;
        ProjectData Pdata;

        /// <summary>
        /// Reference table keyed by string, passed to the PropertySetFunc initialisers and read
        /// with GetRefInfo to set up the dialog before it loads.
        /// </summary>
        SortedList<string, ReferenceStruct> DrawDataRefs;
        /// <summary>
        /// Row view models shown in the grid, kept in the same order as Data.RefLineinfos;
        /// InitHeader binds the grid to this instance once, so it is cleared and refilled rather
        /// than replaced.
        /// </summary>
        ObservableCollection<MultiDeviceinfo> MultiDeviceinfos = new ObservableCollection<MultiDeviceinfo>();
        /// <summary>
        /// 다량쓰기에서 쓰는 최대 갯수
        /// </summary>
        int Maxcounter = 8;
		public UserGraphicRealTrend_Ref()
        {
            // InitHeader has to run after InitializeComponent because it adds columns to the
            // txtexaddresslist grid, which only exists once the XAML is loaded.
            InitializeComponent();
            InitHeader();
        }

		public void Load(ProjectData m_Pdata, GraphicRealTrend _Data, SortedList<string, ReferenceStruct> m_DrawDataRefs)
		{
			Data = _Data;

			Pdata = m_Pdata;

			DrawDataRefs = m_DrawDataRefs;

		    // The toggle's text is turned into a bool and stored on the trend; the device grid is
		    // enabled only while reference lines are switched on.
		    txtexuseref.EventTextChanged = (TextBoxEx e) =>
		    {
		        Data.UseRefLine = e.Text.ToBool();

		        if (Data.UseRefLine) grdevice.IsEnabled = true;
		        else grdevice.IsEnabled = false;
		    };
			txtexuseref.Title = Data.UseRefLine.ToString();

			DataRefresh();
		}

		/// <summary>
		/// Rebuilds the grid rows from the model: the old rows are dropped and one row is created
		/// for each stored reference line.
		/// </summary>
		public void DataRefresh()
        {
            if (MultiDeviceinfos.Count != 0)
                MultiDeviceinfos.Clear();

           

            // When the list is null or empty, only the clear above takes effect, and Refresh is
            // skipped, so row numbers and the add button's state are not recalculated here.
            if (Data.RefLineinfos != null)
            {
                if (Data.RefLineinfos.Count != 0)
                {
                    foreach (var item in Data.RefLineinfos)
                        MultiDeviceinfos.Add(ConvertMultiDeviceinfo(item));

                    // Numbers are assigned and the add button's enabled state is rechecked here.
                    Refresh();
                }
            }
        }
        /// <summary>
        /// 추가버튼 클릭
        /// </summary>
        private void btnadd_Click(object sender, MouseButtonEventArgs e)
        {
            // Builds a new line whose static value type follows the trend's address size and data
            // type. For example, DWORD with INT16 gives BINARY_INT32 and DWORD with UINT16 gives
            // BINARY_UINT32. WORD with INT32 also gives BINARY_INT32. Any combination not listed
            // leaves the value type unchanged.
            GraphicRealTrendRefLineInfo info = new GraphicRealTrendRefLineInfo();
            info.Address = new NumberData();
            switch (Data.AddressSize)
            {
                case RealTrend_AddressSize.WORD:
                    switch (Data.AddressDataType)
                    {
                        case NumberDataType.INT16:
                            info.Address.StaticValueType = ByteDataType.BINARY_INT16;
                            break;
                        case NumberDataType.UINT16:
                            info.Address.StaticValueType = ByteDataType.BINARY_UINT16;
                            break;
                        case NumberDataType.INT32:
                            info.Address.StaticValueType = ByteDataType.BINARY_INT32;
                            break;
                    }
                    break;
                case RealTrend_AddressSize.DWORD:
                    switch (Data.AddressDataType)
                    {
                        case NumberDataType.INT16:
                            info.Address.StaticValueType = ByteDataType.BINARY_INT32;
                            break;
                        case NumberDataType.UINT16:
                            info.Address.StaticValueType = ByteDataType.BINARY_UINT32;
                            break;
                        case NumberDataType.INT32:
                            info.Address.StaticValueType = ByteDataType.BINARY_INT32;
                            break;
                    }
                    break;
            }
            // Bit width handed to the dialog: WORD gives 16, DWORD gives 32, and any other size
            // leaves 0.
            byte size = 0;
            switch (Data.AddressSize)
            {
                case RealTrend_AddressSize.WORD:
                    size = 16;
                    break;
                case RealTrend_AddressSize.DWORD:
                    size = 32;
                    break;
            }
            // Initialises the new address with the chosen static value type, the two
            // DATADISPLAYCOUNT reference keys and the reference table.
            PropertySetFunc.Init_NumberData(info.Address, info.Address.StaticValueType, ReferenceFileFunc.GRAPHICREALTREND_REFLINE_DATADISPLAYCOUNT_VALUETYPE, ReferenceFileFunc.GRAPHICREALTREND_REFLINE_DATADISPLAYCOUNT_VALUETYPE_STATICVALUE, DrawDataRefs);

            // The dash enum goes through an int for the reference check, and the result is cast
            // back to GraphicRealTrendLineType.
            info.LineDash = (GraphicRealTrendLineType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICREALTREND_REFLINE_LINEDASH, DrawDataRefs, info.LineDash.ToInteger());
            info.LineColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_REFLINE_LINECOLOR, info.LineColor);

            // The dialog gets reference info for all four keys through its SET_ methods before
            // Load is called, and is owned by this control's window so it opens modally over it.
            FrmGraphicRealTrend_RefLine frm = new FrmGraphicRealTrend_RefLine();
            frm.Owner = Window.GetWindow(this);
            frm.SET_REFLINE_DATADISPLAYCOUNT_VALUETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_REFLINE_DATADISPLAYCOUNT_VALUETYPE));
            frm.SET_REFLINE_DATADISPLAYCOUNT_VALUETYPE_STATICVALUE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_REFLINE_DATADISPLAYCOUNT_VALUETYPE_STATICVALUE));
            frm.SET_REFLINE_LINEDASH(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_REFLINE_LINEDASH));
            frm.SET_REFLINE_LINECOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_REFLINE_LINECOLOR));
            frm.Load(Pdata, info, size, Data.AddressDataType);

            // The line is added only on a true dialog result. frm.Data is appended to both the
            // model list and the row list, so the two stay in the same order and Refresh can
            // renumber them.
            if (frm.ShowDialog() == true)
            {
                Data.RefLineinfos.Add(frm.Data);
                MultiDeviceinfos.Add(ConvertMultiDeviceinfo(frm.Data));
                Refresh();
            }       
        }
        /// <summary>
        /// 삭제버튼
        /// </summary>
        private void btndelete_Click(object sender, MouseButtonEventArgs e)
        {
            // Without a selected row nothing happens; a row is removed only after the confirmation
            // box returns Yes.
            if (txtexaddresslist.SelectedItem != null)
            {
                if (MessageBoxEx.Show(Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?")
                        , MessageBoxButton.YesNo, MessageBoxImage.Question, -1) == System.Windows.Forms.DialogResult.Yes)
                {
                    MultiDeviceinfo item = txtexaddresslist.SelectedItem as MultiDeviceinfo;
                    // The model entry is removed through the row's Tag, which references the model
                    // object, and the row itself is then removed so both lists still line up.
                    Data.RefLineinfos.Remove(item.Tag);
                    MultiDeviceinfos.Remove(item);
                    // Renumbers the remaining rows and re-enables add once the count drops below
                    // Maxcounter; for example, deleting the second of three rows leaves rows
                    // numbered 1 and 2.
                    Refresh();
                }
            }
        }
        /// <summary>
        /// 키이벤트 (del)
        /// </summary>
        protected override void OnPreviewKeyUp(KeyEventArgs e)
        {
            // Delete-key path that does the same confirmed removal as the delete button; it runs
            // on key-up during preview, before child controls handle the key.
            if (e.Key == Key.Delete)
            {
                if (txtexaddresslist.SelectedItem != null)
                {
                    if (MessageBoxEx.Show(Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?")
                            , MessageBoxButton.YesNo, MessageBoxImage.Question, -1) == System.Windows.Forms.DialogResult.Yes)
                    {
                        MultiDeviceinfo item = txtexaddresslist.SelectedItem as MultiDeviceinfo;
                        Data.RefLineinfos.Remove(item.Tag);
                        MultiDeviceinfos.Remove(item);
                        Refresh();
                    }
                }
            }
            // The base handler always runs, whether or not a row was deleted, so other key
            // handling continues.
            base.OnPreviewKeyUp(e);
        }
        private void txtexaddresslist_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            DependencyObject initSourceObject = e.OriginalSource as DependencyObject;
            // Double-clicks on a column header are ignored, so sorting or resizing does not open
            // the editor.
            if (DataGridFunc.CheckHeaderClick(e, ref initSourceObject))
                return;

            MultiDeviceinfo select_item = txtexaddresslist.SelectedItem as MultiDeviceinfo;
            if (select_item != null)
            {
                FrmGraphicRealTrend_RefLine frm = new FrmGraphicRealTrend_RefLine();
                frm.Owner = Window.GetWindow(this);
                frm.SET_REFLINE_DATADISPLAYCOUNT_VALUETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_REFLINE_DATADISPLAYCOUNT_VALUETYPE));
                frm.SET_REFLINE_DATADISPLAYCOUNT_VALUETYPE_STATICVALUE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_REFLINE_DATADISPLAYCOUNT_VALUETYPE_STATICVALUE));
                frm.SET_REFLINE_LINEDASH(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_REFLINE_LINEDASH));
                frm.SET_REFLINE_LINECOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_REFLINE_LINECOLOR));
                byte size = 0;
                switch (Data.AddressSize)
                {
                    case RealTrend_AddressSize.WORD:
                        size = 16;
                        break;
                    case RealTrend_AddressSize.DWORD:
                        size = 32;
                        break;
                }
                // The dialog is loaded with the row's existing model object and the same bit width
                // rules as adding.
                frm.Load(Pdata, select_item.Tag, size , Data.AddressDataType);

                if (frm.ShowDialog() == true)
                {
                    // The edited model's index is found by matching Tag with Equals. The row is
                    // updated in place, so the grid keeps the same row object and Number, and the
                    // list slot is replaced with the dialog's result.
                    for (int i = 0; i < Data.RefLineinfos.Count; i++)
                    {
                        if (select_item.Tag.Equals(Data.RefLineinfos[i]))
                        {
                            RefreshMultiDeviceinfo(frm.Data, ref select_item);
                            Data.RefLineinfos[i] = frm.Data;
                            break;
                        }
                    }
                }
            }

            // The event is left unhandled so it can continue to route past this handler.
            e.Handled = false;
        }
        /// <summary>
        /// Builds six template columns whose bindings name MultiDeviceinfo properties; a renamed
        /// property there would leave its cell empty without any error. Widths are fixed in pixels.
        /// </summary>
        private void InitHeader()
        {
            DataGridTemplateColumn indexcol = new DataGridTemplateColumn();
            indexcol.HeaderTemplate = CreateHeader(Module.GetAppResource("__SYS_0017", "번호"));
            indexcol.CellTemplate = CreateDefault("Number");
            indexcol.Width = new DataGridLength(50, DataGridLengthUnitType.Pixel);

            DataGridTemplateColumn datatypecol = new DataGridTemplateColumn();
            datatypecol.HeaderTemplate = CreateHeader(Module.GetAppResource("__SYS_1726", "값 형식"));
            datatypecol.CellTemplate = CreateDefault("DataType");
            datatypecol.Width = new DataGridLength(120, DataGridLengthUnitType.Pixel);

            DataGridTemplateColumn addresscol = new DataGridTemplateColumn();
            addresscol.HeaderTemplate = CreateHeader(Module.GetAppResource("__SYS_0328", "디바이스값"));
            addresscol.CellTemplate = CreateDefault("Address");
            addresscol.Width = new DataGridLength(120, DataGridLengthUnitType.Pixel);

            DataGridTemplateColumn staticdatacol = new DataGridTemplateColumn();
            staticdatacol.HeaderTemplate = CreateHeader(Module.GetAppResource("__SYS_0299", "고정값"));
            staticdatacol.CellTemplate = CreateDefault("StaticData");
            staticdatacol.Width = new DataGridLength(100, DataGridLengthUnitType.Pixel);

            DataGridTemplateColumn colorcol = new DataGridTemplateColumn();
            colorcol.HeaderTemplate = CreateHeader(Module.GetAppResource("__SYS_1704", "선색상"));
            colorcol.CellTemplate = CreateColorBox("LineColor");
            colorcol.Width = new DataGridLength(80, DataGridLengthUnitType.Pixel);

            DataGridTemplateColumn dashcol = new DataGridTemplateColumn();
            dashcol.HeaderTemplate = CreateHeader(Module.GetAppResource("__SYS_1705", "선모양"));
            dashcol.CellTemplate = CreateDefault("LineDash");
            dashcol.Width = new DataGridLength(100, DataGridLengthUnitType.Pixel);
            
            txtexaddresslist.Columns.Add(indexcol);
            txtexaddresslist.Columns.Add(datatypecol);
            txtexaddresslist.Columns.Add(addresscol);
            txtexaddresslist.Columns.Add(staticdatacol);
            txtexaddresslist.Columns.Add(colorcol);
            txtexaddresslist.Columns.Add(dashcol);

            // Binding to the observable collection lets Add, Remove and Clear on MultiDeviceinfos
            // update the grid without resetting ItemsSource.
            txtexaddresslist.ItemsSource = MultiDeviceinfos;
            txtexaddresslist.MouseDoubleClick += txtexaddresslist_MouseDoubleClick;
        }
        /// <summary>
        /// Header template showing a fixed, centred caption taken from the app resources.
        /// </summary>
        private DataTemplate CreateHeader(string Name)
        {
            DataTemplate dt = new DataTemplate();
            FrameworkElementFactory txt = new FrameworkElementFactory(typeof(TextBlock));

            txt.SetValue(TextBlock.TextProperty, Name);
            txt.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            txt.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            txt.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);
            dt.VisualTree = txt;

            return dt;
        }
        /// <summary>
        /// Cell template that binds a TextBlock's Text to the named row property, centred with a
        /// 2-pixel margin and no focus rectangle.
        /// </summary>
        private DataTemplate CreateDefault(string BindingName)
        {
            DataTemplate dt = new DataTemplate();
            FrameworkElementFactory txt = new FrameworkElementFactory(typeof(TextBlock));

            Binding binding = new Binding(BindingName);
            txt.SetBinding(TextBlock.TextProperty, binding);
            txt.SetValue(TextBlock.FocusVisualStyleProperty, null);
            txt.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            txt.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);
            txt.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            txt.SetValue(TextBlock.MarginProperty, new Thickness(2));
            dt.VisualTree = txt;

            return dt;
        }
		/// <summary>
		/// Same layout as CreateDefault, but the binding targets Background, so the LineColor brush
		/// fills the cell as a colour swatch with no text.
		/// </summary>
		private DataTemplate CreateColorBox(string BindingName)
		{
			DataTemplate dt = new DataTemplate();
			FrameworkElementFactory txt = new FrameworkElementFactory(typeof(TextBlock));

			Binding binding = new Binding(BindingName);
			txt.SetBinding(TextBlock.BackgroundProperty, binding);
			txt.SetValue(TextBlock.FocusVisualStyleProperty, null);
			txt.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
			txt.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);
			txt.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
			txt.SetValue(TextBlock.MarginProperty, new Thickness(2));
			dt.VisualTree = txt;

			return dt;
		}
		/// <summary>
		/// Renumbering must happen before the add check only for display; both read the current
		/// lists, so call this after every change to either list.
		/// </summary>
		private void Refresh()
        {
            IndexNumberRefresh();
            MaxAdditemCheck();
        }

        private void IndexNumberRefresh()
        {
            // Numbers start at 1 and follow collection order: three rows become "1", "2" and "3".
            int counter = 1;
            foreach (var item in MultiDeviceinfos)
            {
                item.Number = counter.ToString();
                counter += 1;
            }
        }
        /// <summary>
        /// 추가버튼 가능한지 
        /// </summary>
        private void MaxAdditemCheck()
        {
            // Counts model lines, not grid rows. With Maxcounter at 8, seven lines leave add
            // enabled and eight disable it.
            if (Data.RefLineinfos.Count < Maxcounter) EnableAdditem(true);
            else EnableAdditem(false);
        }
        /// <summary>
        /// 추가버튼 클릭 가능하게 
        /// </summary>
        /// <param name="IsEnabled">클릭여부 true(클릭가능) false(클릭불가능)</param>
        private void EnableAdditem(bool IsEnabled)
        {
            btnadd.IsEnabled = IsEnabled;
        }
        /// <summary>
        /// Row view model for the grid. Each setter raises PropertyChanged under the same name the
        /// column bindings use, so updating a property repaints that cell.
        /// </summary>
        class MultiDeviceinfo : INotifyPropertyChanged
        {
            private string _Number = "";
            public string Number
            {
                get
                {
                    return _Number;
                }
                set
                {
                    _Number = value;
                    OnPropertyChanged("Number");
                }
            }
            private string _DataType = "";
            public string DataType
            {
                get
                {
                    return _DataType;
                }
                set
                {
                    _DataType = value;
                    OnPropertyChanged("DataType");
                }
            }
            private string _Address = "";
            public string Address
            {
                get
                {
                    return _Address;
                }
                set
                {
                    _Address = value;
                    OnPropertyChanged("Address");
                }
            }

            private string _StaticData = "";
            public string StaticData
            {
                get
                {
                    return _StaticData;
                }
                set
                {
                    _StaticData = value;
                    OnPropertyChanged("StaticData");
                }
            }

            /// <summary>
            /// Starts transparent, so the colour cell is blank until a line's colour is set.
            /// </summary>
            private System.Windows.Media.Brush _LineColor = Brushes.Transparent;
            public Brush LineColor
            {
                get
                {
                    return _LineColor;
                }
                set
                {
                    _LineColor = value;
                    OnPropertyChanged("LineColor");
                }
            }

            private string _LineDash = "";
            public string LineDash
            {
                get
                {
                    return _LineDash;
                }
                set
                {
                    _LineDash = value;
                    OnPropertyChanged("LineDash");
                }
            }


            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// The handler is read once and checked for null, so a row with no listeners does not
            /// throw.
            /// </summary>
            private void OnPropertyChanged(string prop)
            {
                if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }

            /// <summary>
            /// Reference to the model line this row shows; removal and edit matching both go
            /// through it, so it must point at the object held in Data.RefLineinfos.
            /// </summary>
            public GraphicRealTrendRefLineInfo Tag = null;
        }
        /// <summary>
        /// Makes a new row from a model line. ValueType NONE and Address both get the device label,
        /// StaticValue gets the static-value label, and any other type leaves DataType empty.
        /// </summary>
        private MultiDeviceinfo ConvertMultiDeviceinfo(GraphicRealTrendRefLineInfo item)
        {
            MultiDeviceinfo multiitem = new MultiDeviceinfo();

            switch (item.Address.ValueType)
            {
                case NumberValueType.NONE:
                case NumberValueType.Address:
                    multiitem.DataType = Module.GetAppResource("__SYS_0201","디바이스");
                    break;
                case NumberValueType.StaticValue:
                    multiitem.DataType = Module.GetAppResource("__SYS_0299", "고정값");
                    break;
            }
            // Address and static value are both formatted whatever the value type, so both columns
            // are filled even though only one is in use.
            multiitem.Address = AddressFunc.GetAddressDisplay(Pdata, item.Address.ValueAddress);
            multiitem.StaticData = DisplayFunc.BytesToStringNumberData(item.Address.StaticValueType, item.Address.StaticValue);

            multiitem.LineColor = item.LineColor.ToSolidColorBrush();

            // Only SECOND gets the __SYS_0141 label; every other dash value falls through to
            // __SYS_0142.
            if (item.LineDash == GraphicRealTrendLineType.SECOND)
                multiitem.LineDash = Module.GetAppResource("__SYS_0141", "실선");
            else multiitem.LineDash = Module.GetAppResource("__SYS_0142", "점선");

            multiitem.Tag = item;

            return multiitem;
        }
        /// <summary>
        /// Applies the same field mapping as ConvertMultiDeviceinfo onto an existing row, so the
        /// grid refreshes through property notifications instead of swapping rows. Number is not
        /// touched and keeps its old value.
        /// </summary>
        private void RefreshMultiDeviceinfo(GraphicRealTrendRefLineInfo item, ref MultiDeviceinfo inputitem)
        {
            switch (item.Address.ValueType)
            {
                case NumberValueType.NONE:
                case NumberValueType.Address:
                    inputitem.DataType = Module.GetAppResource("__SYS_0201", "디바이스");
                    break;
                case NumberValueType.StaticValue:
                    inputitem.DataType = Module.GetAppResource("__SYS_0299", "고정값");
                    break;
            }
            inputitem.Address = AddressFunc.GetAddressDisplay(Pdata, item.Address.ValueAddress);
            inputitem.StaticData = DisplayFunc.BytesToStringNumberData(item.Address.StaticValueType, item.Address.StaticValue);

            inputitem.LineColor = item.LineColor.ToSolidColorBrush();

            if (item.LineDash == GraphicRealTrendLineType.SECOND)
                inputitem.LineDash = Module.GetAppResource("__SYS_0141", "실선");
            else inputitem.LineDash = Module.GetAppResource("__SYS_0142", "점선");

            // Tag is moved to the edited model object so later deletes and edits match the
            // replacement stored in Data.RefLineinfos.
            inputitem.Tag = item;
        }
        #region 처음 폼로드시 Reference 정보 불러오는 함수

        /// <summary>
        /// 실시간 트랜드 Reference REFLINE 경계사용여부를 불러온다
        /// </summary>
        public void SET_GRAPHICREALTREND_USEREFLINE(ReferenceStruct data)
        {
            try
            {
                // A null reference entry is ignored, and any exception from applying the layout is
                // swallowed, so setup continues when one entry is missing or fails.
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.txtexuseref, data);

            }
            catch { }
        }
        /// <summary>
        /// 다량쓰기 갯수 불러오기
        /// </summary>
        /// <param name="data">다량쓰기</param>
        public void SET_GRAPHICREALTREND_REFLINEMAXCOUNTER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Maxcounter changes only when Default is non-empty and numeric; otherwise it
                // stays at its current value, 8 by default. The new limit takes effect the next
                // time Refresh runs.
                if (!data.Default.IsNullOrEmpty())
                {
                    if (data.Default.isNumber())
                    {
                        this.Maxcounter = data.Default.ToInteger();
                    }
                }

            }
            catch { }
        }
        #endregion
    }
}
